using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Fresh;

// The main menu and the map's entry: PLAY, the difficulty tabs and pages, star totals, the day's
// economy, the currency HUD, back to the menu and the developer cheats (jobs M1-M3, L1-L3, L15, L19).
public class MapEntryTests
{
	static float Bar(string mode) { return Find<UIScrollBar>("Background_" + mode + "/" + mode + "_ScrollBar").value; }

	[Fact]
	public void LoggedPanelShowsTheResultWithOrWithoutPlay()
	{
		Fresh.Start("Level_MainMenu");
		Fresh.Wait(0.1f);
		var menu = UnityEngine.Object.FindObjectOfType<UI_MainMenuLevel>();
		menu.ShowLoggedPanel("Logged in", false);
		Assert.False(Shown("MainMenu/Panel_LogManager"));
		Assert.Equal("Logged in", Text("Panel_Logged/Label_Result"));
		Assert.False(Shown("Panel_Logged/Button_Play"));
		menu.ShowLoggedPanel("Logged in", true);
		Assert.True(Shown("Panel_Logged/Button_Play"));
	}

	// PLAY after the super hero level unlocks the super hero; the map pops the first-charge pack once.
	[Fact]
	public void PlayLoadsTheMapWithTheFirstChargePackOnce()
	{
		Fresh.Start();
		Fresh.Play("Level_6_1");
		Engine.LoadNow("Level_MainMenu");
		Press("UI_MainMenuLevel._ButtonClick_PLAY");
		Fresh.Wait(0.1f);
		Assert.Equal("Level_Main", Application.loadedLevelName);
		Assert.True(Shown("Camera/Panel_FirstChargePack"));
		Assert.InRange(Data_Singleton.UI_idem_HOT, 1, 6);
		Assert.Equal(1, PlayerPrefs.GetInt("Unlock_SuperHero"));
		Fresh.Play("Level_1_2");
		Fresh.Load("Level_Main");
		Assert.False(Shown("Camera/Panel_FirstChargePack"));
	}

	[Fact]
	public void DeveloperInfoOpensAndClosesWithTheMenuCamera()
	{
		Fresh.Start("Level_MainMenu");
		Fresh.Wait(0.1f);
		Press("UI_MainMenuLevel.Bttn_OpenDevelperInfo");
		Assert.True(Shown("MainMenu/Panel_DeveloperInfo"));
		Assert.False(GameObject.Find("UI_Root/Camera").GetComponent<Camera>().enabled);
		Press("UI_MainMenuLevel.Bttn_CloseDevelperInfo");
		Assert.False(Shown("MainMenu/Panel_DeveloperInfo"));
		Assert.True(GameObject.Find("UI_Root/Camera").GetComponent<Camera>().enabled);
	}

	// Back from a level the map opens that level's tab on the page last used; a new run opens Easy,
	// and each tab, on its saved page (Level_Page_*).
	[Fact]
	public void MapReopensOnTheLastTabAndPage()
	{
		Fresh.Map(("GuidToHardUnlock", 1));
		Press("UIMenu_Center.Bttn_EasyPage4");
		Press("UIMenu_Center.Bttn_HardMode");
		Press("UIMenu_Center.Bttn_HardPage3");
		Fresh.Play("Level_2_13");
		Fresh.Load("Level_Main");
		Assert.True(Shown("Menu_Map/ScrollView_Hard"));
		Assert.Equal(0.5f, Bar("Hard"));

		Fresh.Restart();
		Fresh.Load("Level_Main");
		Assert.True(Shown("Menu_Map/ScrollView_Easy"));
		Assert.Equal(0.75f, Bar("Easy"));
		Press("UIMenu_Center.Bttn_HardMode");
		Assert.Equal(0.5f, Bar("Hard"));
	}

