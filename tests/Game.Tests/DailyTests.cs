using System;
using UnityEngine;
using Xunit;
using static Fresh;

// The map's daily systems: the sign-up calendar, the lucky draw and the reward worlds' cool-downs.
// Rules that read DateTime.Now get saved dates in the past instead of a wait.
public class DailyTests
{
	static UI_MainLevel Map { get { return UnityEngine.Object.FindObjectOfType<UI_MainLevel>(); } }

	// The last claim was yesterday: the map's next opening of the calendar is a new day.
	static void NextDay()
	{
		Singleton_GameCurrency.signUp_LatestDayValue = DateTime.Today.AddDays(-1).ToString();
		Singleton_GameCurrency.Rcd_signUp_LatestDayValue();
		Map.ButtonClikc_CloseSignUp();
		Map.ButtonClick_OpenSignUp();
	}

	// The item-skill slot of an item's icon name.
	static int Slot(string icon) { return Array.IndexOf(new[] { "JN_001", "JN_002", "JN_005", "JN_003", "JN_004", "JN_007", "JN_008" }, icon); }

	static void SignUp(int day)
	{
		typeof(UIPanel_SignUp).GetMethod("ButtonClick_SignUp_Day" + day).Invoke(UnityEngine.Object.FindObjectOfType<UIPanel_SignUp>(), null);
	}

	// A new player's map opens the calendar; day 1 gives its coins and saves the day and the
	// date. A day signed gives nothing more that day, also when the calendar is closed and opened
	// again; the next day's button then gives its lives, and a second tap that day nothing. A claim
	// date saved empty opens the calendar as a first day.
	[Fact]
	public void ASignedDayGivesItsRewardAndNothingMoreUntilTheNextDay()
	{
		Fresh.Map();
		Assert.True(GameObject.Find("Panel_SignUp").activeSelf);
		int coins = Singleton_GameCurrency.crrtCoin;
		SignUp(1);
		Assert.Equal(coins + 100, PlayerPrefs.GetInt("crrtCoin"));
		Assert.Equal(1, PlayerPrefs.GetInt("SignUpDays_0"));
		Assert.Equal(DateTime.Today, DateTime.Parse(PlayerPrefs.GetString("signUp_LatestDayValue")));
		int lives = Singleton_GameCurrency.crrtLife;
		Map.ButtonClikc_CloseSignUp();
		Map.ButtonClick_OpenSignUp();
		SignUp(2);
		Assert.Equal(lives, Singleton_GameCurrency.crrtLife);
		Assert.Equal(1, Singleton_GameCurrency.SignedDays);
		NextDay();
		SignUp(2);
		SignUp(3);
		Assert.Equal(lives + 2, Singleton_GameCurrency.crrtLife);
		Assert.Equal(2, PlayerPrefs.GetInt("SignedDays"));
		Fresh.NoErrors();

		Fresh.Start();
		PlayerPrefs.SetInt("gameFirstPlay", 1);
		PlayerPrefs.SetString("signUp_LatestDayValue", "");
		Fresh.Load("Level_Main");
		Assert.True(GameObject.Find("Panel_SignUp").activeSelf);
	}

	// A week of days gives each kind of reward (items into the slot of the item the day rolled); the
	// calendar opened again rolls a new cycle and shows its rewards, its first day waiting for the
	// next day.
	[Fact]
	public void AWeekGivesEachRewardThenANewCycleShowsItsRewards()
	{
		Fresh.Map();
		int coins = Singleton_GameCurrency.crrtCoin, lives = Singleton_GameCurrency.crrtLife, diamonds = Singleton_GameCurrency.crrtDiamond;
		string item3 = Singleton_GameCurrency.RewardsName_[2], item6 = Singleton_GameCurrency.RewardsName_[5];
		for (int day = 1; day <= 7; day++)
		{
			if (day > 1) NextDay();
			SignUp(day);
		}
		Assert.Equal(coins + 300, Singleton_GameCurrency.crrtCoin);
		Assert.Equal(lives + 2, Singleton_GameCurrency.crrtLife);
		Assert.Equal(diamonds + 15, PlayerPrefs.GetInt("crrtDiamond"));
		Assert.Equal(1, PlayerPrefs.GetInt("itemSkillNumber" + Slot(item3)));
		Assert.Equal(2, PlayerPrefs.GetInt("itemSkillNumber" + Slot(item6)));
		Assert.Equal(1, Singleton_Achievement.Achievement_Get[40]);

		for (int i = 0; i < 7; i++) Find<UISprite>("Panel_Day" + (i + 1) + "/Button_Sign/Sprite_JL").spriteName = "stale";
		Map.ButtonClikc_CloseSignUp();
		Map.ButtonClick_OpenSignUp();
		Assert.Equal(0, PlayerPrefs.GetInt("SignedDays"));
		for (int i = 0; i < 7; i++)
			Assert.Equal(Singleton_GameCurrency.RewardsName_[i], Find<UISprite>("Panel_Day" + (i + 1) + "/Button_Sign/Sprite_JL").spriteName);
		Assert.True(Shown("Panel_Day1/Button_Sign/Masked"));
		NextDay();
		Assert.False(Shown("Panel_Day1/Button_Sign/Masked"));
		SignUp(1);
		Assert.Equal(coins + 400, Singleton_GameCurrency.crrtCoin);
		Fresh.NoErrors();
	}

