using System;
using UnityEngine;
using Xunit;
using static Fresh;

// Lives: the not-enough-life panel (diamonds, a rewarded video, a friend) and the countdown to the
// next life. The countdown reads DateTime.Now, so tests save the last life's time in the past.
public class LivesTests
{
	// The map with no lives left: the start of a normal level is refused, the map stays and the
	// not-enough-life panel opens.
	static UIPanel_NotEnoughLife OutOfLives()
	{
		Fresh.Map();
		Press("UI_MainLevel.ButtonClikc_CloseSignUp");
		Singleton_GameCurrency.crrtLife = 0;
		Press("UI_MainLevel.Bttn_Lvl_1_1");
		Press("UIPanel_SelectItem.BttnClick_StartLevel");
		Fresh.Wait(0.1f);
		Assert.Equal("Level_Main", Application.loadedLevelName);
		Assert.Equal(0, Singleton_GameCurrency.crrtLife);
		return Find<UIPanel_NotEnoughLife>("Panel_NotEnoughLife");
	}

	// A tier takes its diamonds and adds its lives, both saved; too few diamonds open the shop.
	[Fact]
	public void DiamondsBuyATiersLivesAndTooFewOpenTheShop()
	{
		UIPanel_NotEnoughLife panel = OutOfLives();
		Assert.Equal("5", Text("Panel_NotEnoughLife/Button_BuyLife1/Label_Cost"));
		Assert.Equal("1", Text("Panel_NotEnoughLife/Button_BuyLife1/Background/Icon/Label_Cost"));
		int diamonds = Singleton_GameCurrency.crrtDiamond;
		panel.ButtonClick_CostDiamond();
		Assert.Equal(diamonds - 5, PlayerPrefs.GetInt("crrtDiamond"));
		Assert.Equal(1, PlayerPrefs.GetInt("crrtLife"));
		Assert.False(panel.gameObject.activeSelf);

		UnityEngine.Object.FindObjectOfType<UI_MainLevel>().ButtonClick_OpenNotEnoughLife();
		panel.ButtonClick_CostDiamond2();
		Assert.True(GameObject.Find("Panel_Shop").activeSelf);
		Assert.Equal(diamonds - 5, Singleton_GameCurrency.crrtDiamond);
		Assert.Equal(1, Singleton_GameCurrency.crrtLife);
		Fresh.NoErrors();
	}

	// The video plays at the ad stand-in under the black cover; when it reports the video
	// watched, the lives a normal level costs are given and saved, and the refused start is paid.
	// Asking a friend only prints.
	[Fact]
	public void AWatchedVideoGivesTheLivesOfALevel()
	{
		UIPanel_NotEnoughLife panel = OutOfLives();
		panel.ButtonClick_AskFriend();
		Assert.Equal(0, Singleton_GameCurrency.crrtLife);
		int shown = GoogleMobileAds.Shown;
		panel.ButtonClick_WatchAD();
		Assert.Equal(shown + 1, GoogleMobileAds.Shown);
		Assert.True(panel.blackPanel.activeSelf);
		Engine.Frame();
		Assert.Equal(Singleton_GameCurrency.lifeCostOnNormalLvl, PlayerPrefs.GetInt("crrtLife"));
		Assert.False(panel.blackPanel.activeSelf);
		Assert.False(panel.gameObject.activeSelf);
		UnityEngine.Object.FindObjectOfType<UI_MainLevel>().ConfirmLoadLevel();
		Assert.Equal(0, Singleton_GameCurrency.crrtLife);
		Fresh.NoErrors();
	}

	// Below the maximum the countdown shows the time to the next life, and adds a life when the
	// period runs out (also when no frame fell in its last second), saving it and restarting the
	// period; at the maximum it shows Full and adds none.
	[Fact]
	public void CountdownShowsTheNextLifeAndAddsItUpToTheMaximum()
	{
		Fresh.Map();
		UILabel label = Find<UILabel>("Panel_CountDown/Label_LeftTime");
		Assert.Equal("Full", label.text);
		int max = Singleton_GameCurrency.maxLife;
		Singleton_GameCurrency.crrtLife = max - 1;
		Singleton_GameCurrency.systemTime_DeadTimeValue = Ago(598);
		Engine.Frame();
		Singleton_GameCurrency.systemTime_DeadTimeValue = Ago(601);
		Engine.Frame();
		Assert.Equal(max, Singleton_GameCurrency.crrtLife);

		Singleton_GameCurrency.crrtLife = max - 1;
		Singleton_GameCurrency.systemTime_DeadTimeValue = Ago(125);
		Engine.Frame();
		Assert.Equal("07:54", label.text);

		Singleton_GameCurrency.systemTime_DeadTimeValue = Ago(599);
		Engine.Frame();
		Assert.Equal(max, PlayerPrefs.GetInt("crrtLife"));
		Assert.InRange((DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("systemTime_DeadTimeValue"))).TotalSeconds, 0, 2);
		Engine.Frame();
		Assert.Equal("Full", label.text);

		Singleton_GameCurrency.systemTime_DeadTimeValue = Ago(599);
		Fresh.Wait(0.5f);
		Assert.Equal(max, Singleton_GameCurrency.crrtLife);
	}
}
