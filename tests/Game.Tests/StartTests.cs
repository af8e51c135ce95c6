using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The start's press: what no button of a player's build offers gives nothing.
public class StartTests
{
	// On the map: the developer's unlock of every hero (cheats off), the tutorial step that pays coins,
	// the engine's StartCoroutine, the lucky draw's prize with no prize panel shown; the level info's
	// hero button under a locked hero's panel (it would choose the hero to be played).
	[Fact]
	public void PressReachesNoHandlerThatGivesWhatNoButtonOffers()
	{
		Fresh.Start("Level_Main");
		Fresh.Wait(1);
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