	// Finishing Easy (then Hard) raises the saved unlock mode when the map is entered; back from the
	// fail panel's "buy items" the same level's item panel reopens.
	[Fact]
	public void MapEntryRaisesUnlockModeAndReopensTheItemPanel()
	{
		Fresh.Map();
		Assert.Equal(0, Data_Singleton.unlockLevelMode);
		Data_Singleton.unlockedLvl_Easy = 26;
		Fresh.Play("Level_1_11_1");
		Data_Singleton.b_ShowItemPurchasMenu = true;
		Fresh.Load("Level_Main");
		Assert.Equal(1, PlayerPrefs.GetInt("unlockLevelMode"));
		Assert.True(Shown("Camera/Panel_LevelInfo"));
		Assert.Equal(new[] { 1, 11, 1 }, new[] { Data_Singleton.selectedCurrentLevelMode, Data_Singleton.selectedCurrentLevelIndex, Data_Singleton.selectedCurrentSndryLevelIndex });
		Assert.False(Data_Singleton.b_ShowItemPurchasMenu);
		Data_Singleton.unlockedLvl_Hard = 26;
		Fresh.Load("Level_Main");
		Assert.Equal(2, PlayerPrefs.GetInt("unlockLevelMode"));
		Assert.False(Shown("Camera/Panel_LevelInfo"));
	}

	// The first run sets the starting coins, diamonds and lives; a later run regenerates one life per
	// period since the saved stamp, up to the maximum, and none with the clock set back before it.
	[Fact]
	public void FirstRunSetsCurrencyAndLaterRunsRegenerateLives()
	{
		Fresh.Map();
		Assert.Equal(new[] { "5", "500", "20" }, new[] { Text("Panel_Life/Label"), Text("Panel_Coin/Label"), Text("Panel_Diamond/Label") });
		Assert.Equal(new[] { 5, 500, 20, 1 }, new[] { PlayerPrefs.GetInt("crrtLife"), PlayerPrefs.GetInt("crrtCoin"), PlayerPrefs.GetInt("crrtDiamond"), PlayerPrefs.GetInt("gameFirstPlay") });

		foreach (var (secondsAgo, lives) in new[] { (700, "3"), (5 * 3600, "5"), (-700, "2") })
		{
			Singleton_GameCurrency.crrtLife = 2;
			Singleton_GameCurrency.Rcd_CrrtLife();
			Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.AddSeconds(-secondsAgo).ToString();
			Singleton_GameCurrency.Rcd_systemTime_DeadTimeValue();
			Fresh.Restart();
			Fresh.Load("Level_Main");
			Assert.Equal(lives, Text("Panel_Life/Label"));
			Assert.Equal("500", Text("Panel_Coin/Label"));
		}
	}

	// Paid version: the days-played streak grows by one a day, however often the map opens in a day.
	[Fact]
	public void PlayStreakCountsEachDayOnce()
	{
		Fresh.Start();
		GamePlaySingletonData.b_FreeVersion = false;
		foreach (string day in new[] { "2015/07/19", "2015/07/20", "2015/07/20", "2015/07/21", "2015/07/21" })
		{
			Engine.LoadNow("Level_Main");
			var control = UnityEngine.Object.FindObjectOfType<GameMainLevelControl>();
			control.Cheat = true;
			control.cheatTodayDate = day + " 12:00:00 AM";
			Fresh.Wait(0.1f);
		}
		Assert.Equal(3, PlayerPrefs.GetInt("playGame_Days_ReleaseVersion"));
	}

