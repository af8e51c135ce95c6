using System.Linq;
using UnityEngine;
using Xunit;
using static Fresh;

// The level info panel that a level button opens (L4) and starting the level from it (L7).
public class LevelInfoTests
{
	const string Info = "Panel_LevelInfo/Panel/Panel/";

	static string HeroName(int hero)
	{
		return Object.FindObjectOfType<GameManager>().Characters[hero].GetComponent<CharacterSystem>().ChrBaseAttri.Name_ENG;
	}

	[Fact]
	public void LevelButtonShowsTheLevelWithItsSavedStarsMedalsAndHero()
	{
		Fresh.Map(("Star_b_Lvls_Easy2", 1), ("Medal_AllCoin_Lvls_Easy2", 1));
		Press("UI_MainLevel.Bttn_Lvl_1_3");
		Assert.Equal("World 1-3", Text(Info + "Panel_Background/Label_LevelName"));
		Assert.Equal(new[] { false, true, false }, new[] { 1, 2, 3 }.Select(i => Shown(Info + "Panel_Star" + i + "/Star")));
		Assert.Equal(new[] { false, false, true }, new[] { "NotSeen", "AllChick", "AllCoin" }.Select(m => Shown(Info + "Panel_Medal_" + m + "/Win")));
		// Level 1-3 lends its suggested hero, locked, for free: that hero is the one to play.
		Assert.Equal(HeroName(1), Text(Info + "Panel_HeroInfo/HeroBackground/Label_HeroName"));
		Assert.True(Shown(Info + "Panel_HeroInfo/Panel_free"));
		Assert.Equal(1, Data_Singleton.selectedHeroIndex);
	}

	// Back on the map from the level that lent it, the locked hero is given back: hero 0, saved.
	[Fact]
	public void LentHeroIsGivenBackAfterTheLevel()
	{
		Fresh.Map();
		Press("UI_MainLevel.Bttn_Lvl_1_3");
		Press("UIPanel_SelectItem.BttnClick_StartLevel");
		Fresh.Wait(0.5f);
		Press("UI_StaticTop._ButtonClick_Menu");
		Fresh.Wait(1);
		Assert.Equal(0, PlayerPrefs.GetInt("selectedHeroIndex", -1));
		Assert.Equal(HeroName(0), Text("Button_Hero/HeroName"));
	}

	// Levels page within 1..26. A locked hero, paged to or lent by the level paged from, is shown
	// locked and never becomes the hero to play (paging on from 1-3 kept its free hero for 1-4).
	[Fact]
	public void PagingKeepsToTheLevelsAndToUsableHeroes()
	{
		Fresh.Map();
		Press("UI_MainLevel.Bttn_Lvl_1_26");
		Assert.False(Shown(Info + "Button_NextLevel"));
		Press("UIPanel_LevelInfo.BttnClick_Close");
		Press("UI_MainLevel.Bttn_Lvl_1_2");
		Press("UIPanel_LevelInfo.BttnClick_PreviousLevel");
		Assert.Equal("World 1-1", Text(Info + "Panel_Background/Label_LevelName"));
		Assert.False(Shown(Info + "Button_PreviousLevel"));
		Press("UIPanel_LevelInfo.BttnClick_NextLevel");
		Press("UIPanel_LevelInfo.BttnClick_NextLevel");
		Assert.Equal(1, Data_Singleton.selectedHeroIndex);
		Press("UIPanel_LevelInfo.BttnClick_NextLevel");
		Assert.Equal("World 1-4", Text(Info + "Panel_Background/Label_LevelName"));
		Assert.True(Shown(Info + "Panel_HeroInfo/Panel_lock"));
		Assert.Equal(0, Data_Singleton.selectedHeroIndex);
		Press("UIPanel_LevelInfo.BttnClick_NextHero");
		Assert.Equal(HeroName(2), Text(Info + "Panel_HeroInfo/HeroBackground/Label_HeroName"));
		Assert.Equal("Hero Locked", Text(Info + "Panel_HeroInfo/Panel_lock/background/Label_Tips"));
		Press("UIPanel_SelectItem.BttnClick_StartLevel");
		Assert.Equal(0, PlayerPrefs.GetInt("selectedHeroIndex", -1));
	}

