using System.Linq;
using UnityEngine;
using Xunit;
using static Fresh;

// The map tutorial (UI_MainLevel_Help with the hero, item and reward panels' hooks), driven as the
// start drives it: typed commands, and levels played between map visits.
public class TutorialTests
{
	// A player's tap on a guide step, then a second's look (each step's mask moves after 0.5 s).
	static void Tap(string line) { Do(line); Fresh.Wait(1); }

	// Back on the map from a level, with the progress that levels saved so far.
	static void Back(string level, int easy, int hard = -1)
	{
		Data_Singleton.unlockedLvl_Easy = easy;
		Data_Singleton.unlockedLvl_Hard = hard;
		Fresh.Play(level);
		Fresh.Load("Level_Main");
	}

	static bool Showing(string stage) { return GameObject.Find("Panel_Help/helpPanel_" + stage) != null; }

	// The stage flags in their order; the first n are done.
	static void Done(int n)
	{
		int[] flags = { Singleton_Achievement.GuidToHeroUpgrade, Singleton_Achievement.GuidToRewardsLevel, Singleton_Achievement.Played_1stHiddenLevel,
			Singleton_Achievement.GuidToBuyItem, Singleton_Achievement.GuidToSelectItem, Singleton_Achievement.GuidToHardUnlock, Singleton_Achievement.GuidToHellUnlock };
		Assert.Equal(Enumerable.Range(0, 7).Select(i => i < n ? 1 : 0), flags);
		Assert.False(Singleton_Achievement.b_showingHelpPanel);
		Assert.Null(GameObject.Find("Panel_Help"));
	}

	[Fact]
	public void SevenStagesRunInOrderOnce()
	{
		Fresh.Start("Level_MainMenu");
		Do("press UI_MainMenuLevel._ButtonClick_PLAY");
		Fresh.Wait(1);
		Done(0);

		// 1. Hero upgrade: the hero panel opens on hero 0, a move-speed level, the currency (100
		// coins given), OK buys it.
		Back("Level_1_1", 2);
		Assert.True(Showing("HeroLevelUp"));
		Tap("press UI_MainLevel_Help.CloseHelpPanel");
		Tap("press UIPanel_HeroInfo.BttnClick_Toggle_MoveSpeed02");
		int coins = Singleton_GameCurrency.crrtCoin;
		Tap("press UIPanel_HeroInfo.BttnClick_Temp");
		Assert.Equal(coins + 100, Singleton_GameCurrency.crrtCoin);
		Tap("press UIPanel_HeroInfo.BttnClick_Ok");
		Assert.Equal(1, Data_Singleton.LevelOfHeroInfo[0].Level_MoveSpeed);
		Done(1);

		// 2. Reward level, when the hero panel closes: its OK opens the cannon level's panel.
		Do("press UIPanel_HeroInfo.BttnClick_Close");
		Assert.True(Showing("RewardLevel"));
		Tap("press UI_MainLevel_Help.CloseHelpPanel");
		Assert.NotNull(GameObject.Find("Panel_RewardLevelInfo"));
		Assert.Equal(5, Data_Singleton.selectedCurrentLevelMode);
		Done(2);
		Do("press UIPanel_SelectItem.BttnClick_CloseItem");

		// 3. First hidden level, back from Easy 5: its OK opens hidden level 1-6, and there
		// 4. buy item: item 3 (30 coins given, the step's label shown), then its buy button.
		Back("Level_1_5", 5);
		Assert.True(Showing("HiddenLevel"));
		Tap("press UI_MainLevel_Help.CloseHelpPanel");
		Assert.Equal(new[] { 1, 6, 1 }, new[] { Data_Singleton.selectedCurrentLevelMode, Data_Singleton.selectedCurrentLevelIndex, Data_Singleton.selectedCurrentSndryLevelIndex });
		Assert.True(Showing("BuyItem"));
		Assert.Equal(1, Singleton_Achievement.Played_1stHiddenLevel);
		coins = Singleton_GameCurrency.crrtCoin;
		Tap("press UI_MainLevel_Help.CloseHelpPanel");
		Assert.Equal(coins + 30, Singleton_GameCurrency.crrtCoin);
		Assert.NotNull(GameObject.Find("Panel_Help/helpPanel_BuyItem/Step2"));
		Tap("press UIPanel_SelectItem.BttnClick_BuyItemSkill");
		Assert.Equal(1, Data_Singleton.itemSkillNumber[2]);

		// 5. Select item, shown at once: dragging the item into a slot ends it.
		Assert.True(Showing("SelectItem"));
		Tap("drop Button_Item03 SlotBackground01");
		Done(5);

		// 6. Hard unlocked at Easy 15, 7. Hell unlocked at Hard 15: OK opens the tab.
		Back("Level_1_15", 15);
		Assert.True(Showing("HardUnlocked"));
		Tap("press UI_MainLevel_Help.CloseHelpPanel");
		Assert.NotNull(GameObject.Find("Menu_Map/ScrollView_Hard"));
		Done(6);
		Back("Level_2_15", 15, 15);
		Assert.True(Showing("HellUnlocked"));
		Tap("press UI_MainLevel_Help.CloseHelpPanel");
		Assert.NotNull(GameObject.Find("Menu_Map/ScrollView_Hell"));
		Done(7);

		// The flags are saved: after a restart no stage comes back.
		Fresh.Restart();
		foreach (string level in new[] { "Level_1_1", "Level_1_5", "Level_1_15", "Level_2_15" })
		{
			Back(level, level == "Level_1_1" ? 2 : level == "Level_1_5" ? 5 : 15, level == "Level_2_15" ? 15 : 0);
			Done(7);
		}
		Do("press UIMenu_Center.Bttn_EasyMode");
		Do("press UI_MainLevel.Bttn_Lvl_1_6_1");
		Done(7);
	}

