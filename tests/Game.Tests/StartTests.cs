using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The start's press: what no button of a player's build offers gives nothing.
public class StartTests
{
	// On the map: the developer's unlock of every hero (cheats off), the tutorial step that pays coins,
	// the engine's StartCoroutine, the lucky draw's prize with no prize panel shown; the level info's
	// hero button under a locked hero's panel (it would choose the hero to be played); the Hard and
	// Hell tabs, a level of a tab not open or locked, and the reward levels under their lock panels;
	// the unlock button of hero 0 and of hero 6 (no buy panel).
	[Fact]
	public void PressReachesNoHandlerThatGivesWhatNoButtonOffers()
	{
		Fresh.Map();
		foreach (string handler in new[] { "UIMenu_Center.Bttn_HardMode", "UIMenu_Center.Bttn_HellMode", "UI_MainLevel.Bttn_Lvl_2_1",
			"UI_MainLevel.Bttn_Lvl_3_20", "UI_MainLevel.BttnClick_RewardsLevel_Cannon", "UI_MainLevel.BttnClick_RewardsLevel_Oil" })
			Assert.Throws<ArgumentException>(() => Start.Press(handler, null));
		Assert.Equal(0, Data_Singleton.selectedCurrentLevelMode);
		Assert.True(Fresh.Shown("Menu_Map/ScrollView_Easy"));
		Data_Singleton.unlockedLvl_Easy = 3;
		Singleton_GameCurrency.crrtDiamond = 100;
		Start.Press("UI_MainLevel.ButtonClick_OpenHeroInfo", null);
		Assert.Throws<ArgumentException>(() => Start.Press("UIPanel_HeroInfo.Bttn_UnlockHero", null));
		Start.Press("UIPanel_HeroInfo.BttnClick_PreviousHero", null);
		Assert.Throws<ArgumentException>(() => Start.Press("UIPanel_HeroInfo.Bttn_UnlockHero", null));
		Assert.Equal(100, Singleton_GameCurrency.crrtDiamond);
		Start.Press("UIPanel_HeroInfo.BttnClick_Close", null);
		int coins = Singleton_GameCurrency.crrtCoin;
		Start.Press("UI_MainLevel.ButtonClick_OpenLuckyDraw", null);
		foreach (var (handler, argument) in new[] { ("List_Character.ReleaseAllHero", null), ("UI_MainLevel_Help.ShowNextHelp_HeroInfo", "3"),
			("GameMainLevelControl.StartCoroutine", "waitToShowSignUp"), ("UIPanel_LuckyDraw.BttnClick_CloseGet", (string)null) })
			Assert.Throws<ArgumentException>(() => Start.Press(handler, argument));
		Assert.Equal(coins, Singleton_GameCurrency.crrtCoin);
		Assert.DoesNotContain(1, Enumerable.Range(1, 6).Select(i => PlayerPrefs.GetInt("HeroUnlocked" + i)));
		Start.Press("UI_MainLevel.ButtonClick_CloseLuckyDraw", null);
		Start.Press("UI_MainLevel.Bttn_Lvl_1_1", null);
		Start.Press("UIPanel_LevelInfo.BttnClick_NextHero", null);
		Assert.Throws<ArgumentException>(() => Start.Press("UIPanel_LevelInfo.BttnClick_OpenHeroInfo", null));
		Assert.Equal(0, Data_Singleton.selectedHeroIndex);
		Fresh.NoErrors();
	}

	// In a level: the hero's scripts (an item's effect, the finish) and the summary's next level before a win.
	[Fact]
	public void PressNeitherWinsTheLevelNorGivesAnItemsEffect()
	{
		Fresh.Start();
		Engine.LoadNow("Level_1_1");
		Fresh.Wait(0.5f);
		foreach (string handler in new[] { "CharacterSkillManager.ApplySuper", "CharacterSystem.FinishLevel", "UI_StaticTop._GoToNextLevel" })
			Assert.Throws<ArgumentException>(() => Start.Press(handler, null));
		Fresh.Wait(0.1f);
		Assert.Equal("Level_1_1", Application.loadedLevelName);
		Assert.False(GamePlaySingletonData.MainPlayerSystem._b_InSuperMode || PlayerPrefs.GetInt("unlockedLvl_Easy") > 0);
		Fresh.NoErrors();
	}
}