	// Each hidden level shows its own number (all five read "Hidden 01"; Hell 11's button set the
	// hidden index after opening the panel, which read "World 3-11"). Paging from a hidden level goes
	// to the normal levels (it went on to hidden levels that do not exist).
	[Fact]
	public void HiddenLevelsShowTheirOwnNumberAndPageToNormalLevels()
	{
		Fresh.Map(("GuidToHardUnlock", 1), ("GuidToHellUnlock", 1));
		Data_Singleton.unlockedLvl_Easy = Data_Singleton.unlockedLvl_Hard = 15;
		string[] buttons = { "3_11_1", "1_16_1", "2_21_1", "3_26_1", "2_6_1" };
		string[] titles = { "Hidden 02", "Hidden 03", "Hidden 04", "Hidden 05", "Hidden 01" };
		for (int i = 0; i < buttons.Length; i++)
		{
			if (i > 0) Press("UIPanel_LevelInfo.BttnClick_Close");
			Press("UIMenu_Center.Bttn_" + new[] { "Easy", "Hard", "Hell" }[buttons[i][0] - '1'] + "Mode");
			Press("UI_MainLevel.Bttn_Lvl_" + buttons[i]);
			Assert.Equal(titles[i], Text(Info + "Panel_Background/Label_LevelName"));
		}
		Press("UIPanel_LevelInfo.BttnClick_NextLevel");
		Assert.Equal("World 2-7", Text(Info + "Panel_Background/Label_LevelName"));
		Press("UIPanel_SelectItem.BttnClick_StartLevel");
		Fresh.Wait(0.1f);
		Assert.Equal("Level_2_7", Application.loadedLevelName);
	}

	// Starting a normal level takes a life, saved, and loads Level_<mode>_<index>[_<secondary>].
	[Fact]
	public void StartingALevelTakesALifeAndLoadsItsScene()
	{
		Fresh.Map(("unlockedLvl_Easy", 15), ("GuidToHardUnlock", 1));
		Press("UIMenu_Center.Bttn_HardMode");
		Press("UI_MainLevel.Bttn_Lvl_2_11_1");
		Press("UIPanel_SelectItem.BttnClick_StartLevel");
		Fresh.Wait(0.1f);
		Assert.Equal("Level_2_11_1", Application.loadedLevelName);
		Assert.Equal(4, PlayerPrefs.GetInt("crrtLife", -1));
	}

	// A reward level costs a life when its cool-down is over, diamonds while it runs (the first play
	// starts it), and with too few diamonds opens the shop instead.
	[Fact]
	public void RewardLevelTakesALifeThenDiamondsDuringItsCoolDown()
	{
		Fresh.Map(("GuidToRewardsLevel", 1));
		int[] lives = { 4, 4, 4 }, diamonds = { 20, 18, 1 };
		for (int play = 0; play < 3; play++)
		{
			if (play == 2) Singleton_GameCurrency.crrtDiamond = 1;
			Press("UI_MainLevel.BttnClick_RewardsLevel_Cannon");
			Press("UIPanel_SelectItem.BttnClick_StartLevel");
			Fresh.Wait(0.1f);
			Assert.Equal(play < 2 ? "Level_5_1" : "Level_Main", Application.loadedLevelName);
			Assert.Equal(lives[play], Singleton_GameCurrency.crrtLife);
			Assert.Equal(diamonds[play], Singleton_GameCurrency.crrtDiamond);
			if (play < 2) Fresh.Load("Level_Main");
		}
		Assert.True(Shown("Panel_Shop"));
	}
}
