/*
 * Runs the level-select scene's UI. On load it reads saved progress, hides every panel, shows the
 * map again and opens the difficulty tab for the mode last played. Level buttons store a mode, an
 * index and a secondary index in Data_Singleton and open a level-info panel. ConfirmLoadLevel then
 * charges life or diamonds in the free version and loads a scene whose name is built from those
 * three values. Many handlers return early while Singleton_Achievement.b_showingHelpPanel is set,
 * and LoadLevel raises that flag when it opens the buy-item guide. Unity runs Awake before
 * OnEnable and Start, so the data loaded in Awake is what both of them read.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

/// <summary>
/// Must sit on the same GameObject as the NGUI UIRoot, because Awake fetches that component with
/// GetComponent and sets its manual height.
/// </summary>
public class UI_MainLevel : MonoBehaviour
{
    /// <summary>
    /// Show the currently selected hero. BttnClick_RefreshHeroIcon fills them from the GameManager
    /// character list.
    /// </summary>
    public UISprite HeroIcon;
    public UILabel HeroName;

    /// <summary>
    /// The main map and the two bottom anchors. ResetAllBttns hides them, then Start turns them
    /// back on and refreshes their language labels.
    /// </summary>
    public GameObject Menu_Map;
    public GameObject Anchor_ButtomRight;
    public GameObject Anchor_ButtomLeft;

    public GameObject IOSSocial_Background;
    public GameObject Achievement_Panel;

    /// <summary>
    /// Full-screen cover shown just before this class calls Application.LoadLevel. Start and
    /// ResetAllBttns hide it again when the scene opens.
    /// </summary>
    public GameObject LoadingBackground;
    /// <summary>
    /// Start activates only one of these two logos, chosen by Data_Singleton.b_Logo_DumbChicken.
    /// </summary>
    public GameObject Loading_Logo_DumbChicken;
    public GameObject Loading_Logo_CrazyChicken;

    /// <summary>
    /// Modal panels. ResetAllBttns hides every one of them in Start, and each has its own open and
    /// close handlers below.
    /// </summary>
    public GameObject Panel_SignUp;
    public GameObject Panel_Shop;
    public GameObject Panel_NotEnoughLife;
    public GameObject Panel_NotEnoughCoin;

    /// <summary>
    /// Panel_LevelInfo serves the normal modes and Panel_RewardLevelInfo serves modes 4 and 5. Both
    /// carry a UIPanel_LevelInfo, plus a UIPanel_SelectItem on themselves or a child.
    /// </summary>
    public GameObject Panel_HeroInfo;
    public GameObject Panel_LevelInfo;
    public GameObject Panel_RewardLevelInfo;

    public GameObject Panel_LuckyDraw;

    public GameObject Panel_FacebookRewards;

    public GameObject Panel_FirstChargePack;
    public GameObject Panel_SelectPaymentMethod;

    /// <summary>
    /// Visible only while Data_Singleton.firstChargePackReceived is 0. Awake and
    /// ButtonClick_CloseFirstChargePack apply the same rule.
    /// </summary>
    public GameObject Button_FirstChargePack;

    /// <summary>
    /// RefreshAchievement toggles Tips_Achv as a badge. RefreshLuckyDrawTips plays or stops the
    /// Tips_BttnAnim_LuckyDraw tween.
    /// </summary>
    public GameObject Tips_Achv;
    public UITweener Tips_BttnAnim_LuckyDraw;

    /// <summary>
    /// Pop-up that Show_AchvTips fills and that Update hides once timer_Achv has passed.
    /// </summary>
    public GameObject PanelTips_NewAchvText;

    /// <summary>
    /// Shown only when GamePlaySingletonData.b_AllowCheatButton is true. Their handlers check the
    /// same flag again, so they do nothing if called while it is false.
    /// </summary>
    public GameObject CheatButton_ReleaseAll;
    public GameObject CheatButton_DeleteAll;

    /// <summary>
    /// Scratch result of RefreshAchievement. It is true when some index has Achievement_Get 1 and
    /// Achievement_Got 0.
    /// </summary>
    bool b_ShowTips;

    /// <summary>
    /// Start shows exactly one of these two: Button_Shop in the free version, Button_GameCenter
    /// otherwise.
    /// </summary>
    public GameObject Button_Shop;
    public GameObject Button_GameCenter;

    /// <summary>
    /// Found in Start. RefreshAchievementManager reads its Cheat flag and cheatTodayDate, so this
    /// must be set before that method runs.
    /// </summary>
    GameMainLevelControl gameMainLevelControl;

    /// <summary>
    /// Cached on first use by BttnClick_RefreshHeroIcon. If no GameManager exists it stays null and
    /// the hero icon and name are left unchanged.
    /// </summary>
    GameManager gamemanager;

    /// <summary>
    /// Loads all saved singleton data before anything else in this class reads it. OnEnable and
    /// Start both depend on this having run.
    /// </summary>
    void Awake()
    {
        Data_Singleton.LoadAllOfSingletonData();

        // UIRoot.manualHeight sets the virtual screen height NGUI lays the UI out against. iPhone
        // builds use 720 and all other platforms 900, so changing one value affects only that
        // platform.
        UIRoot uiRoot = this.transform.GetComponent<UIRoot>();
        if (Data_Singleton.b_runPlatform_iphone)
        {
            uiRoot.manualHeight = 720;
        }
        else
        {
            uiRoot.manualHeight = 900;
        }

        // Any stored value other than 0 or 1 leaves the button in whatever state the scene saved
        // it.
        if (Data_Singleton.firstChargePackReceived == 0)
        {
            Button_FirstChargePack.SetActive(true);
        }
        else if (Data_Singleton.firstChargePackReceived == 1)
        {
            Button_FirstChargePack.SetActive(false);
        }
    }

    /// <summary>
    /// Order matters here: per-level bookkeeping first, then hiding every panel, then showing the
    /// base UI again, and only then the panels earlier scenes asked for.
    /// </summary>
    void Start()
    {
        // Must be set before RefreshAchievementManager, which runs at the end of Start and reads
        // this field.
        gameMainLevelControl = (GameMainLevelControl)FindObjectOfType(typeof(GameMainLevelControl));

        // Records this scene as the last level and zeroes the death and restart counters, so the
        // next level played starts them from nothing.
        Level_Singleton._lastLevelIndex = Application.loadedLevel;
        Level_Singleton._deathsInSameLevel = 0;
        Level_Singleton._restartInSameLevel = 0;

        // Hides every panel first, so each later step only has to turn on what it needs.
        ResetAllBttns();

        // UI_MainMenuLevel.UI_FirstChargePack is a one-shot request and is cleared after use, so
        // the pack panel opens only once. When firstChargePackReceived is not 0, neither branch
        // runs and ResetAllBttns keeps the panel hidden.
        if (UI_MainMenuLevel.UI_FirstChargePack &&  Data_Singleton.firstChargePackReceived == 0)
        {
            Panel_FirstChargePack.SetActive(true);
            UI_MainMenuLevel.UI_FirstChargePack = false;
        }
        else if (!UI_MainMenuLevel.UI_FirstChargePack && Data_Singleton.firstChargePackReceived == 0)
        {
            Panel_FirstChargePack.SetActive(false);
        }

        Menu_Map.SetActive(true);
        Anchor_ButtomRight.SetActive(true);
        Anchor_ButtomLeft.SetActive(true);

        if(Data_Singleton.b_Logo_DumbChicken)
        {
            Loading_Logo_DumbChicken.SetActive(true);
            Loading_Logo_CrazyChicken.SetActive(false);
        }
        else if(!Data_Singleton.b_Logo_DumbChicken)
        {
            Loading_Logo_DumbChicken.SetActive(false);
            Loading_Logo_CrazyChicken.SetActive(true);
        }

        LoadingBackground.SetActive(false);

        // The three roots were just activated, so their labels are localised now. The whole tree
        // is refreshed again further down.
        GamePlaySingletonData.RefreshLanguageUILabel(Menu_Map.transform);
        GamePlaySingletonData.RefreshLanguageUILabel(Anchor_ButtomRight.transform);
        GamePlaySingletonData.RefreshLanguageUILabel(Anchor_ButtomLeft.transform);

        // Opens the tab for the mode last played. If the last level played was that mode's final
        // level (index equals maxLevelIndex), the next harder tab is opened straight after. For
        // example, mode 1 at maxLevelIndex ends on Hard. Mode 3 has no harder tab, and any other
        // mode value leaves the default tab.
        if (Level_Singleton._levelMode == 1)
        {

            UIMenu_Center.instance.Bttn_EasyMode();

            if (Level_Singleton._currentLevelIndex == Level_Singleton.maxLevelIndex)
            {

                UIMenu_Center.instance.Bttn_HardMode();

            }
        }
        else if (Level_Singleton._levelMode == 2)
        {
            UIMenu_Center.instance.Bttn_HardMode();

            if (Level_Singleton._currentLevelIndex == Level_Singleton.maxLevelIndex)
            {
                UIMenu_Center.instance.Bttn_HellMode();
            }
        }
        else if (Level_Singleton._levelMode == 3)
        {
            UIMenu_Center.instance.Bttn_HellMode();
        }

        // Raises the saved unlockLevelMode to 1 once Easy's unlocked count reaches maxLevelIndex,
        // and to 2 once Hard's does. The value is only ever raised here, and it is saved only when
        // it actually changes.
        if (Data_Singleton.unlockedLvl_Easy >= Level_Singleton.maxLevelIndex)
        {
            if (Data_Singleton.unlockLevelMode < 1)
            {
                Data_Singleton.unlockLevelMode = 1;
                Data_Singleton.SaveUnlockLevelMode();
            }
        }

        if (Data_Singleton.unlockedLvl_Hard >= Level_Singleton.maxLevelIndex)
        {
            if (Data_Singleton.unlockLevelMode < 2)
            {
                Data_Singleton.unlockLevelMode = 2;
                Data_Singleton.SaveUnlockLevelMode();
            }
        }

        GamePlaySingletonData.RefreshLanguageUILabel(this.transform);

        RefreshLuckyDrawTips();

        BttnClick_RefreshHeroIcon();

        // One-shot request to open the hero panel. OpenHeroInfo is called directly, so the
        // help-panel guard is skipped, but unlockedLvl_Easy must still be at least 2.
        if (Singleton_Achievement.b_guideToHeroUnlock)
        {
            OpenHeroInfo();
            Singleton_Achievement.b_guideToHeroUnlock = false;
        }

        // Re-opens the item panel for the remembered level. The secondary index is set first
        // because LoadLevel's buy-item guide reads selectedCurrentSndryLevelIndex. The flag is
        // then cleared so this happens only once.
        if (Data_Singleton.b_ShowItemPurchasMenu)
        {
            LoadLevel_SecondaryLevel(Level_Singleton._currentLevelSecondaryIndex);
            LoadLevel(Level_Singleton._levelMode, Level_Singleton._currentLevelIndex);
            Data_Singleton.b_ShowItemPurchasMenu = false;
        }

        // The button visibility set here matches the b_AllowCheatButton check inside each cheat
        // handler.
        if (GamePlaySingletonData.b_AllowCheatButton)
        {
            CheatButton_DeleteAll.SetActive(true);
            CheatButton_ReleaseAll.SetActive(true);
        }
        else
        {
            CheatButton_DeleteAll.SetActive(false);
            CheatButton_ReleaseAll.SetActive(false);
        }

        if(GamePlaySingletonData.b_FreeVersion)
        {
            Button_Shop.SetActive(true);
            Button_GameCenter.SetActive(false);
        }
        else
        {
            Button_Shop.SetActive(false);
            Button_GameCenter.SetActive(true);
        }

        // Runs last, so the daily-play and achievement checks see every value loaded or promoted
        // above.
        RefreshAchievementManager();
    }

    /// <summary>
    /// Time.time at which Update hides the new-achievement pop-up. At 0 the condition always holds,
    /// so the pop-up stays hidden until Show_AchvTips sets a future time.
    /// </summary>
    float timer_Achv = 0;

    /// <summary>
    /// Worked case: Show_AchvTips at Time.time 10 stores 13. The first frame at or after 13 hides
    /// the pop-up and resets the timer to 0, after which every frame keeps it hidden.
    /// </summary>
    void Update()
    {
        if(Time.time >= timer_Achv)
        {
            PanelTips_NewAchvText.SetActive(false);
            timer_Achv = 0;
        }
    }

    /// <summary>
    /// Unity also calls this when the object is first enabled, between Awake and Start, so the
    /// badge is right before Start finishes. After that it re-checks each time the object is
    /// enabled again.
    /// </summary>
    void OnEnable()
    {
        RefreshAchievement();
    }

    /// <summary>
    /// Reads the selected hero's CharacterSystem from GameManager.Characters at
    /// Data_Singleton.selectedHeroIndex, so that index must lie inside the array. Start calls this,
    /// and so can a button.
    /// </summary>
    public void BttnClick_RefreshHeroIcon()
    {
        if (!gamemanager)
        {
            gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));
        }

        if (gamemanager)
        {

            // The UISprite shows the sprite from its atlas whose name matches the name of the
            // hero's Icon asset.
            HeroIcon.spriteName = gamemanager.Characters[Data_Singleton.selectedHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.Icon.name;
            // Starts empty, so any language other than Chinese, English, Thai or Vietnamese leaves
            // the hero name label blank.
            string _name = String.Empty; ;

            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
            {
                _name = gamemanager.Characters[Data_Singleton.selectedHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.Name_CHN;
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
            {
                _name = gamemanager.Characters[Data_Singleton.selectedHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.Name_ENG;
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
            {
                _name = gamemanager.Characters[Data_Singleton.selectedHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.Name_Thai;
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
            {
                _name = gamemanager.Characters[Data_Singleton.selectedHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.Name_Vitname;
            }

            HeroName.text = _name;
        }
    }

    /// <summary>
    /// Deactivates every panel and root this class holds. Calling SetActive(false) on an object
    /// that is already hidden has no effect, so repeated calls change nothing.
    /// </summary>
    void ResetAllBttns()
    {
        Menu_Map.SetActive(false);
        Anchor_ButtomRight.SetActive(false);
        Anchor_ButtomLeft.SetActive(false);

        IOSSocial_Background.SetActive(false);
        Achievement_Panel.SetActive(false);

        LoadingBackground.SetActive(false);

        Panel_SignUp.SetActive(false);
        Panel_Shop.SetActive(false);
        Panel_NotEnoughLife.SetActive(false);
        Panel_NotEnoughCoin.SetActive(false);

        Panel_HeroInfo.SetActive(false);
        Panel_LevelInfo.SetActive(false);
        Panel_RewardLevelInfo.SetActive(false);

        Panel_LuckyDraw.SetActive(false);

        Panel_FacebookRewards.SetActive(false);

        Panel_FirstChargePack.SetActive(false);
        Panel_SelectPaymentMethod.SetActive(false);
    }

    /// <summary>
    /// Loads by build index rather than by name, and charges nothing, unlike ConfirmLoadLevel. Easy
    /// level n is build index n + 2, so level 1 is scene 3.
    /// </summary>
    public void LoadSpecialLevel_Easy(int levelIndex)
    {
        LoadingBackground.SetActive(true);
        Application.LoadLevel(levelIndex + 2);

    }

    /// <summary>
    /// Hard level n is build index n + 32, so Hard level 1 is scene 33, which is 30 above the Easy
    /// scene for the same level.
    /// </summary>
    public void LoadSpecialLevel_Hard(int levelIndex)
    {
        LoadingBackground.SetActive(true);
        Application.LoadLevel(levelIndex + 32);
    }

    /// <summary>
    /// Hell level n is build index n + 62, so Hell level 1 is scene 63.
    /// </summary>
    public void LoadSpecialLevel_Hell(int levelIndex)
    {
        LoadingBackground.SetActive(true);
        Application.LoadLevel(levelIndex + 62);
    }


    /// <summary>
    /// Has no help-panel guard, so ConfirmLoadLevel can always open it when life runs short.
    /// </summary>
    public void ButtonClick_OpenNotEnoughLife()
    {
        Panel_NotEnoughLife.SetActive(true);

        GamePlaySingletonData.RefreshLanguageUILabel(Panel_NotEnoughLife.transform);

    }

    /// <summary>
    /// Opens the shop in the free version and Panel_NotEnoughCoin otherwise. The activeSelf checks
    /// make a second click do nothing.
    /// </summary>
    public void ButtonClick_OpenShop()
    {
        if(Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        if (GamePlaySingletonData.b_FreeVersion)
        {
            if (!Panel_Shop.activeSelf)
            {
                Panel_Shop.SetActive(true);
            }
        }
        else
        {
            if (!Panel_NotEnoughCoin.activeSelf)
            {
                Panel_NotEnoughCoin.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Recomputes the achievement badge before closing. Every close handler here does this except
    /// the Facebook, first-charge and payment-method ones.
    /// </summary>
    public void ButtonClick_CloseShop()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        RefreshAchievement(); 

        if (GamePlaySingletonData.b_FreeVersion)
        {
            if (Panel_Shop.activeSelf)
            {
                Panel_Shop.SetActive(false);
            }
        }
        else
        {
            if (Panel_NotEnoughCoin.activeSelf)
            {
                Panel_NotEnoughCoin.SetActive(false);
            }

            print(" not enough coin");
        }

    }

    /// <summary>
    /// Activates the panel first and refreshes its labels afterwards, the same order the other
    /// panel openers use.
    /// </summary>
    public void ButtonClick_OpenSignUp()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        Panel_SignUp.SetActive(true);

        GamePlaySingletonData.RefreshLanguageUILabel(Panel_SignUp.transform);
    }

    /// <summary>
    /// Unlike the other close handlers, this one has no help-panel guard, so it closes the panel
    /// even while the guide is showing.
    /// </summary>
    public void ButtonClikc_CloseSignUp()
    {
        RefreshAchievement(); 

        Panel_SignUp.SetActive(false);
    }

    /// <summary>
    /// Guarded entry point for the button. Start calls OpenHeroInfo directly so it can bypass this
    /// guard.
    /// </summary>
    public void ButtonClick_OpenHeroInfo()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        OpenHeroInfo();
    }

    public void OpenHeroInfo()
    {
        // Does nothing until Easy has at least two levels unlocked. For example, an
        // unlockedLvl_Easy of 1 keeps the panel closed with no message.
        if (Data_Singleton.unlockedLvl_Easy < 2)
        {
            return;
        }

        // The panel is activated before its labels are refreshed and before InzAndRefreshThisHero
        // runs. The intro animation plays last.
        if (!Panel_HeroInfo.activeSelf)
        {
            Panel_HeroInfo.SetActive(true);

            GamePlaySingletonData.RefreshLanguageUILabel(Panel_HeroInfo.transform);

            Panel_HeroInfo.GetComponent<UIPanel_HeroInfo>().InzAndRefreshThisHero();
            Panel_HeroInfo.GetComponent<UIPanel_HeroInfo>().PlayUIAnimation(true);
        }
    }

    public void ButtonClick_CloseHeroInfo()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        RefreshAchievement(); 

        if (Panel_HeroInfo.activeSelf)
        {
            Panel_HeroInfo.SetActive(false);
        }
    }


    /// <summary>
    /// Guarded entry point for the button. LoadLevel and LoadSpecificLevel call OpenSelectItem
    /// directly instead.
    /// </summary>
    public void ButtonClick_OpenSelectItem() //SelectItem
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        OpenSelectItem();

    }

    /// <summary>
    /// If the panel is already open, nothing is re-initialised, so a new selection is picked up
    /// only when the panel opens from closed.
    /// </summary>
    public void OpenSelectItem()
    {
        if (!Panel_LevelInfo.activeSelf)
        {
            Panel_LevelInfo.SetActive(true);

            GamePlaySingletonData.RefreshLanguageUILabel(Panel_LevelInfo.transform);

            // Refreshes the item list before the level info on the same panel.
            Panel_LevelInfo.GetComponentInChildren<UIPanel_SelectItem>().InzAndRefresh();
            Panel_LevelInfo.GetComponent<UIPanel_LevelInfo>().InzAndRefresh();
            Panel_LevelInfo.GetComponent<UIPanel_LevelInfo>().PlayUIAnimation(true);

        }
    }

    public void ButtonClick_CloseSelectItem()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        RefreshAchievement(); 

        if (Panel_LevelInfo.activeSelf)
        {
            Panel_LevelInfo.SetActive(false);
        }
    }


    /// <summary>
    /// Reward-mode counterpart of OpenSelectItem, driving Panel_RewardLevelInfo for modes 4 and 5.
    /// It has no help-panel guard.
    /// </summary>
    public void ButtonClick_OpenRewardLevelSelectItem()
    {
        if (!Panel_RewardLevelInfo.activeSelf)
        {
            Panel_RewardLevelInfo.SetActive(true);

            GamePlaySingletonData.RefreshLanguageUILabel(Panel_RewardLevelInfo.transform);

            Panel_RewardLevelInfo.GetComponentInChildren<UIPanel_SelectItem>().InzAndRefresh();
            Panel_RewardLevelInfo.GetComponent<UIPanel_LevelInfo>().InzAndRefresh();
            Panel_RewardLevelInfo.GetComponent<UIPanel_LevelInfo>().PlayUIAnimation(true);

        }
    }

    public void ButtonClick_CloseRewardLevelSelectItem()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        RefreshAchievement(); 

        if (Panel_RewardLevelInfo.activeSelf)
        {
            Panel_RewardLevelInfo.SetActive(false);
        }
    }

    /// <summary>
    /// RefreshEggs runs only when the panel opens from closed, not on a repeated click.
    /// </summary>
    public void ButtonClick_OpenLuckyDraw()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        if (!Panel_LuckyDraw.activeSelf)
        {
            Panel_LuckyDraw.SetActive(true);
            Panel_LuckyDraw.GetComponent<UIPanel_LuckyDraw>().RefreshEggs();
        }
    }

    /// <summary>
    /// Before the panel is hidden, the badge and the lucky-draw button animation are re-evaluated,
    /// the latter from playTimes_LuckyDraw.
    /// </summary>
    public void ButtonClick_CloseLuckyDraw()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        RefreshAchievement(); 

        RefreshLuckyDrawTips();

        Panel_LuckyDraw.SetActive(false);
    }

    public void ButtonClick_OpenFacebookRwds()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        if (!Panel_FacebookRewards.activeSelf)
        {
            Panel_FacebookRewards.SetActive(true);
        }
    }

    public void ButtonClick_CloseFacebookRwds()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        Panel_FacebookRewards.SetActive(false);
    }

    /// <summary>
    /// The activeSelf check makes a repeated click do nothing.
    /// </summary>
    public void ButtonClick_OpenFirstChargePack()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        if (!Panel_FirstChargePack.activeSelf)
        {
            Panel_FirstChargePack.SetActive(true);
        }
    }

    /// <summary>
    /// Re-applies the Awake rule to the entry button after closing, so the button disappears once
    /// firstChargePackReceived is 1.
    /// </summary>
    public void ButtonClick_CloseFirstChargePack()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        Panel_FirstChargePack.SetActive(false);

        if (Data_Singleton.firstChargePackReceived == 0)
        {
            Button_FirstChargePack.SetActive(true);
        }
        else if (Data_Singleton.firstChargePackReceived == 1)
        {
            Button_FirstChargePack.SetActive(false);
        }
    }

    /// <summary>
    /// Opens with no activeSelf check and without refreshing labels.
    /// </summary>
    public void Open_SelectPaymentMethod()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        Panel_SelectPaymentMethod.SetActive(true);
    }

    public void ButtonClick_CloseSelectPaymentMethod()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        Panel_SelectPaymentMethod.SetActive(false);
    }

    /// <summary>
    /// Stores the chosen level in Data_Singleton and opens the matching info panel; the scene
    /// itself loads only later, through ConfirmLoadLevel. It returns at once while the help panel
    /// is showing, so level buttons do nothing during the guide. LoadLevel_SecondaryLevel must
    /// already have set the secondary index.
    /// </summary>
    void LoadLevel(int levelmode, int levelindex)
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        Data_Singleton.selectedCurrentLevelMode = levelmode;
        Data_Singleton.selectedCurrentLevelIndex = levelindex;

        // Modes 4 and 5 use the reward panel. Modes 1, 2, 3 and any other value use the normal
        // level panel.
        if(levelmode == 4 || levelmode == 5)
        {
            ButtonClick_OpenRewardLevelSelectItem();
        }
        else
        {
            OpenSelectItem();
        }

        #region// GuideToBuyItem

        // The guide fires only for Easy level 6 with secondary index 1, and only while
        // GuidToBuyItem is still 0. b_showingHelpPanel is set before the help opens, which blocks
        // the guarded handlers until something clears it. If no UI_MainLevel_Help is found,
        // nothing happens and the flag stays clear.
        if (levelmode == 1)
        {
            if (levelindex == 6)
            {
                if(Data_Singleton.selectedCurrentSndryLevelIndex == 1)
                {
                    if(Singleton_Achievement.GuidToBuyItem == 0)
                    {
                        UI_MainLevel_Help help = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));

                        if (help)
                        {
                            Singleton_Achievement.b_showingHelpPanel = true;
                            help.OpenHelpPanel();
                        }
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Same as LoadLevel, but the secondary index comes in as a parameter and there is no
    /// help-panel guard at entry. The reward-level buttons call it with secondary 0.
    /// </summary>
    public void LoadSpecificLevel(int levelmode, int levelindex, int secondarylvl)
    {
        Data_Singleton.selectedCurrentLevelMode = levelmode;
        Data_Singleton.selectedCurrentLevelIndex = levelindex;
        Data_Singleton.selectedCurrentSndryLevelIndex = secondarylvl;

        if (levelmode == 4 || levelmode == 5)
        {
            ButtonClick_OpenRewardLevelSelectItem();
        }
        else
        {
            OpenSelectItem();
        }

        #region// GuideToBuyItem

        if (levelmode == 1)
        {
            if (levelindex == 6)
            {
                if (secondarylvl == 1)
                {
                    if (Singleton_Achievement.GuidToBuyItem == 0)
                    {
                        UI_MainLevel_Help help = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));

                        if (help)
                        {
                            Singleton_Achievement.b_showingHelpPanel = true;
                            help.OpenHelpPanel();
                        }
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Must be called before LoadLevel, which reads this value for its guide check and leaves it
    /// for ConfirmLoadLevel to add to the scene name.
    /// </summary>
    void LoadLevel_SecondaryLevel(int sndryindex)
    {
        Data_Singleton.selectedCurrentSndryLevelIndex = sndryindex;
    }

    /// <summary>
    /// In the free version, charges for the selected level before loading its scene. On any
    /// shortfall it opens a panel and returns before LoadingBackground is shown, so nothing is
    /// spent and no scene loads. Other versions go straight to loading.
    /// </summary>
    public void ConfirmLoadLevel() //LoadLevel
    {
        if (GamePlaySingletonData.b_FreeVersion)
        {

            #region//对无限炮塔模式的判断

            // Mode 5: while leftTime_PlayCannonLvl is 0 or less, entry costs lifeCostOnInfinitLvl
            // life. While it is positive, entry costs diamondCostOnInfinitLvl diamonds instead.
            if (Data_Singleton.selectedCurrentLevelMode == 5)
            {
                if (Singleton_GameCurrency.leftTime_PlayCannonLvl <= 0)
                {
                    if (Singleton_GameCurrency.crrtLife >= Singleton_GameCurrency.lifeCostOnInfinitLvl)
                    {
                        // The death-time stamp is written only when life is at or below maxLife
                        // before the deduction. For example, crrtLife 5, maxLife 5 and cost 1
                        // stamp the time and leave 4.
                        if(Singleton_GameCurrency.crrtLife <= Singleton_GameCurrency.maxLife)
                        {
                            Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.ToString();
                            Singleton_GameCurrency.Rcd_systemTime_DeadTimeValue();
                        }

                        Singleton_GameCurrency.crrtLife = Singleton_GameCurrency.crrtLife - Singleton_GameCurrency.lifeCostOnInfinitLvl;
                        Singleton_GameCurrency.Rcd_CrrtLife();
                    }
                    else
                    {
                        ButtonClick_OpenNotEnoughLife();
                        return;
                    }
                }
                else if (Singleton_GameCurrency.leftTime_PlayCannonLvl > 0)
                {
                    // With diamonds short, ButtonClick_OpenShop opens the shop panel, because this
                    // branch sits inside the free-version check. If the help panel is up, that
                    // call opens nothing and the method still returns.
                    if (Singleton_GameCurrency.crrtDiamond >= Singleton_GameCurrency.diamondCostOnInfinitLvl)
                    {
                        Singleton_GameCurrency.crrtDiamond = Singleton_GameCurrency.crrtDiamond - Singleton_GameCurrency.diamondCostOnInfinitLvl;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
                    }
                    else
                    {
                        ButtonClick_OpenShop();
                        return;
                    }
                }

                //刷新成就
                AchievementManager.Detect_Achv_NoTracking(11, true);

                // Records when this mode was last entered. It runs after either payment path
                // succeeds.
                Singleton_GameCurrency.systemTime_PlayCannonLvl = DateTime.Now.ToString();
                Singleton_GameCurrency.Rcd_systemTime_PlayCannonLvl();
            }
            else if (Data_Singleton.selectedCurrentLevelMode == 4)
            {
                // Mode 4 mirrors mode 5, using leftTime_PlayPaukourLvl, achievement id 12 and its
                // own play timestamp.
                if (Singleton_GameCurrency.leftTime_PlayPaukourLvl <= 0)
                {
                    if (Singleton_GameCurrency.crrtLife >= Singleton_GameCurrency.lifeCostOnInfinitLvl)
                    {
                        if (Singleton_GameCurrency.crrtLife <= Singleton_GameCurrency.maxLife)
                        {
                            Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.ToString();
                            Singleton_GameCurrency.Rcd_systemTime_DeadTimeValue();
                        }

                        Singleton_GameCurrency.crrtLife = Singleton_GameCurrency.crrtLife - Singleton_GameCurrency.lifeCostOnInfinitLvl;
                        Singleton_GameCurrency.Rcd_CrrtLife();
                    }
                    else
                    {
                        ButtonClick_OpenNotEnoughLife();
                        return;
                    }
                }
                else if (Singleton_GameCurrency.leftTime_PlayPaukourLvl > 0)
                {
                    if (Singleton_GameCurrency.crrtDiamond >= Singleton_GameCurrency.diamondCostOnInfinitLvl)
                    {
                        Singleton_GameCurrency.crrtDiamond = Singleton_GameCurrency.crrtDiamond - Singleton_GameCurrency.diamondCostOnInfinitLvl;
                        Singleton_GameCurrency.Rcd_CrrtDiamond();
                    }
                    else
                    {
                        ButtonClick_OpenShop();
                        return;
                    }
                }

                //刷新成就
                AchievementManager.Detect_Achv_NoTracking(12, true);

                Singleton_GameCurrency.systemTime_PlayPaukourLvl = DateTime.Now.ToString();
                Singleton_GameCurrency.Rcd_systemTime_PlayPaukourLvl();
            }
            else
            {
                // Modes 1 to 3, and any other value, cost lifeCostOnNormalLvl life. For example,
                // crrtLife 3 with cost 1 leaves 2, while crrtLife 0 opens the not-enough-life
                // panel and loads nothing.
                if (Singleton_GameCurrency.crrtLife < Singleton_GameCurrency.lifeCostOnNormalLvl)
                {
                    print("Not enough life");

                    ButtonClick_OpenNotEnoughLife();

                    return;
                }
                else if (Singleton_GameCurrency.crrtLife >= Singleton_GameCurrency.lifeCostOnNormalLvl)
                {
                    if (Singleton_GameCurrency.crrtLife <= Singleton_GameCurrency.maxLife)
                    {
                        Singleton_GameCurrency.systemTime_DeadTimeValue = DateTime.Now.ToString();
                        Singleton_GameCurrency.Rcd_systemTime_DeadTimeValue();
                    }

                    Singleton_GameCurrency.crrtLife = Singleton_GameCurrency.crrtLife - Singleton_GameCurrency.lifeCostOnNormalLvl;
                    Singleton_GameCurrency.Rcd_CrrtLife();
                }
                else
                {
                    ButtonClick_OpenShop();

                    return;
                }
            }
            #endregion
        }

        // Reached only after payment succeeds or in a non-free build.
        LoadingBackground.SetActive(true);


        // The scene name is "Level_" + mode + "_" + index, plus "_" + secondary index when that is
        // not 0. Mode 1, index 6, secondary 1 gives Level_1_6_1, and mode 2, index 3, secondary 0
        // gives Level_2_3. Assigning name here also renames this component's GameObject.
        name = "Level_" + Data_Singleton.selectedCurrentLevelMode.ToString() + "_" + Data_Singleton.selectedCurrentLevelIndex.ToString();

        if (Data_Singleton.selectedCurrentSndryLevelIndex != 0)
        {
            name += "_" + Data_Singleton.selectedCurrentSndryLevelIndex.ToString();
        }

        // Application.LoadLevel cannot load a name that is not in the build settings, so each
        // mode, index and secondary combination a button can select needs a scene with that exact
        // name.
        Application.LoadLevel(name);

    }
    #region 一级选关

    #region// EasyMode

    /// <summary>
    /// Every level button resets the secondary index before calling LoadLevel. Without this, a 1
    /// left over from an earlier _1 button would reach the guide check and the scene name.
    /// </summary>
    public void Bttn_Lvl_1_1()
    {
        LoadLevel_SecondaryLevel(0);

        LoadLevel(1, 1);
    }

    public void Bttn_Lvl_1_2()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 2);
    }

    public void Bttn_Lvl_1_3()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 3);
    }

    public void Bttn_Lvl_1_4()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 4);
    }

    public void Bttn_Lvl_1_5()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 5);
    }

    public void Bttn_Lvl_1_6()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 6);
    }

    /// <summary>
    /// The _1 buttons choose secondary index 1. This one, Easy level 6, is the only combination
    /// that can trigger the buy-item guide in LoadLevel.
    /// </summary>
    public void Bttn_Lvl_1_6_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(1, 6);
    }


    public void Bttn_Lvl_1_7()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 7);
    }

    public void Bttn_Lvl_1_8()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 8);
    }

    public void Bttn_Lvl_1_9()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 9);
    }

    public void Bttn_Lvl_1_10()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 10);
    }

    public void Bttn_Lvl_1_11()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 11);
    }

    /// <summary>
    /// Selects Level_1_11_1 after confirmation, through the same two-step call as the other _1
    /// buttons.
    /// </summary>
    public void Bttn_Lvl_1_11_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(1, 11);
    }
    public void Bttn_Lvl_1_12()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 12);
    }

    public void Bttn_Lvl_1_13()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 13);
    }

    public void Bttn_Lvl_1_14()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 14);
    }

    public void Bttn_Lvl_1_15()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 15);
    }

    public void Bttn_Lvl_1_16()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 16);
    }

    public void Bttn_Lvl_1_16_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(1, 16);
    }

    public void Bttn_Lvl_1_17()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 17);
    }

    public void Bttn_Lvl_1_18()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 18);
    }

    public void Bttn_Lvl_1_19()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 19);
    }

    public void Bttn_Lvl_1_20()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 20);
    }

    public void Bttn_Lvl_1_21()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 21);
    }

    public void Bttn_Lvl_1_21_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(1, 21);
    }

    public void Bttn_Lvl_1_22()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 22);
    }

    public void Bttn_Lvl_1_23()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 23);
    }

    public void Bttn_Lvl_1_24()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 24);
    }

    public void Bttn_Lvl_1_25()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 25);
    }

    public void Bttn_Lvl_1_26()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(1, 26);
    }

    public void Bttn_Lvl_1_26_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(1, 26);
    }


    #endregion

    #region//HardMode

    /// <summary>
    /// Hard buttons pass mode 2, so after confirmation this one loads Level_2_1.
    /// </summary>
    public void Bttn_Lvl_2_1()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 1);
    }

    public void Bttn_Lvl_2_2()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 2);
    }

    public void Bttn_Lvl_2_3()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 3);
    }

    public void Bttn_Lvl_2_4()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 4);
    }

    public void Bttn_Lvl_2_5()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 5);
    }

    public void Bttn_Lvl_2_6()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 6);
    }

    /// <summary>
    /// Selects Level_2_6_1. Secondary 1 in Hard never triggers the guide, which checks mode 1 only.
    /// </summary>
    public void Bttn_Lvl_2_6_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(2, 6);
    }
    public void Bttn_Lvl_2_7()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 7);
    }

    public void Bttn_Lvl_2_8()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 8);
    }

    public void Bttn_Lvl_2_9()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 9);
    }

    public void Bttn_Lvl_2_10()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 10);
    }

    public void Bttn_Lvl_2_11()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 11);
    }

    public void Bttn_Lvl_2_11_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(2, 11);
    }
    public void Bttn_Lvl_2_12()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 12);
    }

    public void Bttn_Lvl_2_13()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 13);
    }

    public void Bttn_Lvl_2_14()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 14);
    }

    public void Bttn_Lvl_2_15()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 15);
    }

    public void Bttn_Lvl_2_16()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 16);
    }

    public void Bttn_Lvl_2_16_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(2, 16);
    }

    public void Bttn_Lvl_2_17()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 17);
    }

    public void Bttn_Lvl_2_18()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 18);
    }

    public void Bttn_Lvl_2_19()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 19);
    }

    public void Bttn_Lvl_2_20()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 20);
    }

    public void Bttn_Lvl_2_21()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 21);
    }

    public void Bttn_Lvl_2_21_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(2, 21);
    }

    public void Bttn_Lvl_2_22()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 22);
    }

    public void Bttn_Lvl_2_23()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 23);
    }

    public void Bttn_Lvl_2_24()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 24);
    }

    public void Bttn_Lvl_2_25()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 25);
    }

    public void Bttn_Lvl_2_26()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(2, 26);
    }

    public void Bttn_Lvl_2_26_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(2, 26);
    }

    #endregion

    #region//HellMode

    /// <summary>
    /// Hell buttons pass mode 3, so this one leads to Level_3_1.
    /// </summary>
    public void Bttn_Lvl_3_1()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 1);
    }

    public void Bttn_Lvl_3_2()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 2);
    }

    public void Bttn_Lvl_3_3()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 3);
    }

    public void Bttn_Lvl_3_4()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 4);
    }

    public void Bttn_Lvl_3_5()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 5);
    }

    public void Bttn_Lvl_3_6()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 6);
    }

    public void Bttn_Lvl_3_6_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(3, 6);
    }
    public void Bttn_Lvl_3_7()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 7);
    }

    public void Bttn_Lvl_3_8()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 8);
    }

    public void Bttn_Lvl_3_9()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 9);
    }

    public void Bttn_Lvl_3_10()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 10);
    }

    public void Bttn_Lvl_3_11()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 11);
    }

    public void Bttn_Lvl_3_11_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(3, 11);
    }
    public void Bttn_Lvl_3_12()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 12);
    }

    public void Bttn_Lvl_3_13()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 13);
    }

    public void Bttn_Lvl_3_14()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 14);
    }

    public void Bttn_Lvl_3_15()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 15);
    }

    public void Bttn_Lvl_3_16()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 16);
    }

    public void Bttn_Lvl_3_16_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(3, 16);
    }

    public void Bttn_Lvl_3_17()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 17);
    }

    public void Bttn_Lvl_3_18()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 18);
    }

    public void Bttn_Lvl_3_19()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 19);
    }

    public void Bttn_Lvl_3_20()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 20);
    }

    public void Bttn_Lvl_3_21()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 21);
    }

    public void Bttn_Lvl_3_21_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(3, 21);
    }

    public void Bttn_Lvl_3_22()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 22);
    }

    public void Bttn_Lvl_3_23()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 23);
    }

    public void Bttn_Lvl_3_24()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 24);
    }

    public void Bttn_Lvl_3_25()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 25);
    }

    public void Bttn_Lvl_3_26()
    {
        LoadLevel_SecondaryLevel(0);
        LoadLevel(3, 26);
    }

    /// <summary>
    /// Leads to Level_3_26_1. 26 is the highest index any button here passes.
    /// </summary>
    public void Bttn_Lvl_3_26_1()
    {
        LoadLevel_SecondaryLevel(1);
        LoadLevel(3, 26);
    }

    #endregion


    #endregion


    //=========================================================================
    //Cheat function
    public void Bttn_DeleteAllData()
    {
        // Returns unless the cheat flag is set. The three singletons are cleared, but the scene is
        // not reloaded, so values already on screen stay as they are until the next load.
        if (!GamePlaySingletonData.b_AllowCheatButton)
        {
            return;
        }

        Singleton_Achievement.DeleteAllData();
        Data_Singleton.DeleteAllData();
        Singleton_GameCurrency.DeleteAllData();
    }

    /// <summary>
    /// Writes fully unlocked progress into the save fields, then reloads the current scene so Awake
    /// and Start read the new values.
    /// </summary>
    public void Bttn_ReleaseAllData()
    {
        if (!GamePlaySingletonData.b_AllowCheatButton)
        {
            return;
        }
        #region//Unlock level

        #region//UnlockMode
        // Sets mode 2 directly. Start only ever raises this value, so it stays at 2.
        Data_Singleton.unlockLevelMode = 2;
        Data_Singleton.SaveUnlockLevelMode();
        #endregion

        #region//For Basic level
        // Unlocks levels up to Level_Singleton.maxLevelIndex in all three modes, each saved right
        // after it is set.
        Data_Singleton.unlockedLvl_Easy = Level_Singleton.maxLevelIndex;
        Data_Singleton.SaveUnlockedLvlEasy();

        Data_Singleton.unlockedLvl_Hard = Level_Singleton.maxLevelIndex;
        Data_Singleton.SaveUnlockedLvlHard();

        Data_Singleton.unlockedLvl_Hell = Level_Singleton.maxLevelIndex;
        Data_Singleton.SaveUnlockedLvlHell();
        #endregion

        #region//For Hidden map
        // Sets every hidden-level slot in each mode to 1 and saves it by index.
        for (int i = 0; i < Data_Singleton.unlockedLvl_EasyHidden.Length; i++)
        {
            Data_Singleton.unlockedLvl_EasyHidden[i] = 1;
            Data_Singleton.SaveunlockedLvl_EasyHidden_(i);
        }

        //=============
        for (int i = 0; i < Data_Singleton.unlockedLvl_HardHidden.Length; i++)
        {
            Data_Singleton.unlockedLvl_HardHidden[i] = 1;
            Data_Singleton.SaveunlockedLvl_HardHidden_(i);
        }

        //====================
        for (int i = 0; i < Data_Singleton.unlockedLvl_HellHidden.Length; i++)
        {
            Data_Singleton.unlockedLvl_HellHidden[i] = 1;
            Data_Singleton.SaveunlockedLvl_HellHidden_(i);
        }
        #endregion

        #region//Star number
        // These loops index the Hard and Hell arrays with the Easy length, so those arrays must be
        // at least as long. A shorter one throws IndexOutOfRangeException.
        for (int i = 0; i < Data_Singleton.Star_a_Lvls_Easy.Length; i++)
        {
            Data_Singleton.Star_a_Lvls_Easy[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Easy_(i);

            Data_Singleton.Star_a_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hard_(i);

            Data_Singleton.Star_a_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hell_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_a_Lvls_Easy_Hidden.Length; i++)
        {
            Data_Singleton.Star_a_Lvls_Easy_Hidden[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Easy_Hidden_(i);

            Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hell_Hidden_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_b_Lvls_Easy.Length; i++)
        {
            Data_Singleton.Star_b_Lvls_Easy[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Easy_(i);

            Data_Singleton.Star_b_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hard_(i);

            Data_Singleton.Star_b_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hell_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_b_Lvls_Easy_Hidden.Length; i++)
        {
            Data_Singleton.Star_b_Lvls_Easy_Hidden[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Easy_Hidden_(i);

            Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hell_Hidden_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_c_Lvls_Easy.Length; i++)
        {
            Data_Singleton.Star_c_Lvls_Easy[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Easy_(i);

            Data_Singleton.Star_c_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hard_(i);

            Data_Singleton.Star_c_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hell_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_c_Lvls_Easy_Hidden.Length; i++)
        {
            Data_Singleton.Star_c_Lvls_Easy_Hidden[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Easy_Hidden_(i);

            Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hell_Hidden_(i);
        }

        // Each later loop takes its bound from a Hard or Hell array and also writes the other
        // mode's array at the same index, so the same length rule applies between Hard and Hell.
        for (int i = 0; i < Data_Singleton.Star_a_Lvls_Hard.Length; i++)
        {
            Data_Singleton.Star_a_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hard_(i);

            Data_Singleton.Star_a_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hard_(i);

            Data_Singleton.Star_a_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hell_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_a_Lvls_Hard_Hidden.Length; i++)
        {
            Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hell_Hidden_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_b_Lvls_Hard.Length; i++)
        {
            Data_Singleton.Star_b_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hard_(i);

            Data_Singleton.Star_b_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hard_(i);

            Data_Singleton.Star_b_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hell_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_b_Lvls_Hard_Hidden.Length; i++)
        {
            Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hell_Hidden_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_c_Lvls_Hard.Length; i++)
        {
            Data_Singleton.Star_c_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hard_(i);

            Data_Singleton.Star_c_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hard_(i);

            Data_Singleton.Star_c_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hell_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_c_Lvls_Hard_Hidden.Length; i++)
        {
            Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hell_Hidden_(i);
        }


        for (int i = 0; i < Data_Singleton.Star_a_Lvls_Hell.Length; i++)
        {
            Data_Singleton.Star_a_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hell_(i);

            Data_Singleton.Star_a_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hard_(i);

            Data_Singleton.Star_a_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hell_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_a_Lvls_Hell_Hidden.Length; i++)
        {
            Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hell_Hidden_(i);

            Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_a_Lvls_Hell_Hidden_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_b_Lvls_Hell.Length; i++)
        {
            Data_Singleton.Star_b_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hell_(i);

            Data_Singleton.Star_b_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hard_(i);

            Data_Singleton.Star_b_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hell_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_b_Lvls_Hell_Hidden.Length; i++)
        {
            Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hell_Hidden_(i);

            Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_b_Lvls_Hell_Hidden_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_c_Lvls_Hell.Length; i++)
        {
            Data_Singleton.Star_c_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hell_(i);

            Data_Singleton.Star_c_Lvls_Hard[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hard_(i);

            Data_Singleton.Star_c_Lvls_Hell[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hell_(i);
        }

        for (int i = 0; i < Data_Singleton.Star_c_Lvls_Hell_Hidden.Length; i++)
        {
            Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hell_Hidden_(i);

            Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hard_Hidden_(i);

            Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
            Data_Singleton.SaveStar_c_Lvls_Hell_Hidden_(i);
        }
        #endregion

        #endregion

        #region//Guide

        #region//Hidden map for the first time
        // Sets every guide flag to 1 and saves it. For example, GuidToBuyItem 1 stops LoadLevel
        // from opening the buy-item help.
        Singleton_Achievement.Played_1stHiddenLevel = 1;
        Singleton_Achievement.SavePlayed_1stHiddenLevel();
        #endregion

        #region//To hero upgrade panel
        Singleton_Achievement.GuidToHeroUpgrade = 1;
        Singleton_Achievement.SaveGuidToHeroUpgrade();
        #endregion

        #region//To rewards level
        Singleton_Achievement.GuidToRewardsLevel = 1;
        Singleton_Achievement.SaveGuidToRewardsLevel();
        #endregion

        #region//To hard mode unlock
        Singleton_Achievement.GuidToHardUnlock = 1;
        Singleton_Achievement.SaveGuidToHardUnlock();
        #endregion

        #region//To hell mode unlock
        Singleton_Achievement.GuidToHellUnlock = 1;
        Singleton_Achievement.SaveGuidToHellUnlock();
        #endregion

        #region// To item unlock
        Singleton_Achievement.GuidToBuyItem = 1;
        Singleton_Achievement.SaveGuidToBuyItem();
        #endregion

        #region// To select item in easymode 6_2
        Singleton_Achievement.GuidToSelectItem = 1;
        Singleton_Achievement.SaveGuidToSelectItem();
        #endregion

        #endregion

        // Runs before the reload, so the achievement checks see the unlocked data right away.
        RefreshAchievementManager();

        // Reloading the scene that is already loaded runs Awake and Start again with the changed
        // values.
        Application.LoadLevel(Application.loadedLevel);
    }



    /// <summary>
    /// Narrower than Bttn_ReleaseAllData. Each value is first re-read from storage and saved only
    /// if it differs. Stars and hidden levels are left untouched, and achievements are not
    /// re-checked before the reload.
    /// </summary>
    public void ReleaseAllForSampleVersion()
    {
        if (!GamePlaySingletonData.b_AllowCheatButton)
        {
            return;
        }
        #region//Level unlock

        Data_Singleton.LoadUnlockLevelMode();
        if (Data_Singleton.unlockLevelMode != 2)
        {
            Data_Singleton.unlockLevelMode = 2;
            Data_Singleton.SaveUnlockLevelMode();
        }

        Data_Singleton.LoadUnlockedLvlEasy();
        // Uses a fixed 26 rather than Level_Singleton.maxLevelIndex, for each of the three modes.
        if (Data_Singleton.unlockedLvl_Easy != 26)
        {
            Data_Singleton.unlockedLvl_Easy = 26;
            Data_Singleton.SaveUnlockedLvlEasy();
        }

        Data_Singleton.LoadUnlockedLvlHard();
        if (Data_Singleton.unlockedLvl_Hard != 26)
        {
            Data_Singleton.unlockedLvl_Hard = 26;
            Data_Singleton.SaveUnlockedLvlHard();
        }

        Data_Singleton.LoadUnlockedLvlHell();
        if (Data_Singleton.unlockedLvl_Hell != 26)
        {
            Data_Singleton.unlockedLvl_Hell = 26;
            Data_Singleton.SaveUnlockedLvlHell();
        }
        #endregion

        Singleton_Achievement.LoadPlayed_1stHiddenLevel();
        if (Singleton_Achievement.Played_1stHiddenLevel != 1)
        {
            Singleton_Achievement.Played_1stHiddenLevel = 1;
            Singleton_Achievement.SavePlayed_1stHiddenLevel();
        }

        Singleton_Achievement.LoadGuidToHeroUpgrade();
        if (Singleton_Achievement.GuidToHeroUpgrade != 1)
        {
            Singleton_Achievement.GuidToHeroUpgrade = 1;
            Singleton_Achievement.SaveGuidToHeroUpgrade();
        }

        Singleton_Achievement.LoadGuidToRewardsLevel();
        if (Singleton_Achievement.GuidToRewardsLevel != 1)
        {
            Singleton_Achievement.GuidToRewardsLevel = 1;
            Singleton_Achievement.SaveGuidToRewardsLevel();
        }

        Singleton_Achievement.LoadGuidToHardUnlock();
        if (Singleton_Achievement.GuidToHardUnlock != 1)
        {
            Singleton_Achievement.GuidToHardUnlock = 1;
            Singleton_Achievement.SaveGuidToHardUnlock();
        }

        Singleton_Achievement.LoadGuidToHellUnlock();
        if (Singleton_Achievement.GuidToHellUnlock != 1)
        {
            Singleton_Achievement.GuidToHellUnlock = 1;
            Singleton_Achievement.SaveGuidToHellUnlock();
        }

        Singleton_Achievement.LoadGuidToBuyItem();
        if (Singleton_Achievement.GuidToBuyItem != 1)
        {
            Singleton_Achievement.GuidToBuyItem = 1;
            Singleton_Achievement.SaveGuidToBuyItem();
        }

        Singleton_Achievement.LoadGuidToSelectItem();
        if (Singleton_Achievement.GuidToSelectItem != 1)
        {
            Singleton_Achievement.GuidToSelectItem = 1;
            Singleton_Achievement.SaveGuidToSelectItem();
        }

        #region//Refresh things
        Application.LoadLevel(Application.loadedLevel);
        #endregion
    }

    /// <summary>
    /// Non-free builds first track a run of consecutive play days. Every build then re-checks the
    /// achievements.
    /// </summary>
    void RefreshAchievementManager()
    {
        if (!GamePlaySingletonData.b_FreeVersion)
        {
            int newDays = 0;

            // DateTime.Parse throws FormatException if the stored sign-up string cannot be read as
            // a date.
            DateTime firstSignUpTime = DateTime.Parse(Singleton_GameCurrency.signUp_1stDayValue_ReleaseVersion);
            DateTime nowTime = DateTime.Today;

            // When GameMainLevelControl.Cheat is set, cheatTodayDate replaces today and must also
            // parse as a date.
            if (gameMainLevelControl.Cheat)
            {
                nowTime = DateTime.Parse(gameMainLevelControl.cheatTodayDate);
            }

            // Whole days since the stored start. For example, today three calendar days after
            // sign-up gives 3.
            newDays = nowTime.Subtract(firstSignUpTime).Days;
            print(newDays + " -----  " + Singleton_GameCurrency.playGame_Days_ReleaseVersion + "     " + Singleton_GameCurrency.signUp_1stDayValue_ReleaseVersion.ToString());

            // The count goes up only when the stored count equals newDays. For example, starting
            // on day 0 with a count of 1, playing the next day gives newDays 1, which matches, so
            // the count becomes 2. A second visit on a day already counted (count newDays + 1)
            // keeps it; any other case restarts the streak from today with a count of 1.
            if (Singleton_GameCurrency.playGame_Days_ReleaseVersion == newDays)
            {
                Singleton_GameCurrency.playGame_Days_ReleaseVersion += 1;
                Singleton_GameCurrency.Rec_playGame_Days_ReleaseVersion();
            }
            else if (Singleton_GameCurrency.playGame_Days_ReleaseVersion != newDays + 1)
            {
                Singleton_GameCurrency.signUp_1stDayValue_ReleaseVersion = nowTime.ToString();
                Singleton_GameCurrency.Rec_signUp_1stDayValue_ReleaseVersion();

                Singleton_GameCurrency.playGame_Days_ReleaseVersion = 1;
                Singleton_GameCurrency.Rec_playGame_Days_ReleaseVersion();

                newDays = 0;
            }
            print(newDays + "   " + Singleton_GameCurrency.playGame_Days_ReleaseVersion + "     " + Singleton_GameCurrency.signUp_1stDayValue_ReleaseVersion.ToString());

            // The argument always equals the stored count after the update: newDays + 1 in the
            // first two cases, and 1 after a reset, because newDays was set to 0.
            AchievementManager.Detect_Achv_40(newDays + 1);
        }

        //刷新成就
        AchievementManager.Detect_Achv_NoTracking(9, false);
        // Here these ids are checked with false. ConfirmLoadLevel passes true for ids 11 and 12
        // when a reward level is entered.
        AchievementManager.Detect_Achv_NoTracking(10, false);
        AchievementManager.Detect_Achv_NoTracking(11, false);
        AchievementManager.Detect_Achv_NoTracking(12, false);

        AchievementManager.Detect_Achv_NoTracking(15, false);

        AchievementManager.Detect_Achv_NoTracking(38, false);
        AchievementManager.Detect_Achv_NoTracking(39, false);

        AchievementManager.Detect_Achv_NoTracking(41, false);
        AchievementManager.Detect_Achv_NoTracking(42, false);

        AchievementManager.Detect_Achv_NoTracking(49, false);

        //实时刷新

        AchievementManager.Detect_Achv_0();
        // Direct checks for the other ids. Id 40 is handled above only in non-free builds, and id
        // 49 is checked both here and through Detect_Achv_NoTracking.
        AchievementManager.Detect_Achv_1();
        AchievementManager.Detect_Achv_2();
        AchievementManager.Detect_Achv_3();
        AchievementManager.Detect_Achv_4();

        AchievementManager.Detect_Achv_5();
        AchievementManager.Detect_Achv_6();
        AchievementManager.Detect_Achv_7();
        AchievementManager.Detect_Achv_8();

        AchievementManager.Detect_Achv_13();
        AchievementManager.Detect_Achv_14();

        AchievementManager.Detect_Achv_16();
        AchievementManager.Detect_Achv_17();
        AchievementManager.Detect_Achv_18();
        AchievementManager.Detect_Achv_19();
        AchievementManager.Detect_Achv_20();

        AchievementManager.Detect_Achv_21();
        AchievementManager.Detect_Achv_22();
        AchievementManager.Detect_Achv_23();
        AchievementManager.Detect_Achv_24();
        AchievementManager.Detect_Achv_25();

        AchievementManager.Detect_Achv_26();
        AchievementManager.Detect_Achv_27();
        AchievementManager.Detect_Achv_28();
        AchievementManager.Detect_Achv_29();
        AchievementManager.Detect_Achv_30();

        AchievementManager.Detect_Achv_31();
        AchievementManager.Detect_Achv_32();
        AchievementManager.Detect_Achv_33();
        AchievementManager.Detect_Achv_34();
        AchievementManager.Detect_Achv_35();

        AchievementManager.Detect_Achv_36();
        AchievementManager.Detect_Achv_37();

        AchievementManager.Detect_Achv_43();
        AchievementManager.Detect_Achv_44();
        AchievementManager.Detect_Achv_45();
        AchievementManager.Detect_Achv_46();
        AchievementManager.Detect_Achv_47();
        AchievementManager.Detect_Achv_48();
        AchievementManager.Detect_Achv_49();
    }

    /// <summary>
    /// Shows the achievement panel with its backdrop, refreshes both sets of labels, and then has
    /// Data_Singleton recompute the star counts for Easy, Hard and Hell.
    /// </summary>
    public void Bttn_OpenGameCenterPanel()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        Achievement_Panel.SetActive(true);
        IOSSocial_Background.SetActive(true);

        GamePlaySingletonData.RefreshLanguageUILabel(Achievement_Panel.transform);
        GamePlaySingletonData.RefreshLanguageUILabel(IOSSocial_Background.transform);

        Data_Singleton.CaculateStarNum_Easy();
        Data_Singleton.CaculateStarNum_Hard();
        Data_Singleton.CaculateStarNum_Hell();
    }

    /// <summary>
    /// Refreshes the badge, then hides both objects that the open handler showed.
    /// </summary>
    public void Bttn_CloseGameCenterPanel()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        RefreshAchievement(); 

        Achievement_Panel.SetActive(false);
        IOSSocial_Background.SetActive(false);
    }

    /// <summary>
    /// Loads the main menu by scene name without showing LoadingBackground.
    /// </summary>
    public void BacktoMainMenu()
    {
        Application.LoadLevel("Level_MainMenu");
    }

    /// <summary>
    /// Acts only while NGUI reports an object under the pointer; otherwise the call is ignored. It
    /// selects reward mode 4, level 1, which ConfirmLoadLevel would load as Level_4_1. There is no
    /// help-panel check here, and LoadSpecificLevel adds none.
    /// </summary>
    public void BttnClick_RewardsLevel_Oil()
    {
        if (UICamera.hoveredObject != null)
        {
            LoadSpecificLevel(4, 1, 0);
        }
    }

    /// <summary>
    /// Checks the help panel first, then the same hover condition. RewardLevel_Cannon itself has
    /// neither check.
    /// </summary>
    public void BttnClick_RewardsLevel_Cannon()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        if (UICamera.hoveredObject != null)
        {
            RewardLevel_Cannon();
        }
    }

    /// <summary>
    /// Selects reward mode 5, level 1, which ConfirmLoadLevel loads as Level_5_1 after charging.
    /// </summary>
    public void RewardLevel_Cannon()
    {
        LoadSpecificLevel(5, 1, 0);
    }


    /// <summary>
    /// Shows the badge when at least one index has Achievement_Get 1 and Achievement_Got 0.
    /// Achievement_Got must be at least as long as Achievement_Get, and an empty Achievement_Get
    /// hides the badge.
    /// </summary>
    public void RefreshAchievement()
    {
        b_ShowTips = false;

        for (int i = 0; i < Singleton_Achievement.Achievement_Get.Length; i++)
        {
            if (Singleton_Achievement.Achievement_Get[i] == 1 && Singleton_Achievement.Achievement_Got[i] == 0)
            {
                b_ShowTips = true;
            }
        }

        if (b_ShowTips)
        {
            Tips_Achv.SetActive(true);
        }
        else
        {
            Tips_Achv.SetActive(false);
        }
    }

    /// <summary>
    /// A playTimes_LuckyDraw of 0 restarts the button's tween from its first frame. Any other count
    /// stops the tween and restores normal scale.
    /// </summary>
    public void RefreshLuckyDrawTips()
    {
        if (Singleton_GameCurrency.playTimes_LuckyDraw == 0)
        {
            Tips_BttnAnim_LuckyDraw.enabled = true;
            Tips_BttnAnim_LuckyDraw.ResetToBeginning();
            Tips_BttnAnim_LuckyDraw.Play();
        }
        else
        {
            Tips_BttnAnim_LuckyDraw.ResetToBeginning();
            Tips_BttnAnim_LuckyDraw.enabled = false;
#pragma warning disable // Tips_Not play => not update to the beginning  => not scaled
            Tips_BttnAnim_LuckyDraw.transform.localScale = Vector3.one;
#pragma warning restore

        }
    }

    /// <summary>
    /// Puts title in Label_Tips and name in Label_Name, restarts every tween under the pop-up, and
    /// schedules Update to hide it 3 seconds later. Both child labels must exist, or the lookup
    /// throws NullReferenceException.
    /// </summary>
    public void Show_AchvTips(string name, string title)
    {
        PanelTips_NewAchvText.SetActive(true);

        UILabel _tips = PanelTips_NewAchvText.transform.FindChild("Label_Tips").GetComponent<UILabel>();
        _tips.text = title;

        UILabel _name = PanelTips_NewAchvText.transform.FindChild("Label_Name").GetComponent<UILabel>();
        _name.text = name.ToString();

        // Skips fetching the array when the pop-up has no tweens at all.
        if (PanelTips_NewAchvText.GetComponentInChildren<UITweener>())
        {

            UITweener[] tweens = PanelTips_NewAchvText.GetComponentsInChildren<UITweener>();
            for (int i = 0; i < tweens.Length; i++)
            {
                tweens[i].ResetToBeginning();
                tweens[i].Play();
            }

        }

        // A second call within 3 seconds pushes the hide time out again from the new call.
        timer_Achv = Time.time + 3.0f;

        // Updates the badge, in case the new achievement is now waiting to be collected.
        RefreshAchievement();
    }

    /// <summary>
    /// Does nothing unless the SDK trigger enables iOS native support and an IOSNative_Control
    /// exists in the scene. The object is looked up twice, once to test for it and once to cast it.
    /// </summary>
    public void ButtonClick_OpenAchievement()
    {
        if (!GamePlaySingletonData.SDKTrigger.b_IOSNative)
        {
            return;
        }

        if (FindObjectOfType(typeof(IOSNative_Control)))
        {
            IOSNative_Control c_IOSNativeControl;
            c_IOSNativeControl = (IOSNative_Control)FindObjectOfType(typeof(IOSNative_Control));
            c_IOSNativeControl.IOS_ShowAchievement();
        }
    }
}