	// While a guide panel shows, the map's buttons open nothing, the hero button included,
	// though the hero panel is open to a player past Easy level 1.
	[Fact]
	public void GuideBlocksTheMapButtons()
	{
		Fresh.Map();
		Do("press UI_MainLevel.ButtonClikc_CloseSignUp");
		Back("Level_1_1", 2);
		Assert.True(Singleton_Achievement.b_showingHelpPanel);
		foreach (string button in new[] { "ButtonClick_OpenShop", "ButtonClick_OpenLuckyDraw", "ButtonClick_OpenHeroInfo", "Bttn_Lvl_1_1",
			"ButtonClick_OpenFacebookRwds", "Bttn_OpenGameCenterPanel", "ButtonClick_OpenSignUp", "ButtonClick_OpenFirstChargePack" })
			Do("press UI_MainLevel." + button);
		foreach (string panel in new[] { "Panel_Shop", "Panel_LuckyDraw", "Panel_HeroInfo", "Panel_LevelInfo", "Panel_FacebookRewards",
			"Achievement_Panel", "Panel_SignUp", "Panel_FirstChargePack" })
			Assert.Null(GameObject.Find("UI_Root/Camera/" + panel));
		Assert.True(Showing("HeroLevelUp"));
	}

	// Progress past a stage skips it: past Easy level 2 the hero and reward stages are marked done
	// unseen; an item bought and dragged before the buy stage marks buy and select done; then the hidden
	// level's OK opens level 1-6 with no buy stage and ends the guide.
	[Fact]
	public void StagesPassedByProgressAreSkipped()
	{
		Fresh.Map();
		Back("Level_1_3", 3);
		Done(2);
		Do("press UI_MainLevel.Bttn_Lvl_1_3");
		Do("press UIPanel_SelectItem.BttnClick_SkillItem01");
		Do("press UIPanel_SelectItem.BttnClick_BuyItemSkill");
		Assert.Equal(0, Singleton_Achievement.GuidToBuyItem);
		Do("drop Button_Item01 SlotBackground02");
		Assert.Equal(1, Singleton_Achievement.GuidToSelectItem);
		Assert.Equal(1, Singleton_Achievement.GuidToBuyItem);
		Back("Level_1_5", 5);
		Assert.True(Showing("HiddenLevel"));
		Do("press UI_MainLevel_Help.CloseHelpPanel");
		Assert.Equal(6, Data_Singleton.selectedCurrentLevelIndex);
		Done(5);
	}
}