	static UIPanel_LuckyDraw OpenDraw()
	{
		Map.ButtonClikc_CloseSignUp();
		Map.ButtonClick_OpenLuckyDraw();
		return UnityEngine.Object.FindObjectOfType<UIPanel_LuckyDraw>();
	}

	// The day's first egg is free and its prize is credited and saved when its panel closes;
	// the next costs diamonds; too few diamonds open the shop and nothing is drawn.
	[Fact]
	public void FirstDrawOfTheDayIsFreeThenCostsDiamonds()
	{
		Fresh.Map();
		UIPanel_LuckyDraw draw = OpenDraw();
		GameObject[] eggs = draw.Button_Egg;
		Assert.True(eggs[0].transform.Find("Animation/Label_Free").gameObject.activeSelf);
		int diamonds = Singleton_GameCurrency.crrtDiamond, coins = Singleton_GameCurrency.crrtCoin;
		draw.BttnClick_TakeOne(eggs[0]);
		Assert.Equal(diamonds, Singleton_GameCurrency.crrtDiamond);
		Assert.False(eggs[0].activeSelf);
		string prize = Find<UISprite>("Panel_Get/Button_Close/Animation/Icon").spriteName;
		int n = int.Parse(Text("Panel_Get/Button_Close/Animation/Label").TrimStart('+'));
		draw.BttnClick_CloseGet();
		if (prize == "XJ_10") Assert.Equal(coins + n, PlayerPrefs.GetInt("crrtCoin"));
		else if (prize == "XJ_11") Assert.Equal(diamonds + n, PlayerPrefs.GetInt("crrtDiamond"));
		else Assert.Equal(n, PlayerPrefs.GetInt("itemSkillNumber" + Slot(prize)));

		diamonds = Singleton_GameCurrency.crrtDiamond;
		draw.BttnClick_TakeOne(eggs[1]);
		Assert.Equal(diamonds - 5, PlayerPrefs.GetInt("crrtDiamond"));
		Assert.Equal(2, PlayerPrefs.GetInt("playTimes_LuckyDraw"));
		draw.BttnClick_CloseGet();
		Singleton_GameCurrency.crrtDiamond = 4;
		draw.BttnClick_TakeOne(eggs[2]);
		Assert.True(eggs[2].activeSelf);
		Assert.True(GameObject.Find("Panel_Shop").activeSelf);
		Assert.Equal(4, Singleton_GameCurrency.crrtDiamond);
		Assert.Equal(2, Singleton_GameCurrency.playTimes_LuckyDraw);
		Fresh.NoErrors();
	}

	// A rate of 0 never draws from Rare and a rate of 1 always does; coin and diamond prizes are
	// saved as item prizes are.
	[Fact]
	public void DrawsFollowTheRareRateAndCoinAndDiamondPrizesAreSaved()
	{
		Fresh.Map();
		UIPanel_LuckyDraw draw = OpenDraw();
		draw.Regular = new[] { new Regular { getThing = new Get { getthing = Get.GetThing.Coin }, getNumber = 50 } };
		draw.Rare = new[] { new Rare { getThing = new Get { getthing = Get.GetThing.Diamond }, getNumber = 10 } };
		UISprite icon = draw.Panel_Get.transform.Find("Button_Close/Animation/Icon").GetComponent<UISprite>();
		Singleton_GameCurrency.crrtDiamond = 100000;
		for (int rate = 0; rate <= 1; rate++)
		{
			draw.rateRate = rate;
			for (int i = 0; i < 1000; i++)
			{
				draw.BttnClick_TakeOne(draw.Button_Egg[0]);
				Assert.Equal(rate == 0 ? "XJ_10" : "XJ_11", icon.spriteName);
				draw.BttnClick_CloseGet();
			}
		}
		Assert.Equal(Singleton_GameCurrency.crrtCoin, PlayerPrefs.GetInt("crrtCoin"));
		Assert.Equal(100000 - 5 * 1999 + 10 * 1000, PlayerPrefs.GetInt("crrtDiamond"));
	}

