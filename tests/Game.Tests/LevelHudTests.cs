using UnityEngine;
using Xunit;
using static Fresh;

// The level's HUD and flow (G1-G11): a level started from the map, driven by the handlers its
// buttons call and by taps that walk the hero onto the things of the level (scenes/Level.Things.cs).
public class LevelHudTests
{
	const string Hud = "GamePlay/Camera_M/Camera_Perspective/UI_Root/Camera_UI/";

	// The map of a first run, then the level button (Bttn_Lvl_m_i or a reward level's) and Play;
	// on a TV build if asked. The reward levels' guide is seen, so their lock panels are off.
	static void Level(string button, bool tv = false)
	{
		Fresh.Map(("GuidToRewardsLevel", 1));
		Data_Singleton.b_TVPlatform = tv;
		Press("UI_MainLevel." + button);
		Press("UIPanel_SelectItem.BttnClick_StartLevel");
		Fresh.Wait(1);
	}

	// The level with its help cards closed.
	static void Playing(string button)
	{
		Level(button);
		Press("UI_Help._Bttn_CloseHelpAnchor");
	}

	// A tap on the world point (x, z), from where the camera looks down now; then frames until the
	// hero stands there, or until what is awaited has come.
	static void Walk(float x, float z, System.Func<bool> until = null)
	{
		TapAt(x, z);
		Until(until ?? (() => Vector3.Distance(Hero(), new Vector3(x, 0, z)) < 0.1f));
	}

	static void Until(System.Func<bool> done)
	{
		for (int i = 0; i < 300 && !done(); i++) Engine.Run(0.1f);
		Fresh.NoErrors();
		Assert.True(done());
	}

	// The hero walks into the kill zone; the revive menu comes up.
	static void Die()
	{
		Walk(-20, 25, () => Shown("Anchor_Center/Panel_Revive"));
	}

	static bool Shown(string path) { return GameObject.Find(Hud + path) != null; }
	static Vector3 Hero() { return GamePlaySingletonData.MainPlayer.transform.position; }

	// The HUD knows the kind of level by its controller; the camera switch is offered only in a
	// normal level, the rounds or distance only in the reward levels.
	[Theory]
	[InlineData("Bttn_Lvl_1_1", "Level_1_1", null)]
	[InlineData("BttnClick_RewardsLevel_Oil", "Level_4_1", "Distance: 0\nHighest:0")]
	[InlineData("BttnClick_RewardsLevel_Cannon", "Level_5_1", "LeftRounds: 3\nHighest:0")]
	public void HudTellsTheKindOfLevel(string button, string scene, string rounds)
	{
		Level(button);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(scene == "Level_1_1", GamePlaySingletonData.b_normalLevel);
		Assert.Equal(scene == "Level_4_1", GamePlaySingletonData.b_paukourLevel);
		Assert.Equal(scene == "Level_5_1", GamePlaySingletonData.b_cannonLevel);
		Assert.Equal(scene, Text(Hud + "Anchor_TopLeft/Label_LevelName"));
		Assert.Equal(rounds == null, Shown("Anchor_TopRight/Panel/Button_SwitchCamera"));
		Assert.Equal(rounds, rounds == null ? null : Text(Hud + "Anchor_TopLeft/Panel_RoundOfCannonLevel/Label"));
		Assert.Equal(720, Object.FindObjectOfType<UI_StaticTop>().GetComponent<UIRoot>().manualHeight);
	}

	// The help cards show the level's help texts; the timer waits for them, and closing them
	// shows the level's name for two seconds and starts it.
	[Fact]
	public void HelpCardsShowAndClosingThemStartsTheTimer()
	{
		Level("Bttn_Lvl_1_2");
		HelpText[] texts = Object.FindObjectOfType<List_LevelInfo>().helpText;
		Assert.Equal(texts[0].Name_ENG, Text("UI_Help/Camera/Anchor_Help/Help_Panel_1/Label_Title"));
		Assert.Equal(texts[1].ENG, Text("UI_Help/Camera/Anchor_Help/Help_Panel_2/Label_Text"));
		Fresh.Wait(2);
		Assert.Equal(0, Level_Singleton._usedTimeInLevel);

		Press("UI_Help._Bttn_CloseHelpAnchor");
		Assert.Null(GameObject.Find("UI_Help/Camera/Anchor_Help"));
		Assert.True(GameObject.Find("UI_Help/Camera/Anchor_Center/MaskedJI"));
		Fresh.Wait(2.1f);
		Assert.Null(GameObject.Find("UI_Help/Camera/Anchor_Center/MaskedJI"));
		Assert.Equal(2, Level_Singleton._usedTimeInLevel);
	}