	// Star totals per tab are those of the saved stars (hidden levels included), also on a new run,
	// and each level button lights its own; Hard takes touches only once Easy level 15 is reached.
	[Fact]
	public void TabsShowSavedStarTotalsAndHardOpensAtEasy15()
	{
		Fresh.Start();
		Data_Singleton.LoadAllOfSingletonData();
		Data_Singleton.Star_a_Lvls_Easy[0] = Data_Singleton.Star_c_Lvls_Easy[0] = Data_Singleton.Star_b_Lvls_Easy_Hidden[0] = 1;
		Data_Singleton.Star_a_Lvls_Hard[4] = 1;
		Data_Singleton.SaveStar_a_Lvls_Easy_(0);
		Data_Singleton.SaveStar_c_Lvls_Easy_(0);
		Data_Singleton.SaveStar_b_Lvls_Easy_Hidden_(0);
		Data_Singleton.SaveStar_a_Lvls_Hard_(4);
		PlayerPrefs.SetInt("GuidToHardUnlock", 1);
		Fresh.Restart();
		Fresh.Load("Level_Main");
		Assert.Equal("3", Text("Background_Easy/StarInfo/Label"));
		Assert.Equal(new[] { true, false, true }, new[] { Shown("Bttn_Lvl_1_1/Star1"), Shown("Bttn_Lvl_1_1/Star2"), Shown("Bttn_Lvl_1_1/Star3") });
		Assert.True(Shown("Bttn_Lvl_1_6_1/Star2"));
		Assert.False(Shown("Bttn_Lvl_1_6/Star2"));

		Press("UIMenu_Center.Bttn_HardMode");
		Fresh.Wait(0.1f);
		Assert.Equal("1", Text("Background_Hard/StarInfo/Label"));
		Assert.True(Shown("Bttn_Lvl_2_5/Star1"));
		Assert.False(GameObject.Find("Menu_Map/ScrollView_Hard").GetComponent<BoxCollider>().enabled);
		Data_Singleton.unlockedLvl_Easy = 15;
		Press("UIMenu_Center.Bttn_HardMode");
		Assert.True(GameObject.Find("Menu_Map/ScrollView_Hard").GetComponent<BoxCollider>().enabled);
	}

	// The HUD's cheat buttons add 100 and save only in a build that allows cheats; the life counter
	// climbs to the new value.
	[Fact]
	public void CurrencyCheatsAddOnlyWhenAllowed()
	{
		Fresh.Map();
		Press("UIPanel_Currency.CheatButton_AddCoin");
		Assert.Equal(500, Singleton_GameCurrency.crrtCoin);
		GamePlaySingletonData.b_AllowCheatButton = true;
		Press("UIPanel_Currency.CheatButton_AddCoin");
		Press("UIPanel_Currency.CheatButton_AddDiamond");
		Press("UIPanel_Currency.CheatButton_AddLife");
		Fresh.Wait(2);
		Assert.Equal(new[] { "600", "120", "105" }, new[] { Text("Panel_Coin/Label"), Text("Panel_Diamond/Label"), Text("Panel_Life/Label") });
		Assert.Equal(new[] { 600, 120, 105 }, new[] { PlayerPrefs.GetInt("crrtCoin"), PlayerPrefs.GetInt("crrtDiamond"), PlayerPrefs.GetInt("crrtLife") });
	}

	// Unlock-all opens every level (the map reloads with every star counted) and, with the hero
	// list's button, every hero; delete-all wipes the saves, and only in a build that allows cheats.
	[Fact]
	public void CheatsUnlockAllAndDeleteAllThenBackToTheMenu()
	{
		Fresh.Map();
		Press("UI_MainLevel.Bttn_ReleaseAllData");
		Press("UI_MainLevel.Bttn_DeleteAllData");
		Assert.Equal(0, Data_Singleton.unlockLevelMode);
		Assert.True(PlayerPrefs.HasKey("crrtCoin"));

		GamePlaySingletonData.b_AllowCheatButton = true;
		Press("UI_MainLevel.Bttn_ReleaseAllData");
		Fresh.Wait(0.1f);
		Assert.Equal("93", Text("Background_Easy/StarInfo/Label"));
		Assert.Equal(new[] { 2, 26, 26, 26 }, new[] { "unlockLevelMode", "unlockedLvl_Easy", "unlockedLvl_Hard", "unlockedLvl_Hell" }.Select(k => PlayerPrefs.GetInt(k)));
		Press("List_Character.ReleaseAllHero");
		Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1 }, Enumerable.Range(0, 7).Select(i => PlayerPrefs.GetInt("HeroUnlocked" + i)));

		Press("UI_MainLevel.Bttn_DeleteAllData");
		Assert.False(PlayerPrefs.HasKey("crrtCoin") || PlayerPrefs.HasKey("unlockLevelMode") || PlayerPrefs.HasKey("HeroUnlocked3"));
		Press("UI_MainLevel.BacktoMainMenu");
		Fresh.Wait(0.1f);
		Assert.Equal("Level_MainMenu", Application.loadedLevelName);
	}
}
