using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The start's press: what no button of a player's build offers gives nothing.
public class StartTests
{
	// On the map: the developer's unlock of every hero (cheats off), the tutorial step that pays coins,
	// the engine's StartCoroutine, the lucky draw's prize with no prize panel shown.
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
		Fresh.NoErrors();
	}
}