	// In the first level the pointer follows the help and starts the timer when closed, sending
	// the hero to the egg; the door's pointer starts it again, still once a second; a help pop-up
	// opened by its trigger closes and leaves time running.
	[Fact]
	public void TutorialsStartTheTimerAndHelpPopUpsRestoreTime()
	{
		Playing("Bttn_Lvl_1_1");
		Fresh.Wait(1);
		Assert.True(GameObject.Find("UI_Help/Camera/Anchor_Center/Panel_Pointing"));
		Assert.False(GamePlaySingletonData._b_whetherCountTime);
		Press("UI_Help._bttn_ClosePointPanel");
		Fresh.Wait(2.1f);
		Assert.Equal(2, Level_Singleton._usedTimeInLevel);
		Until(() => Vector3.Distance(Hero(), new Vector3(10, 0, 30)) < 0.1f);
		Fresh.Wait(1);
		Assert.Equal("1", Text(Hud + "Anchor_TopRight/Panel/EggInfo/EggNum_Label"));

		Press("UI_Help.ShowPanel_HelpKeyIntro");
		Assert.Equal(0, Time.timeScale);
		Press("UI_Help.bttn_ClosePanelHelpKeyIntro");
		Assert.Equal(1, Time.timeScale);
		Fresh.Wait(1.1f);
		Press("UI_Help._bttn_ClosePointDoor");
		Assert.Null(GameObject.Find("UI_Help/Camera/Anchor_Center/Panel_PointingDoor"));
		int before = Level_Singleton._usedTimeInLevel;
		Fresh.Wait(3);
		Assert.Equal(before + 3, Level_Singleton._usedTimeInLevel);
		Until(() => Vector3.Distance(Hero(), new Vector3(25, 0, -20)) < 0.1f);

		Walk(-15, -25);
		GameObject popup = GameObject.Find("UI_Help/Camera/Anchor_Center/Panel_HelpTrigger");
		Time.timeScale = 0;
		Press("Panel_HelpHide.destorySelf_n_ResetTimeScale");
		Assert.False(popup.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	// The level time counts whole seconds while the level runs and stops while paused.
	[Fact]
	public void TimerCountsSecondsWhileTheLevelRuns()
	{
		Playing("Bttn_Lvl_1_2");
		Fresh.Wait(3.1f);
		Assert.Equal(3, Level_Singleton._usedTimeInLevel);
		Press("UI_StaticTop._ButtonClick_Pause");
		Fresh.Wait(2);
		Press("UI_StaticTop._ButtonClick_Resume");
		Assert.Equal(3, Level_Singleton._usedTimeInLevel);
	}

	// A coin or a diamond picked up pops its "+1" over its counter; the level restarted counts
	// afresh.
	[Fact]
	public void PickupsPopTheirNumbers()
	{
		Playing("Bttn_Lvl_1_2");
		Walk(20, 25);
		Assert.Equal("+1", Text(Hud + "Anchor_TopRight/Panel/Panel_Curency/Panel_Coin/AddNum_Coin"));
		Assert.False(Shown("Anchor_TopRight/Panel/Panel_Curency/Panel_Diamond/AddNum_Diamond"));
		Walk(25, 15);
		Assert.Equal("+1", Text(Hud + "Anchor_TopRight/Panel/Panel_Curency/Panel_Diamond/AddNum_Diamond"));
		Assert.Equal(1, Level_Singleton._gotDiamondInLevel);
		Press("UI_StaticTop._ButtonClick_Restart");
		Fresh.Wait(1);
		Assert.Equal("0", Text(Hud + "Anchor_TopRight/Panel/Panel_Curency/Panel_Coin/Label_InLevel"));
		Assert.Equal("0", Text(Hud + "Anchor_TopRight/Panel/Panel_Curency/Panel_Diamond/Label_InLevel"));
	}

	// Pause stops time and shows the menu, resume restores both; the camera switches; restart
	// in the free version pays a life for the normal level and loads it again; Menu goes to the map.
	[Fact]
	public void PauseResumeRestartAndQuit()
	{
		Playing("Bttn_Lvl_1_2");
		Press("UI_StaticTop._ButtonClick_Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("Anchor_Center/Panel_Menu"));
		Assert.False(Shown("Anchor_TopRight"));
		Press("UI_StaticTop._ButtonClick_Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("Anchor_Center/Panel_Menu"));
		Assert.True(Shown("Anchor_TopRight"));
		Press("UI_StaticTop._SwitchCamera");
		Assert.False(GamePlaySingletonData.b_cameraZoomIn);

		int lives = Singleton_GameCurrency.crrtLife;
		UI_StaticTop hud = Object.FindObjectOfType<UI_StaticTop>();
		Press("UI_StaticTop._ButtonClick_Pause");
		Press("UI_StaticTop._ButtonClick_Restart");
		Fresh.Wait(0.1f);
		Assert.Equal("Level_1_2", Application.loadedLevelName);
		Assert.False(hud);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(lives - Singleton_GameCurrency.lifeCostOnNormalLvl, PlayerPrefs.GetInt("crrtLife"));

		Press("UI_StaticTop._ButtonClick_Pause");
		Press("UI_StaticTop._ButtonClick_Menu");
		Fresh.Wait(0.1f);
		Assert.Equal("Level_Main", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	// Without the life a restart costs, the level stays and the not-enough-life panel opens; a
	// reward level restarts free.
	[Theory]
	[InlineData("Bttn_Lvl_1_2", "Level_1_2", false)]
	[InlineData("BttnClick_RewardsLevel_Cannon", "Level_5_1", true)]
	public void RestartWithoutLives(string button, string scene, bool reloads)
	{
		Playing(button);
		Singleton_GameCurrency.crrtLife = 0;
		UI_StaticTop hud = Object.FindObjectOfType<UI_StaticTop>();
		Press("UI_StaticTop._ButtonClick_Restart");
		Fresh.Wait(0.1f);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(reloads, !hud);
		Assert.Equal(!reloads, Shown("Anchor_Center/Panel_NotEnoughLife"));
		Assert.Equal(0, Singleton_GameCurrency.crrtLife);
		if (reloads) return;
		// The level's panel also takes a watched video for its lives; with one network left, the
		// next video plays there again.
		for (int video = 1; video <= 2; video++)
		{
			Press("UIPanel_NotEnoughLife.ButtonClick_WatchAD");
			Fresh.Wait(0.1f);
			Assert.False(Shown("Anchor_Center/Panel_NotEnoughLife"));
			Assert.Equal(Singleton_GameCurrency.lifeCostOnNormalLvl, Singleton_GameCurrency.crrtLife);
			Object.Destroy(Object.FindObjectOfType<Chartboost_Control>());
			Singleton_GameCurrency.crrtLife = 0;
			Press("UI_StaticTop._ButtonClick_Restart");
		}
	}

	// On death the revive menu stops time and counts down with its price; diamonds pay for the
	// revive and the hero goes on.
	[Fact]
	public void ReviveWithDiamonds()
	{
		Playing("Bttn_Lvl_1_2");
		Die();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(Singleton_GameCurrency.diamondsForRevive.ToString(), Text(Hud + "Anchor_Center/Panel_Revive/Button_Diamond/Label"));
		UISprite countDown = GameObject.Find(Hud + "Anchor_Center/Panel_Revive/CountDown_Background/CountDown").GetComponent<UISprite>();
		Fresh.Wait(2);
		Assert.InRange(countDown.fillAmount, 0.55f, 0.65f);

		int diamonds = Singleton_GameCurrency.crrtDiamond;
		Press("UI_StaticTop._ButtonClick_ReviveWithDiamond");
		Assert.Equal(diamonds - Singleton_GameCurrency.diamondsForRevive, PlayerPrefs.GetInt("crrtDiamond"));
		Assert.False(Shown("Anchor_Center/Panel_Revive"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(GamePlaySingletonData.b_Chick_Dying);
		Walk(0, 0);
	}

	// Too few diamonds open the level's shop, with its tiers priced; a watched video revives;
	// in a reward level each revive costs two diamonds more.
	[Fact]
	public void ReviveWithoutDiamondsOrWithAnAd()
	{
		Playing("Bttn_Lvl_1_2");
		Die();
		Singleton_GameCurrency.crrtDiamond = 1;
		Press("UI_StaticTop._ButtonClick_ReviveWithDiamond");
		Assert.True(Shown("Anchor_Center/Panel_Shop"));
		Assert.False(Shown("Anchor_Center/Panel_Revive"));
		Assert.StartsWith("RM: ", Text(Hud + "Anchor_Center/Panel_Shop/Button_DiamondTier1/Label_Cost"));
		Assert.Equal(1, Singleton_GameCurrency.crrtDiamond);

		Playing("BttnClick_RewardsLevel_Cannon");
		for (int price = 2; price <= 4; price += 2)
		{
			Die();
			Assert.Equal(price.ToString(), Text(Hud + "Anchor_Center/Panel_Revive/Button_Diamond/Label"));
			Press("UI_StaticTop._ButtonClick_ReviveWithWatchAD");
			Assert.False(Shown("Anchor_Center/Panel_Revive"));
			Assert.Equal(1, Time.timeScale);
			Assert.False(GamePlaySingletonData.b_Chick_Dying);
			Walk(0, 0);
		}
	}

	// Declining the revive, or its countdown running out, kills the hero: the death mask, then
	// the fail panel, whose buttons go to the map or to the item purchase of the same level.
	[Theory]
	[InlineData(true, "UI_Center_FailedPanel.Bttn_Exit")]
	[InlineData(false, "UI_Center_FailedPanel.Bttn_ExitToPurchasItem")]
	public void FailPanelAfterDeath(bool decline, string exit)
	{
		Playing("Bttn_Lvl_1_3");
		Die();
		if (decline) Press("UI_StaticTop._ButtonClick_DontWantRevive");
		else Until(() => !Shown("Anchor_Center/Panel_Revive"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(GameObject.Find("UI_Help/Camera/Anchor_Center/MaskedMask"));
		Assert.False(Shown("Anchor_Center/Panel_Failed"));
		Until(() => Shown("Anchor_Center/Panel_Failed"));
		Assert.Equal("Level failed", Text(Hud + "Anchor_Center/Panel_Failed/Label_ENG"));

		Press(exit);
		Fresh.Wait(1);
		Assert.Equal("Level_Main", Application.loadedLevelName);
		Assert.Equal(!decline, GameObject.Find("UI_Root/Camera/Panel_LevelInfo") != null);
		Assert.Equal(3, Data_Singleton.selectedCurrentLevelIndex);
	}

	// Through the exit the level is won: the summary shows, its stars, the unlock of the next
	// level and its no-item record are saved; Next loads the next level.
	[Fact]
	public void FinishingTheLevelSavesItAndNextLoadsTheNext()
	{
		Playing("Bttn_Lvl_1_1");
		Walk(-10, 30, () => Shown("Anchor_Center/Panel_Summary"));
		Assert.False(Shown("Anchor_TopRight"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedLvl_Easy"));
		foreach (string star in new[] { "a", "b", "c" })
			Assert.Equal(1, PlayerPrefs.GetInt("Star_" + star + "_Lvls_Easy0"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoItemUse_BeatUp0"));

		Press("UI_StaticTop._GoToNextLevel");
		Fresh.Wait(0.1f);
		Assert.Equal("Level_1_2", Application.loadedLevelName);
		Assert.Equal("Level_1_2", Text(Hud + "Anchor_TopLeft/Label_LevelName"));
	}

	// A revive menu over a finished level, declined, leaves the hero and lets time run again.
	[Fact]
	public void DecliningTheReviveAfterTheFinishLetsTimeRun()
	{
		Playing("Bttn_Lvl_1_2");
		Walk(0, 30);
		Assert.True(GamePlaySingletonData.b_LevelFinished);
		Walk(-30, 5, () => Shown("Anchor_Center/Panel_Revive"));
		Press("UI_StaticTop._ButtonClick_DontWantRevive");
		Assert.Equal(1, Time.timeScale);
		Assert.False(GamePlaySingletonData.b_Chick_Dead);
	}

	// G9 and G11 (running level): the distance run shows with the best; the finish saves the best,
	// earns the running level's achievement with its toast for three seconds, and the summary shows.
	[Fact]
	public void RunningLevelShowsTheDistanceAndSavesTheBest()
	{
		Playing("BttnClick_RewardsLevel_Oil");
		Walk(0, 10);
		Fresh.Wait(0.1f);
		Assert.Equal("Distance: 10\nHighest:0", Text(Hud + "Anchor_TopLeft/Panel_RoundOfCannonLevel/Label"));
		Walk(0, 30, () => Shown("Anchor_Center/Panel_Summary"));
		Assert.Equal(Data_Singleton.MaxDistance_Paukour, PlayerPrefs.GetInt("MaxDistance_Paukour"));
		Assert.InRange(Data_Singleton.MaxDistance_Paukour, 27, 30);
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement_Get39"));
		Assert.Equal("39", Text(Hud + "Anchor_Center/Panel_AchvTips/Label_Name"));
		Fresh.Wait(3);
		Assert.False(Shown("Anchor_Center/Panel_AchvTips"));
	}

	// G11 (cannon level): a hero who steps off the finish line within its second ends no round; each
	// round ended on the line counts, raises the saved best, shows the level-up banner and sends the
	// hero back to the start; the last round wins the level.
	[Fact]
	public void CannonLevelCountsRoundsAndSavesTheBest()
	{
		Playing("BttnClick_RewardsLevel_Cannon");
		Walk(0, 20);
		Walk(0, 30);
		Walk(0, 20);
		Fresh.Wait(1);
		Assert.False(GamePlaySingletonData.b_LevelFinished);
		Assert.Equal(0, PlayerPrefs.GetInt("MaxRound_Cannon"));
		for (int round = 1; round <= 3; round++)
		{
			// A tile tapped again after the hero was sent back would not move its target: first another.
			Walk(0, 20);
			Walk(0, 30, () => PlayerPrefs.GetInt("MaxRound_Cannon") == round);
			Fresh.Wait(0.1f);
			if (round == 3) break;
			Assert.Equal("LeftRounds: " + (3 - round) + "\nHighest:" + round, Text(Hud + "Anchor_TopLeft/Panel_RoundOfCannonLevel/Label"));
			Assert.True(Shown("Anchor_TopLeft/Panel_RoundOfCannonLevel/Label_LevelUp"));
			Assert.Equal(Vector3.zero, Hero());
		}
		Assert.True(Shown("Anchor_Center/Panel_Summary"));
		Assert.Equal(1, PlayerPrefs.GetInt("Achievement_Get38"));
	}

	// On a TV the keys close the help, open the pause menu, move the focus over its buttons
	// and press the focused one; the revive menu takes the focus when it opens.
	[Fact]
	public void TvKeysMoveTheFocusAndPressIt()
	{
		Level("Bttn_Lvl_1_2", true);
		Key(KeyCode.Y);
		Assert.Null(GameObject.Find("UI_Help/Camera/Anchor_Help"));
		Key(KeyCode.Q);
		Assert.True(Shown("Anchor_Center/Panel_Menu"));
		GameObject focus = GameObject.Find(Hud + "Anchor_Center/SelectedUI");
		Key(KeyCode.LeftArrow);
		Assert.Equal(GameObject.Find(Hud + "Anchor_Center/Panel_Menu/Button_Restart").transform.position, focus.transform.position);
		Key(KeyCode.RightArrow);
		Assert.Equal(GameObject.Find(Hud + "Anchor_Center/Panel_Menu/Button_Resume").transform.position, focus.transform.position);
		Key(KeyCode.Y);
		Assert.Equal(1, Time.timeScale);
		Assert.False(focus.activeSelf);

		Die();
		Input.SetAxis("Horizontal", -1);
		Fresh.Wait(0.1f);
		Assert.Equal(GameObject.Find(Hud + "Anchor_Center/Panel_Revive/Button_Ad").transform.position, focus.transform.position);
		Key(KeyCode.Y);
		Assert.False(Shown("Anchor_Center/Panel_Revive"));
		Assert.False(GamePlaySingletonData.b_Chick_Dying);
	}

	static void Key(KeyCode key)
	{
		Input.PressKey(key);
		Fresh.Wait(0.1f);
	}
}
