/*
 * Runs the in-level HUD: it sets up the scene's UI on load, animates the egg counter and "+N"
 * popups, and switches between play, pause, revive, shop, failed and summary panels. Awake finds
 * child objects by fixed paths, hides every overlay, attaches the UI to the perspective camera and
 * records in GamePlaySingletonData whether the level is a cannon, oil-bucket or normal level. The
 * button handlers read and change the shared static state in GamePlaySingletonData,
 * Level_Singleton, Data_Singleton, Singleton_GameCurrency and Singleton_Achievement. Most of them
 * also change Time.timeScale, so each path that freezes the game needs a matching path that sets
 * it back to 1. A level win goes through _RecordLevelFinished, which saves stars, unlocks and
 * achievements and then opens the summary.
 */
using UnityEngine;
using System.Collections;

public class UI_StaticTop : MonoBehaviour {
    public UILabel eggNumLabel;
    /// <summary>
    /// State for the rolling egg counter: initialNum is where the roll starts, progressNum is the
    /// value on the label, and targetNum is where the roll ends.
    /// </summary>
    int initialNum;
    int progressNum;
    int targetNum;

    /// <summary>
    /// Set by _StartToRollingNumber; while it is true, Update redraws the counter every frame.
    /// </summary>
    bool rolling;
    /// <summary>
    /// Elapsed roll time in seconds, starting at Time.fixedDeltaTime, not at zero. Update resets it
    /// to that value on each frame when no roll is running.
    /// </summary>
    float deltaNum;

    public GameObject Panel_Revive;
	public GameObject Panel_Shop;
	public GameObject panelSummary;
	public GameObject Anchor_ButtomRight;
	public GameObject Anchor_TopLeft;
	public GameObject Anchor_TopRight;
    public GameObject Panel_AchvTips;

	GameObject CameraSwitchButton;

    /// <summary>
    /// The floating "+N" labels; each one is hidden in Awake and shown again by its _AddNumber_
    /// method.
    /// </summary>
    GameObject _UIAddNumber_Chick;
    GameObject _UIAddNumber_Coin;
    GameObject _UIAddNumber_Diamond;

    public GameObject red_Alerting;

    public float _f_chargingNUmber;
    public float _f_chargingSuperNUmber;

    GameObject _Panel_Menu;

    public GameObject FailedPanel;
	
	public bool _b_ShowIAD;

    NewCamera_Switch camera;

    UILabel levelNameLabel;

    GameObject Camera_Perspective;

    GameObject VFX_HourGlass;
    GamePlayStatusRecord statusRecord;

    GameObject Panel_NotEnoughLife;

    EveryPlay_Control everyplayctrl;
    GameManager gamemanager;

    /// <summary>
    /// The Time.time at which the achievement tip hides. At 0 the check in Update passes on every
    /// frame, so the tip stays hidden until Show_AchvTips sets a time in the future.
    /// </summary>
    float timer_Achv;

    /// <summary>
    /// Handle of the running _CountTime coroutine, kept so StopCountTime can end that exact
    /// instance.
    /// </summary>
    Coroutine countTimeRoutine;