	// A new day's free draw is saved with its date: a second run of the game that day still has it.
	[Fact]
	public void ANewDaysFreeDrawIsKeptOverARestart()
	{
		Fresh.Start();
		Data_Singleton.LoadAllOfSingletonData();
		Singleton_GameCurrency.playTimes_LuckyDraw = 3;
		Singleton_GameCurrency.Rcd_playTimes_LuckyDraw();
		Singleton_GameCurrency.systemTime_PlayLuckyDraw = DateTime.Today.AddDays(-1).ToString();
		Singleton_GameCurrency.Rcd_systemTime_PlayLuckyDraw();
		Fresh.Load("Level_Main");
		Fresh.Restart();
		Fresh.Load("Level_Main");
		Assert.Equal(0, Singleton_GameCurrency.playTimes_LuckyDraw);
	}

	// A reward world played 100 s ago shows its cool-down left, on the map and on its level
	// panel with the diamonds a replay costs; the other world, free again, shows the new-day tip.
	[Fact]
	public void RewardWorldsShowTheirCoolDownAndNewDayTips()
	{
		Fresh.Start();
		Data_Singleton.LoadAllOfSingletonData();
		Data_Singleton.unlockedLvl_Easy = 3;
		Singleton_GameCurrency.systemTime_PlayCannonLvl = Ago(100);
		Fresh.Load("Level_Main", 0.1f);
		Transform worlds = GameObject.Find("Panel_RewardsLevel").transform;
		int left = Singleton_GameCurrency.leftTime_PlayCannonLvl;
		Assert.InRange(left, 14400 - 103, 14400 - 100);
		Assert.Equal(ConvertCenter.Convert_Second_To_String(left), Text("Button_RewardsLevel_Cannon/Panel_LeftTime/Label_LeftTime"));
		Assert.False(worlds.Find("Button_RewardsLevel_Cannon/TipsNewDay_Cannon").gameObject.activeSelf);
		Assert.True(worlds.Find("Button_RewardsLevel_Running/TipsNewDay_Running").gameObject.activeSelf);
		Assert.False(worlds.Find("Button_RewardsLevel_Running/Panel_LeftTime/Label_LeftTime").gameObject.activeSelf);

		Map.ButtonClikc_CloseSignUp();
		UICamera.hoveredObject = worlds.Find("Button_RewardsLevel_Cannon").gameObject;
		Map.BttnClick_RewardsLevel_Cannon();
		UICamera.hoveredObject = null;
		Engine.Frame();
		string play = "Panel_RewardLevelInfo/Panel/Panel/Panel_Button/Button_Play_ForRelease/Animation/";
		Assert.Equal(ConvertCenter.Convert_Second_To_String(Singleton_GameCurrency.leftTime_PlayCannonLvl), Text(play + "Background_Time/Label_CountDown"));
		Assert.Null(GameObject.Find(play + "Play"));
		Assert.Equal("2", Text(play + "Play_Rwd"));
		Fresh.NoErrors();
	}

	// A locked world shows why while its lock is held down, and hides it when released. The worlds'
	// guide, after the hero guide, shows both new-day tips.
	[Fact]
	public void ALockedWorldShowsWhyWhilePressed()
	{
		Fresh.Map();
		GameObject locked = GameObject.Find("Panel_Locked_Cannon/Locked");
		UIPanel info = Find<UIPanel>("Panel_RewardsLevel/Panel_UnlockInfo");
		Assert.False(info.enabled);
		locked.SendMessage("OnPress", true);
		Engine.Frame();
		Assert.True(info.enabled);
		Assert.Equal(GamePlaySingletonData.Descrip_UnlockCannonLvl, Text("Panel_UnlockInfo/Label_UnlockInfo"));
		locked.SendMessage("OnPress", false);
		Engine.Frame();
		Assert.False(info.enabled);
		Fresh.NoErrors();

		Fresh.Map(("GuidToHeroUpgrade", 1), ("unlockedLvl_Easy", 2));
		Assert.True(Shown("Button_RewardsLevel_Cannon/TipsNewDay_Cannon"));
		Assert.True(Shown("Button_RewardsLevel_Running/TipsNewDay_Running"));
	}
}