    /// <summary>
    /// Everything here uses fixed child paths under this object. A renamed or moved child makes
    /// FindChild return null, and the GetComponent or gameObject call after it then throws.
    /// </summary>
    void Awake() {
        if (FindObjectOfType(typeof(EveryPlay_Control))) {
            everyplayctrl = (EveryPlay_Control)FindObjectOfType(typeof(EveryPlay_Control));
        }
        
        gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));

        // The counter label is always found by path, so any label set in the Inspector is
        // replaced.
        eggNumLabel = transform.FindChild("Camera_UI/Anchor_TopRight/Panel/EggInfo/EggNum_Label").GetComponent<UILabel>();
        eggNumLabel.text = "0";       

        _Panel_Menu = transform.FindChild("Camera_UI/Anchor_Center/Panel_Menu").gameObject;
        _Panel_Menu.SetActive(false);

		panelSummary.SetActive(false);
		Anchor_ButtomRight.SetActive(true);
		Anchor_TopLeft.SetActive(true);
		Anchor_TopRight.SetActive(true);
		Panel_Revive.SetActive(false);

        Panel_Shop.SetActive(false);

        // The popup labels are looked up by path only when no object has been assigned yet.
        if (!_UIAddNumber_Chick) {
            _UIAddNumber_Chick = transform.FindChild("Camera_UI/Anchor_TopRight/Panel/EggInfo/AddNum_Chick").gameObject;
        }
        if (!_UIAddNumber_Coin) {
            _UIAddNumber_Coin = transform.FindChild("Camera_UI/Anchor_TopRight/Panel/Panel_Curency/Panel_Coin/AddNum_Coin").gameObject;
        }
        if (!_UIAddNumber_Diamond) {
            _UIAddNumber_Diamond = transform.FindChild("Camera_UI/Anchor_TopRight/Panel/Panel_Curency/Panel_Diamond/AddNum_Diamond").gameObject;
        }
        _UIAddNumber_Coin.SetActive(false);
        _UIAddNumber_Chick.SetActive(false);
        _UIAddNumber_Diamond.SetActive(false);

        red_Alerting.SetActive(false);

        FailedPanel.SetActive(false);

        if (transform.FindChild("Camera_UI/Anchor_TopLeft/Label_LevelName")) {
            levelNameLabel = transform.FindChild("Camera_UI/Anchor_TopLeft/Label_LevelName").GetComponent<UILabel>();
        }
        

        // The whole UI is parented to the perspective camera and placed at its origin with no
        // rotation, so it follows that camera.
        Camera_Perspective = GameObject.Find("Camera_M/Camera_Perspective").gameObject;
        transform.parent = Camera_Perspective.transform;
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;

        progressNum = 0;

        VFX_HourGlass = transform.FindChild("Camera_UI/Anchor_Center/Panel_VFX/VisualEffect_HourGlass").gameObject;
        VFX_HourGlass.SetActive(false);

        Panel_NotEnoughLife = transform.FindChild("Camera_UI/Anchor_Center/Panel_NotEnoughLife").gameObject;
        Panel_NotEnoughLife.SetActive(false);

        // Level time restarts at 0 each time a level scene loads; _CountTime adds to it.
        Level_Singleton._usedTimeInLevel = 0;

        camera = (NewCamera_Switch)FindObjectOfType(typeof(NewCamera_Switch));

        if (FindObjectOfType(typeof(GamePlayStatusRecord))) {
            statusRecord = (GamePlayStatusRecord)FindObjectOfType(typeof(GamePlayStatusRecord));
        }        

        // Exactly one of the three level-type flags ends up true. A Cannon_Main in the scene wins
        // over an OilBucket_Main, and the reference to the type that was not found is cleared so
        // no stale object from an earlier scene stays in the static data.
        if (FindObjectOfType(typeof(Cannon_Main))) {
            GamePlaySingletonData.b_paukourLevel = false;

            GamePlaySingletonData.b_cannonLevel = true;
            GamePlaySingletonData.cannonmain = (Cannon_Main)FindObjectOfType(typeof(Cannon_Main));
            GamePlaySingletonData.oilbucketmain = null;

            GamePlaySingletonData.b_normalLevel = false;
        }
        else if (FindObjectOfType(typeof(OilBucket_Main))) {
            GamePlaySingletonData.b_paukourLevel = true;
            GamePlaySingletonData.oilbucketmain = (OilBucket_Main)FindObjectOfType(typeof(OilBucket_Main));
            GamePlaySingletonData.cannonmain = null;
            GamePlaySingletonData.b_cannonLevel = false;

            GamePlaySingletonData.b_normalLevel = false;
        }
        else {
            GamePlaySingletonData.b_paukourLevel = false;

            GamePlaySingletonData.b_cannonLevel = false;
            GamePlaySingletonData.b_normalLevel = true;
            GamePlaySingletonData.cannonmain = null;
            GamePlaySingletonData.oilbucketmain = null;
        }

        UIRoot uiRoot = transform.GetComponent<UIRoot>();
        Camera ngui_camera = transform.GetComponentInChildren<Camera>();
        // The iPhone build gets a smaller NGUI reference height (720 against 820) and a narrower
        // field of view (20 against 25). The view angle is applied to both the UI camera and the
        // game camera so the two stay matched.
        if (Data_Singleton.b_runPlatform_iphone) {            
            uiRoot.manualHeight = 720;
            ngui_camera.fieldOfView = 20f;
            camera.GetComponent<Camera>().fieldOfView = 20f;
        }
        else {            
            uiRoot.manualHeight = 820;
            ngui_camera.fieldOfView = 25f;
            camera.GetComponent<Camera>().fieldOfView = 25f;
        }        

        // Saved data loads only after the scene flags above are set.
        Data_Singleton.LoadAllOfSingletonData();
	}

	/// <summary>
	/// Runs after every Awake, so everyplayctrl and levelNameLabel are already resolved when they
	/// are used here.
	/// </summary>
	void Start() {
        if (everyplayctrl) {
            everyplayctrl.StartRecording();
        }        

        if (levelNameLabel) {
            // Example: mode 2, index 7, secondary 1 gives "Level_2_7", then "_1" is appended below
            // to make "Level_2_7_1". A secondary index of 0 adds no suffix.
            levelNameLabel.text = "Level_" + Level_Singleton._levelMode.ToString() + "_" + Level_Singleton._currentLevelIndex.ToString();
        }
        if (levelNameLabel && Level_Singleton._currentLevelSecondaryIndex > 0) {
            levelNameLabel.text += "_" + Level_Singleton._currentLevelSecondaryIndex.ToString();
        }

        GamePlaySingletonData.RefreshLanguageUILabel(transform);

        if (!CameraSwitchButton) {
            CameraSwitchButton = transform.FindChild("Camera_UI/Anchor_TopRight/Panel/Button_SwitchCamera").gameObject;
        }
        // Switching the camera is offered only in normal levels; cannon and oil-bucket levels hide
        // the button.
        if (GamePlaySingletonData.b_normalLevel) {
            CameraSwitchButton.SetActive(true);
        }
        else {
            CameraSwitchButton.SetActive(false);
        }
	}

    public void StartCountTime() {
        // A count already running stops first, or the level time would rise twice a second.
        StopCountTime();
        countTimeRoutine = StartCoroutine(_CountTime());
    }
    /// <summary>
    /// The coroutine is stopped only while _b_whetherCountTime is set. When the flag is clear, the
    /// loop in _CountTime ends by itself: it finishes its current one-second wait and increment,
    /// then fails the check.
    /// </summary>
    public void StopCountTime() {
        if (GamePlaySingletonData._b_whetherCountTime) {
            if (countTimeRoutine != null) {
                StopCoroutine(countTimeRoutine);
                countTimeRoutine = null;
            }
        }
    }
    /// <summary>
    /// Adds one second to the level time after each full second of scaled time. While
    /// Time.timeScale is 0 (pause or revive menu), WaitForSeconds does not advance, so paused time
    /// is not counted.
    /// </summary>
    IEnumerator _CountTime() {
        while (GamePlaySingletonData._b_whetherCountTime) {
            yield return new WaitForSeconds(1f);
            Level_Singleton._usedTimeInLevel += 1;
        }
    }

    /// <summary>
    /// Must be called before _StartToRollingNumber, because Rolling interpolates from initialNum.
    /// </summary>
    public void _GetInitialNum(int tempInitialNum) {
        initialNum = tempInitialNum;
        progressNum = initialNum;
    }
    /// <summary>
    /// Sets the roll target and restarts the roll clock. The next Update begins drawing the counter
    /// from initialNum toward this target.
    /// </summary>
    public void _StartToRollingNumber(int tempTargetNum) {
        targetNum = tempTargetNum;
        rolling = true;
        deltaNum = Time.fixedDeltaTime;
    }

    /// <summary>
    /// Lerp is at 2 × elapsed time and Mathf.Lerp clamps t at 1, so a roll reaches its target after
    /// about half a second and then stays there. Example: from 10 toward 20 with deltaNum 0.25, t
    /// is 0.5 and the label shows 15; the cast to int truncates fractions.
    /// </summary>
    int Rolling(int target) {
        deltaNum += Time.deltaTime;
        return (int)Mathf.Lerp(initialNum, target, 2f * deltaNum);
    }

    /// <summary>
    /// Shows "+delta" above the egg counter, for example "+5" for a delta of 5. Calling it again
    /// while the popup is still playing restarts the animation from its start.
    /// </summary>
    public void _AddNumber_Chick(int delta) {
        if (_UIAddNumber_Chick) {
            _UIAddNumber_Chick.SetActive(true);
            _UIAddNumber_Chick.GetComponent<UILabel>().text = "+" + delta;

            // Every tweener on the object is rewound before it plays, so a popup that is already
            // visible plays again from its first frame.
            UITweener[] tweener = _UIAddNumber_Chick.GetComponents<UITweener>();
            for (int x = 0; x < tweener.Length; x++) {
                tweener[x].ResetToBeginning();
                tweener[x].PlayForward();
            }
        }
    }
    /// <summary>
    /// Same steps as _AddNumber_Chick, on the coin popup.
    /// </summary>
    public void _AddNumber_Coin(int delta) {
        if (_UIAddNumber_Coin) {
            _UIAddNumber_Coin.SetActive(true);
            _UIAddNumber_Coin.GetComponent<UILabel>().text = "+" + delta;

            UITweener[] tweener = _UIAddNumber_Coin.GetComponents<UITweener>();
            for (int x = 0; x < tweener.Length; x++) {
                tweener[x].ResetToBeginning();
                tweener[x].PlayForward();
            }
        }
    }
    /// <summary>
    /// Same steps as _AddNumber_Chick, on the diamond popup.
    /// </summary>
    public void _AddNumber_Diamond(int delta) {
        if (_UIAddNumber_Diamond) {
            _UIAddNumber_Diamond.SetActive(true);
            _UIAddNumber_Diamond.GetComponent<UILabel>().text = "+" + delta;

            UITweener[] tweener = _UIAddNumber_Diamond.GetComponents<UITweener>();
            for (int x = 0; x < tweener.Length; x++) {
                tweener[x].ResetToBeginning();
                tweener[x].PlayForward();
            }
        }
    }

	void Update () { 
        // Example: a tip shown at Time.time 10 sets the timer to 13, so the first frame at or
        // after 13 hides the tip and sets the timer back to 0.
        if (Time.time >= timer_Achv) {
            Panel_AchvTips.SetActive(false);
            timer_Achv = 0f;
        }

        // Once rolling is on, the label is rewritten every frame with the clamped Lerp result.
        if (rolling) {
            progressNum = Rolling(targetNum);
            eggNumLabel.text = progressNum.ToString();
        }
        else if(!rolling) {
            // Keeps the roll clock at its start value between rolls, so the next roll always
            // starts from initialNum.
            deltaNum = Time.fixedDeltaTime;
        }

        // 儀表盤被動物看見        
        if (GamePlaySingletonData.b_Animal_See_Player || GamePlaySingletonData.b_Animal_See_Doll) {
            // The alert shows only while an animal sees the player or the doll, the chick is not
            // dying and the level is not finished. The return skips the hide check below.
            if (!GamePlaySingletonData.b_Chick_Dying && !GamePlaySingletonData.b_LevelFinished) {
                red_Alerting.SetActive(true);
                return;
            }
        }
        // Any frame that reaches this check hides the alert. To get here, either nothing sees the
        // player or doll, or the chick is dying, or the level is finished, and each of these makes
        // the condition true.
        if (!GamePlaySingletonData.b_Animal_See_Player || !GamePlaySingletonData.b_Animal_See_Doll || GamePlaySingletonData.b_Chick_Dying || GamePlaySingletonData.b_LevelFinished) {
            red_Alerting.SetActive(false);
        }
	}

	/// <summary>
	/// Called at the end of _RecordLevelFinished. It hides the HUD anchors and the revive and shop
	/// panels so only the summary is left, and moves TV focus to state 3.
	/// </summary>
	public void _ShowPanel_Summary(){

        camera._Show_Panel_when_Pause();
        if (everyplayctrl){
            everyplayctrl.TakeThumbnail();
        }
            
		// Winning clears the restart counter for this level.
		Level_Singleton._restartInSameLevel = 0;	
		panelSummary.SetActive (true);
		SwitchTVState(3);
		Anchor_ButtomRight.SetActive (false);
		Anchor_TopLeft.SetActive (false);
		Anchor_TopRight.SetActive (false);
		Panel_Revive.SetActive (false);
		Panel_Shop.SetActive (false);
	}

    public void Bttn_ShowEveryplay() {
        if (everyplayctrl) {
            everyplayctrl.ShowSharingPanel();
        }
    }

	/// <summary>
	/// Setting b_BackFromGameToMainMenu first means the flag is already set on every path below
	/// that loads the main menu.
	/// </summary>
	public void _GoToNextLevel(){
        Data_Singleton.b_BackFromGameToMainMenu = true;
        // The one-time "SuperHero" scene loads only when all three modes are unlocked up to
        // maxLevelIndex, every hidden-level slot in all three arrays equals 1, and that
        // achievement has not been granted yet. It is saved before the scene load so it can fire
        // only once.
        if (Data_Singleton.unlockedLvl_Easy >= Level_Singleton.maxLevelIndex && Data_Singleton.unlockedLvl_Hard >= Level_Singleton.maxLevelIndex && Data_Singleton.unlockedLvl_Hell >= Level_Singleton.maxLevelIndex) {
            int easyCount = 0;
            for (int i = 0; i < Data_Singleton.unlockedLvl_EasyHidden.Length; i++) {
                if (Data_Singleton.unlockedLvl_EasyHidden[i] == 1) {
                    easyCount++;
                }
            }
            // An empty hidden array counts as fully unlocked, since a count of 0 equals its length
            // of 0.
            if (easyCount == Data_Singleton.unlockedLvl_EasyHidden.Length) {
                int hardCount = 0;
                for (int k = 0; k < Data_Singleton.unlockedLvl_HardHidden.Length; k++) {
                    if (Data_Singleton.unlockedLvl_HardHidden[k] == 1) {
                        hardCount++;
                    }
                }
                if (hardCount == Data_Singleton.unlockedLvl_HardHidden.Length) {
                    int hellCount = 0;
                    for (int l = 0; l < Data_Singleton.unlockedLvl_HellHidden.Length; l++) {
                        if (Data_Singleton.unlockedLvl_HellHidden[l] == 1) {
                            hellCount++;
                        }
                    }
                    if (hellCount == Data_Singleton.unlockedLvl_HellHidden.Length) {                        
                        if (Singleton_Achievement.Unlock_SuperHero == 0) {
                            Singleton_Achievement.Unlock_SuperHero = 1;
                            Singleton_Achievement.SaveUnlock_SuperHero();
                            Application.LoadLevel("Level_6_1");
                            return;
                        }
                    }
                }
            }
        }
        // After main easy level 5, while the first hidden level has not been played and is still
        // locked (slot 5 / 5 - 1 = 0), the player goes to the main menu instead of level 6.
        if (Level_Singleton._currentLevelIndex == 5 && Level_Singleton._currentLevelSecondaryIndex == 0 && Level_Singleton._levelMode == 1 && Singleton_Achievement.Played_1stHiddenLevel == 0) {
            if (Data_Singleton.unlockedLvl_EasyHidden[Level_Singleton._currentLevelIndex / 5 - 1] == 0) {
                Application.LoadLevel("Level_Main");
                return;
            }
        }
        else if (Level_Singleton._currentLevelIndex == 2 && Level_Singleton._levelMode == 1) {
            // After easy level 2, the player is sent to the main menu until both the rewards-level
            // and hero-upgrade guides are done.
            if (Singleton_Achievement.GuidToRewardsLevel == 0 || Singleton_Achievement.GuidToHeroUpgrade == 0) {
                Application.LoadLevel("Level_Main");
                return;
            }
        }
        string level = "Level_";
		// Only a main level (secondary 0) moves the index forward. Example: mode 2, index 3,
		// secondary 0, max 20 becomes index 4 and loads "Level_2_4". The name never carries a
		// secondary suffix, and an index at or above max loads "Level_Main".
		if (Level_Singleton._currentLevelIndex < Level_Singleton.maxLevelIndex) {
			if (Level_Singleton._currentLevelSecondaryIndex == 0) {
				Level_Singleton._currentLevelIndex += 1;
			}
			
			level +=Level_Singleton._levelMode.ToString() + "_" + Level_Singleton._currentLevelIndex.ToString();
		} else if (Level_Singleton._currentLevelIndex >= Level_Singleton.maxLevelIndex) {
			level = "Level_Main";
		}

		Application.LoadLevel (level);
	}

	public void _SwitchCamera (){
		camera.ZoomInOrOut ();
	}

	/// <summary>
	/// Pausing hides the HUD, shows the menu and freezes time, which also stops _CountTime;
	/// _ButtonClick_Resume undoes each of these steps.
	/// </summary>
	public void _ButtonClick_Pause(){
        if (everyplayctrl) {
            everyplayctrl.PauseRecording();
        }
        _Panel_Menu.SetActive (true);
		Anchor_ButtomRight.SetActive (false);
		Anchor_TopLeft.SetActive (false);
		Anchor_TopRight.SetActive (false);
		Panel_Revive.SetActive (false);
		Panel_Shop.SetActive (false);

        // The menu was inactive until now, so its labels are set to the current language before
        // they are shown.
        GamePlaySingletonData.RefreshLanguageUILabel(_Panel_Menu.transform);

        camera._Show_Panel_when_Pause();

        // A time scale of 0 stops scaled time, and with it physics, tweens using scaled time, and
        // WaitForSeconds.
        Time.timeScale = 0;
    }

	/// <summary>
	/// Also hides the summary, so resuming always returns to plain play view with time running at
	/// normal speed.
	/// </summary>
	public void _ButtonClick_Resume(){        
        if (everyplayctrl) {
            everyplayctrl.ResumeRecording();
        }
        _Panel_Menu.SetActive (false);
		Anchor_ButtomRight.SetActive (true);
		Anchor_TopLeft.SetActive (true);
		Anchor_TopRight.SetActive (true);
		Panel_Revive.SetActive (false);
		Panel_Shop.SetActive (false);
		panelSummary.SetActive (false);

        camera._Hide_Panel_when_Pause();

        Time.timeScale = 1;
    }

	/// <summary>
	/// Reloads the current scene. In the free version with the life system on, a normal level costs
	/// lives first, and without enough lives the scene is not reloaded.
	/// </summary>
	public void _ButtonClick_Restart(){
        if (everyplayctrl) {
            everyplayctrl.StopRecording();
        }        
        // Time.timeScale persists across scene loads, so it is set back to 1 here; otherwise a
        // restart from the pause menu would load a frozen level.
        Time.timeScale = 1;
        if (GamePlaySingletonData.b_FreeVersion) {
            if (Singleton_GameCurrency.UseLifeSystem) {
                if (GamePlaySingletonData.b_normalLevel) {
                    // Example: 5 lives, a cost of 1 and a maximum of 5. Because the count is at
                    // the maximum, the timestamp is written, then 4 lives are stored and the scene
                    // reloads.
                    if (Singleton_GameCurrency.crrtLife >= Singleton_GameCurrency.lifeCostOnNormalLvl) {
                        // 當目前life == maxlife時，回復時間的開始起點需要重新定義初始時間
                        if (Singleton_GameCurrency.crrtLife >= Singleton_GameCurrency.maxLife) {
                            Singleton_GameCurrency.systemTime_DeadTimeValue = System.DateTime.Now.ToString();
                            Singleton_GameCurrency.Rcd_systemTime_DeadTimeValue();
                        }

                        Singleton_GameCurrency.crrtLife -= Singleton_GameCurrency.lifeCostOnNormalLvl;
                        Singleton_GameCurrency.Rcd_CrrtLife();
                    }
                    else {
                        // With too few lives the panel opens and the method returns, so no life is
                        // spent and no reload happens.
                        Panel_NotEnoughLife.SetActive(true);
                        return;
                    }
                }
            }
        }        

        // A restart of the same normal scene counts as another death there; that count raises the
        // revive price in _ButtonClick_ReviveWithDiamond. Outside normal levels, the last-level
        // marker is set to -1 instead.
        if (Level_Singleton._lastLevelIndex == Application.loadedLevel && GamePlaySingletonData.b_normalLevel) {
            Level_Singleton._deathsInSameLevel += 1;
        }
        else if (!GamePlaySingletonData.b_normalLevel) {
            Level_Singleton._lastLevelIndex = -1;
        }               
        
        // Reloads by build index, so the same scene starts again from its Awake.
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Leaves the level for the main menu, first restoring the hero-level info held by
    /// CharacterSpawn when one exists.
    /// </summary>
    public void _ButtonClick_Menu() {        
        if (FindObjectOfType(typeof(CharacterSpawn))) {
            CharacterSpawn spawn = (CharacterSpawn)FindObjectOfType(typeof(CharacterSpawn));
            // The scene search runs twice here (once to test, once to fetch), but both calls
            // return the same object.
            spawn.RecoverFreeHeroLevelInfo();
        }

        if (everyplayctrl) {
            everyplayctrl.StopRecording();
        }        

        if (gamemanager) {
            gamemanager.GoogleAnalyticsTracking_LeaveInLvl();
        }        
        Time.timeScale = 1;
        Data_Singleton.b_BackFromGameToMainMenu = true;
        Application.LoadLevel("Level_Main");
    }

    /// <summary>
    /// Freezes the game behind the revive offer. The revive menu's ignore flag is cleared here and
    /// set again by the decline and watch-ad handlers.
    /// </summary>
    public void _ShowReviveMenu() {
        if (everyplayctrl) {
            everyplayctrl.PauseRecording();
        }        

        UI_ReviveMenu reviveMenu = (UI_ReviveMenu)FindObjectOfType(typeof(UI_ReviveMenu));
        if (reviveMenu) {
            reviveMenu.ignore = false;
        }
        // Freezing here stops _CountTime too, so the time spent on the revive offer is not added
        // to the level time.
        Time.timeScale = 0;
        Panel_Revive.SetActive(true);
        SwitchTVState(5);
    }

    /// <summary>
    /// Declining closes the offer; during play it also ends the recording and confirms the main
    /// character's death.
    /// </summary>
    public void _ButtonClick_DontWantRevive() {
        UI_ReviveMenu reviveMenu = (UI_ReviveMenu)FindObjectOfType(typeof(UI_ReviveMenu));
        if (reviveMenu) {
            reviveMenu.ignore = true;
        }        

        Panel_Revive.SetActive(false);

        // After the level is finished, declining only closes the panel and the player is not
        // killed: time, stopped by the revive menu, runs again.
        if (GamePlaySingletonData.b_LevelFinished) {
            Time.timeScale = 1;
            return;
        }

        if (everyplayctrl){
            everyplayctrl.StopRecording();
        }            
        // Passes the death on to the main player's status object; time is not set back to 1 on
        // this path.
        GamePlaySingletonData.MainPlayerSystem.characterstatus.ConfirmMainJI_Die();

        if (gamemanager) {
            gamemanager.GoogleAnalyticsTracking_DeadInLvl();
        }
    }

    /// <summary>
    /// Pays for a revive with diamonds. Normal levels use the fixed price diamondsForRevive; other
    /// levels charge more for each death counted in the same level.
    /// </summary>
    public void _ButtonClick_ReviveWithDiamond() {
        int reviveCost = Singleton_GameCurrency.diamondsForRevive;
        if (!GamePlaySingletonData.b_normalLevel) {
            // Example: 2 earlier deaths give 2 × 3 = 6. With a cap of 5 the price becomes 5. A cap
            // of 0 means no cap is applied.
            reviveCost = 2 * (Level_Singleton._deathsInSameLevel + 1);
            if (reviveCost >= GamePlaySingletonData.MaxDiamondCost_ReviveInInfinitLvl && GamePlaySingletonData.MaxDiamondCost_ReviveInInfinitLvl != 0) {
                reviveCost = GamePlaySingletonData.MaxDiamondCost_ReviveInInfinitLvl;
            }
        }
        // When the player can pay, the balance is lowered and saved before the game continues.
        if (Singleton_GameCurrency.crrtDiamond >= reviveCost) {
            Singleton_GameCurrency.crrtDiamond -= reviveCost;
            Singleton_GameCurrency.Rcd_CrrtDiamond();

            _Revived_ParparingContinueGame();

            if (everyplayctrl) {
                everyplayctrl.ResumeRecording();
            }                
            if (gamemanager) {
                gamemanager.GoogleAnalyticsTracking_ReviveInLvl();
            }            
        }
        else {
            if (everyplayctrl) {
                everyplayctrl.StopRecording();
            }                
            if (gamemanager) {
                gamemanager.GoogleAnalyticsTracking_DeadInLvl();
            }                
            print("Not Enough Diamond");

            // Without enough diamonds, the offer is swapped for the shop. Time stays frozen, as
            // the revive menu set it.
            Panel_Revive.SetActive(false);
            Panel_Shop.SetActive(true);
        }

    }

    public void ButtonClick_OpenShop() {
        Panel_Shop.SetActive(true);
    }
    public void ButtonClick_CloseShop() {
        Panel_Shop.SetActive(false);
    }

    /// <summary>
    /// Plays a rewarded ad to earn a revive. Data_Singleton.AdVideoIndex holds the last provider
    /// used (0 Google, 2 iOS native, 4 Chartboost, 3 Vungle); -1 lets any provider be chosen.
    /// </summary>
    public void _ButtonClick_ReviveWithWatchAD() {
        UI_ReviveMenu reviveMenu = (UI_ReviveMenu)FindObjectOfType(typeof(UI_ReviveMenu));

        // Ad providers are tried in a fixed order: Google, then iOS native, Chartboost, Vungle.
        // When a Google control is in the scene it is always the one used. One skipped as used
        // last is used again when no other is there.
        if (FindObjectOfType(typeof(GoogleAds_Control))) {            
            // Each branch does the same steps: set the revive menu's ignore flag, pause the
            // recording, store the provider index, then start the ad.
            if (reviveMenu) {
                reviveMenu.ignore = true;
            }

            if (everyplayctrl) {
                everyplayctrl.PauseRecording();
            }

            // For Test Result When U 'Back' During Playing AD=========================
            Data_Singleton.AdVideoIndex = 0;
            // =======================================================================

            GoogleAds_Control googleads = (GoogleAds_Control)FindObjectOfType(typeof(GoogleAds_Control));
            // The branch ends here; the revive itself depends on code in the ad controller.
            googleads.ShowAds();
        }
        else if (FindObjectOfType(typeof(IOSNative_Control)) && Data_Singleton.AdVideoIndex != 2) {
            if (reviveMenu) {
                reviveMenu.ignore = true;
            }

            if (everyplayctrl) {
                everyplayctrl.PauseRecording();
            }

            // For Test Result When U 'Back' During Playing AD=========================
            Data_Singleton.AdVideoIndex = 2;
            // =======================================================================

            IOSNative_Control iosads = (IOSNative_Control)FindObjectOfType(typeof(IOSNative_Control));
            // Example: with the last index 0 and no Google control, the iOS branch runs if an
            // IOSNative_Control exists, because Chartboost also skips index 0.
            iosads.IOS_ShowAds();
        }
        else if (FindObjectOfType(typeof(Chartboost_Control)) && Data_Singleton.AdVideoIndex != 4 && Data_Singleton.AdVideoIndex != 0) {
            if (reviveMenu) {
                reviveMenu.ignore = true;
            }

            if (everyplayctrl) {
                everyplayctrl.PauseRecording();
            }

            // For Test Result When U 'Back' During Playing AD=========================
            Data_Singleton.AdVideoIndex = 4;
            // =======================================================================

            Chartboost_Control chartboost = (Chartboost_Control)FindObjectOfType(typeof(Chartboost_Control));
            // Chartboost is skipped when the last provider was Chartboost or Google (index 4 or
            // 0).
            chartboost.ShowRewardedVideo(true);
        }
        else if (FindObjectOfType(typeof(Vungle_Control)) && Data_Singleton.AdVideoIndex != 3 && Data_Singleton.AdVideoIndex != 4) {
            if (reviveMenu) {
                reviveMenu.ignore = true;
            }

            if (everyplayctrl) {
                everyplayctrl.PauseRecording();
            }

            // For Test Result When U 'Back' During Playing AD=========================
            Data_Singleton.AdVideoIndex = 3;
            // =======================================================================
            Vungle_Control vungle = (Vungle_Control)FindObjectOfType(typeof(Vungle_Control));
            // Vungle is skipped when the last provider was Vungle or Chartboost (index 3 or 4).
            // Example: last index 2 with only iOS and Vungle present picks Vungle.
            vungle.PlayAds(true);
        }        
        else if (Data_Singleton.AdVideoIndex != -1) {
            // When every provider present is blocked, the index resets to -1 and the method runs
            // once more. With -1 no branch is blocked, so the retry picks any provider present; if
            // none exists, the -1 check stops further retries.
            Data_Singleton.AdVideoIndex = -1;
            _ButtonClick_ReviveWithWatchAD();
        }
    }

    public void _ButtonClick_BuyDiamond() {
       
    }
    /// <summary>
    /// Shared end step for any revive: it closes the offer and the shop, restores time, revives the
    /// character and puts TV focus back on the game (state 0).
    /// </summary>
    public void _Revived_ParparingContinueGame() {              
        if (everyplayctrl) {
            everyplayctrl.ResumeRecording();
        }        

        Panel_Revive.SetActive(false);        
        Time.timeScale = 1;

        // Time is already back to 1 when the character revives, so anything it starts runs at
        // normal speed.
        GamePlaySingletonData.MainPlayerSystem.characterstatus._ReviveContinueGame();
        SwitchTVState(0);
        Panel_Shop.SetActive(false);
    }

    /// <summary>
    /// After a confirmed death, time runs again so the death mask can play, and the HUD anchors and
    /// revive panel are hidden.
    /// </summary>
    public void _ShowMaskAfterDie() {
        Time.timeScale = 1;
        camera._Show_Panel_when_Pause();

        Anchor_ButtomRight.SetActive(false);
        Anchor_TopLeft.SetActive(false);
        Anchor_TopRight.SetActive(false);
        Panel_Revive.SetActive(false);

        // The help mask is shown only when a UI_Help instance exists in the scene.
        if (UI_Help.instance) {
            UI_Help.instance.ShowMaskWhenDie();
        }
    }

    /// <summary>
    /// Shows the failed panel over a paused camera view and ends the recording; TV focus moves to
    /// state 2.
    /// </summary>
    public void GameFailed() {
        camera._Show_Panel_when_Pause();
        if (everyplayctrl){
            everyplayctrl.StopRecording();
        }            
        FailedPanel.SetActive(true);
        SwitchTVState(2);
    }

	/// <summary>
	/// Does nothing unless cheats are allowed in GamePlaySingletonData; otherwise it records a win
	/// the same way as reaching the exit.
	/// </summary>
	public void CheatBttn_FinishLevel(){
        if (!GamePlaySingletonData.b_AllowCheatButton) {
            return;
        }
        _RecordLevelFinished();
    }

    // The level won, by the cheat or by the hero through the exit (CharacterSystem.FinishLevel):
    // its records are saved and the summary shows.
    internal void _RecordLevelFinished(){
        // Set first: it makes Update hide the red alert and makes _ButtonClick_DontWantRevive only
        // close the panel.
        GamePlaySingletonData.b_LevelFinished = true;

		// Modes 4 and 5 have no per-level achievement slots, so only modes 1 to 3 mark the
		// hero-beat, no-item and no-chick records for _levelAllIndex.
		if (Level_Singleton._levelMode != 4 && Level_Singleton._levelMode != 5) {
            AchievementManager.Detect_HeroBeatUpLvL(GamePlaySingletonData.MainPlayer.name, Level_Singleton._levelAllIndex);

            // Each record is written and saved only when it changes from 0 to 1, so a replay saves
            // nothing again.
            if (Singleton_Achievement.NoItemUse_BeatUp[Level_Singleton._levelAllIndex] == 0) {
                Singleton_Achievement.NoItemUse_BeatUp[Level_Singleton._levelAllIndex] = 1;
                Singleton_Achievement.SaveNoItemUse_BeatUp_(Level_Singleton._levelAllIndex);
            }
            if (Singleton_Achievement.NoChick_NoCoin[Level_Singleton._levelAllIndex] == 0) {
                Singleton_Achievement.NoChick_NoCoin[Level_Singleton._levelAllIndex] = 1;
                Singleton_Achievement.SaveNoChick_NoCoin_(Level_Singleton._levelAllIndex);
            }
        }

		if (Level_Singleton._levelMode == 1)
		{
			// Main levels store stars at index - 1 (level 10 uses slot 9). Each star is written
			// and saved only the first time it is set.
			if(Level_Singleton._currentLevelSecondaryIndex == 0){
				if(Data_Singleton.Star_a_Lvls_Easy[(Level_Singleton._currentLevelIndex - 1)] == 0){
					Data_Singleton.Star_a_Lvls_Easy[(Level_Singleton._currentLevelIndex - 1)] = 1;
                    Data_Singleton.SaveStar_a_Lvls_Easy_((Level_Singleton._currentLevelIndex - 1));
				}
				if(Data_Singleton.Star_b_Lvls_Easy[(Level_Singleton._currentLevelIndex - 1)] == 0){
					Data_Singleton.Star_b_Lvls_Easy[(Level_Singleton._currentLevelIndex - 1)] = 1;
                    Data_Singleton.SaveStar_b_Lvls_Easy_((Level_Singleton._currentLevelIndex - 1));
				}
				if(Data_Singleton.Star_c_Lvls_Easy[(Level_Singleton._currentLevelIndex - 1)] == 0){
					Data_Singleton.Star_c_Lvls_Easy[(Level_Singleton._currentLevelIndex - 1)] = 1;
                    Data_Singleton.SaveStar_c_Lvls_Easy_((Level_Singleton._currentLevelIndex - 1));
				}
			}
			else if(Level_Singleton._currentLevelSecondaryIndex == 1){
				// Hidden levels store stars in slot index / 5 - 1 (level 10 uses slot 1). All
				// three stars are set and saved on every win.
				Data_Singleton.Star_a_Lvls_Easy_Hidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                Data_Singleton.SaveStar_a_Lvls_Easy_Hidden_((Level_Singleton._currentLevelIndex / 5) - 1);
				Data_Singleton.Star_b_Lvls_Easy_Hidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                Data_Singleton.SaveStar_b_Lvls_Easy_Hidden_((Level_Singleton._currentLevelIndex / 5) - 1);
				Data_Singleton.Star_c_Lvls_Easy_Hidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                Data_Singleton.SaveStar_c_Lvls_Easy_Hidden_((Level_Singleton._currentLevelIndex / 5) - 1);
			}
		}
		else if (Level_Singleton._levelMode == 2)
		{
			if(Level_Singleton._currentLevelSecondaryIndex == 0){
				if(Data_Singleton.Star_a_Lvls_Hard[(Level_Singleton._currentLevelIndex - 1)] == 0){
					Data_Singleton.Star_a_Lvls_Hard[(Level_Singleton._currentLevelIndex - 1)] = 1;
                    Data_Singleton.SaveStar_a_Lvls_Hard_((Level_Singleton._currentLevelIndex - 1));
				}
				if(Data_Singleton.Star_b_Lvls_Hard[(Level_Singleton._currentLevelIndex - 1)] == 0){
					Data_Singleton.Star_b_Lvls_Hard[(Level_Singleton._currentLevelIndex - 1)] = 1;
                    Data_Singleton.SaveStar_b_Lvls_Hard_((Level_Singleton._currentLevelIndex - 1));
				}
				if(Data_Singleton.Star_c_Lvls_Hard[(Level_Singleton._currentLevelIndex - 1)] == 0){
					Data_Singleton.Star_c_Lvls_Hard[(Level_Singleton._currentLevelIndex - 1)] = 1;
                    Data_Singleton.SaveStar_c_Lvls_Hard_((Level_Singleton._currentLevelIndex - 1));
				}
			}
			else if(Level_Singleton._currentLevelSecondaryIndex == 1){
				Data_Singleton.Star_a_Lvls_Hard_Hidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                Data_Singleton.SaveStar_a_Lvls_Hard_Hidden_((Level_Singleton._currentLevelIndex / 5) - 1);
				Data_Singleton.Star_b_Lvls_Hard_Hidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                Data_Singleton.SaveStar_b_Lvls_Hard_Hidden_((Level_Singleton._currentLevelIndex / 5) - 1);
				Data_Singleton.Star_c_Lvls_Hard_Hidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                Data_Singleton.SaveStar_c_Lvls_Hard_Hidden_((Level_Singleton._currentLevelIndex / 5) - 1);
			}
		}
		else if (Level_Singleton._levelMode == 3)
		{
			if(Level_Singleton._currentLevelSecondaryIndex == 0){
				if(Data_Singleton.Star_a_Lvls_Hell[(Level_Singleton._currentLevelIndex - 1)] == 0){
					Data_Singleton.Star_a_Lvls_Hell[(Level_Singleton._currentLevelIndex - 1)] = 1;
                    Data_Singleton.SaveStar_a_Lvls_Hell_((Level_Singleton._currentLevelIndex - 1));
				}
				if(Data_Singleton.Star_b_Lvls_Hell[(Level_Singleton._currentLevelIndex - 1)] == 0){
					Data_Singleton.Star_b_Lvls_Hell[(Level_Singleton._currentLevelIndex - 1)] = 1;
                    Data_Singleton.SaveStar_b_Lvls_Hell_((Level_Singleton._currentLevelIndex - 1));
				}
				if(Data_Singleton.Star_c_Lvls_Hell[(Level_Singleton._currentLevelIndex - 1)] == 0){
					Data_Singleton.Star_c_Lvls_Hell[(Level_Singleton._currentLevelIndex - 1)] = 1;
                    Data_Singleton.SaveStar_c_Lvls_Hell_((Level_Singleton._currentLevelIndex - 1));
				}
			}
			else if(Level_Singleton._currentLevelSecondaryIndex == 1){
				Data_Singleton.Star_a_Lvls_Hell_Hidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                Data_Singleton.SaveStar_a_Lvls_Hell_Hidden_((Level_Singleton._currentLevelIndex / 5) - 1);              
				Data_Singleton.Star_b_Lvls_Hell_Hidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                Data_Singleton.SaveStar_b_Lvls_Hell_Hidden_((Level_Singleton._currentLevelIndex / 5) - 1);
				Data_Singleton.Star_c_Lvls_Hell_Hidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                Data_Singleton.SaveStar_c_Lvls_Hell_Hidden_((Level_Singleton._currentLevelIndex / 5) - 1);
			}
		}

        // Copies the dumb-chick count of this level into the saved value.
        Level_Singleton._savedDumbChickInLevel = Level_Singleton._dumbChickInCurrentLevel;

        // Unlocks progress for the mode. On a main level the unlocked index only rises, never
        // falls; on a hidden level the slot index / 5 - 1 is marked. The mode's achievement checks
        // run afterward.
        if (Level_Singleton._levelMode == 3) {                
            if(Level_Singleton._currentLevelSecondaryIndex == 0){
                if(Data_Singleton.unlockedLvl_Hell < Level_Singleton._currentLevelIndex){
                    Data_Singleton.unlockedLvl_Hell = Level_Singleton._currentLevelIndex;
                }
                Data_Singleton.SaveUnlockedLvlHell();
            }
            else {
                if(Data_Singleton.unlockedLvl_HellHidden[(Level_Singleton._currentLevelIndex / 5) - 1] == 0){
                    Data_Singleton.unlockedLvl_HellHidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                    Data_Singleton.SaveunlockedLvl_HellHidden_((Level_Singleton._currentLevelIndex / 5) - 1);
                }
            }

            AchievementManager.Detect_Achv_2();
            AchievementManager.Detect_Achv_5();
            AchievementManager.Detect_Achv_46();
            AchievementManager.Detect_Achv_37();
        }
        else if (Level_Singleton._levelMode == 2) {
            if(Level_Singleton._currentLevelSecondaryIndex == 0){
                if(Data_Singleton.unlockedLvl_Hard < Level_Singleton._currentLevelIndex){
                    Data_Singleton.unlockedLvl_Hard = Level_Singleton._currentLevelIndex;
                }
                // Beating hard up to maxLevelIndex sets the unlocked mode to 2 and opens hell at
                // level 0 when it was still -1 (locked).
                if(Data_Singleton.unlockedLvl_Hard == Level_Singleton.maxLevelIndex){
                    Data_Singleton.unlockLevelMode = 2;
                    Data_Singleton.SaveUnlockLevelMode();
                    if(Data_Singleton.unlockedLvl_Hell == -1){
                        Data_Singleton.unlockedLvl_Hell = 0;
                        Data_Singleton.SaveUnlockedLvlHell();
                    }
                }
                Data_Singleton.SaveUnlockedLvlHard();
            }
            else {
                if(Data_Singleton.unlockedLvl_HardHidden[(Level_Singleton._currentLevelIndex / 5) - 1] == 0){
                    Data_Singleton.unlockedLvl_HardHidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                    Data_Singleton.SaveunlockedLvl_HardHidden_((Level_Singleton._currentLevelIndex / 5) - 1);
                }                
            }
            AchievementManager.Detect_Achv_1();
            AchievementManager.Detect_Achv_4();
            AchievementManager.Detect_Achv_36();
        }
        else if (Level_Singleton._levelMode == 1) {
            if(Level_Singleton._currentLevelSecondaryIndex == 0){
                if(Data_Singleton.unlockedLvl_Easy < Level_Singleton._currentLevelIndex){
                    Data_Singleton.unlockedLvl_Easy = Level_Singleton._currentLevelIndex;
                }
                // Beating easy up to maxLevelIndex sets the unlocked mode to 1 and opens hard at
                // level 0 when it was still -1.
                if(Data_Singleton.unlockedLvl_Easy == Level_Singleton.maxLevelIndex){
                    Data_Singleton.unlockLevelMode = 1;
                    Data_Singleton.SaveUnlockLevelMode();
                    if(Data_Singleton.unlockedLvl_Hard == -1){
                        Data_Singleton.unlockedLvl_Hard = 0;
                        Data_Singleton.SaveUnlockedLvlHard();
                    }
                }
                Data_Singleton.SaveUnlockedLvlEasy();
            }
            else {
                if(Data_Singleton.unlockedLvl_EasyHidden[(Level_Singleton._currentLevelIndex / 5) - 1] == 0){
                    Data_Singleton.unlockedLvl_EasyHidden[(Level_Singleton._currentLevelIndex / 5) - 1] = 1;
                    Data_Singleton.SaveunlockedLvl_EasyHidden_((Level_Singleton._currentLevelIndex / 5) - 1);
                }                
            }

            AchievementManager.Detect_Achv_0();
            AchievementManager.Detect_Achv_3();
            AchievementManager.Detect_Achv_35();
        }
        else if (Level_Singleton._levelMode == 4) {
            // Modes 4 and 5 each report one fixed achievement (39 and 38) instead of tracking
            // level progress.
            AchievementManager.Detect_Achv_NoTracking(39, true);
        }
        else if (Level_Singleton._levelMode == 5) {
            AchievementManager.Detect_Achv_NoTracking(38, true);
        }

        if (everyplayctrl){
            everyplayctrl.StopRecording();
        }            
        // The recording is stopped before the summary opens, so the thumbnail taken in
        // _ShowPanel_Summary belongs to an ended recording.
        _ShowPanel_Summary();
	}

    public void Show_VFX_HourGlass() {
        VFX_HourGlass.SetActive(true);
    }

    public void Hide_VFX_HourGlass() {
        VFX_HourGlass.SetActive(false);
    }

    /// <summary>
    /// Fills in and shows the achievement tip; Update hides it again 3 seconds later by Time.time.
    /// </summary>
    public void Show_AchvTips(string name, string title) {
        Panel_AchvTips.SetActive(true);
        UILabel label_Title = Panel_AchvTips.transform.FindChild("Label_Tips").GetComponent<UILabel>();
        label_Title.text = title;
        UILabel label_Name = Panel_AchvTips.transform.FindChild("Label_Name").GetComponent<UILabel>();
        label_Name.text = name.ToString();

        // Only children that have a UITweener are restarted, so a tip shown again while visible
        // plays its animation from the beginning.
        if (Panel_AchvTips.GetComponentInChildren<UITweener>()) {
            UITweener[] tweeners = Panel_AchvTips.GetComponentsInChildren<UITweener>();
            for (int i = 0; i < tweeners.Length; i++) {
                tweeners[i].ResetToBeginning();
                tweeners[i].Play();
            }
        }
        // Time.time follows scaled time, so while the game is paused the 3-second wait does not
        // advance.
        timer_Achv = Time.time + 3f;
    }

    // A TV build moves its menu focus to the menu that opens (TVControl_GameMenu states: 0 in the
    // game, 2 failed, 3 level clear, 5 revive).
    void SwitchTVState(int state) {
        TVControl_GameMenu tvcontrol = (TVControl_GameMenu)FindObjectOfType(typeof(TVControl_GameMenu));
        if (tvcontrol) {
            tvcontrol.SwitchUIState(state);
        }
    }

    /// <summary>
    /// Opens the custom share only when a FacebookSocial_Control is in the scene; otherwise the
    /// button does nothing.
    /// </summary>
    public void BttnClick_FacebookShare(){
        if (FindObjectOfType(typeof(FacebookSocial_Control))){
            FacebookSocial_Control facebookcontrol = (FacebookSocial_Control)FindObjectOfType(typeof(FacebookSocial_Control));
            facebookcontrol.Facebook_ShareCustom();
        }
    }
}
