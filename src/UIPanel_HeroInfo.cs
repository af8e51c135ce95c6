/*
 * Drives a hero detail panel: it shows the selected hero's name, icon and model, lets the player
 * buy a locked hero, and lets the player pick pending upgrade levels for move speed, cool-down and
 * skill power, then pay for them in one step. OnEnable takes the hero index from Data_Singleton
 * and calls InzAndRefreshThisHero, which runs Inz once to cache child widgets and then rebuilds
 * the level toggles from the saved levels. Toggle and Add clicks store a pending level per
 * attribute, sum its per-level costs and call CaculateCurrencyCost, which writes the total label
 * and the b_NotEnoughCurrency flag that BttnClick_Ok reads. BttnClick_Ok then either charges the
 * chosen currency and saves the pending levels, or, with nothing to pay, saves this hero as
 * selected and closes the panel. While the tutorial help panel is showing, showHelpStep decides
 * which buttons respond.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

/// <summary>
/// Every widget reference is looked up by a fixed child path under this object in Inz. If a child
/// is renamed or moved in the hierarchy, the matching FindChild returns null and the GetComponent
/// or gameObject access that follows it throws.
/// </summary>
public class UIPanel_HeroInfo : MonoBehaviour {

    private GameManager gamemanager;
    /// <summary>
    /// Opened when an unlock or upgrade costs more diamonds than the player holds in the free
    /// version, after the hero model is hidden.
    /// </summary>
    public UIPanel_Shop shop;
    /// <summary>
    /// Shown instead of the shop when coins run short outside the free version.
    /// </summary>
    public GameObject notenoughcoin;
    /// <summary>
    /// Set by CaculateCurrencyCost when the pending total in the chosen currency exceeds the
    /// player's balance. BttnClick_Ok reads it to choose between charging and sending the player to
    /// the shop or the not-enough-coin object. The locked-hero branch of CaculateCurrencyCost
    /// leaves it as it was.
    /// </summary>
    bool b_NotEnoughCurrency;
    /// <summary>
    /// True when the coin price is shown and charged, false for diamonds; it starts true and only
    /// ValueChange changes it here.
    /// </summary>
    private bool selectedCurrency_Coin = true;
    /// <summary>
    /// Guards the one-time widget lookup in Inz; InzAndRefreshThisHero checks it on every refresh.
    /// </summary>
    private bool initials = false;
    /// <summary>
    /// Index into gamemanager.Characters and into Data_Singleton's per-hero arrays; the previous
    /// and next buttons wrap it around.
    /// </summary>
    private int currentHeroIndex;
    private GameObject panel_Currency;
    private UISprite heroIcon;
    private UIToggle Toggle_Coin;
    private UIToggle Toggle_Diamond;
    /// <summary>
    /// Six toggles per attribute, where array slot i stands for upgrade level i; slots up to the
    /// saved level are shown filled and locked.
    /// </summary>
    private UIToggle[] Toggles_MoveSpeed;
    private UIToggle[] Toggles_CoolDown;
    private UIToggle[] Toggles_SkillPower;
    /// <summary>
    /// Overlay sprites under each toggle that mark a level picked but not yet paid for; the
    /// TweenColor arrays below animate them.
    /// </summary>
    private UISprite[] TempFillIn_MoveSpeed;
    private UISprite[] TempFillIn_CoolDown;
    private UISprite[] TempFillIn_SkillPower;
    private GameObject ResetButton_MoveSpeed;
    private GameObject ResetButton_CoolDown;
    private GameObject ResetButton_SkillPower;
    private GameObject AddButton_MoveSpeed;
    private GameObject AddButton_CoolDown;
    private GameObject AddButton_SkillPower;
    private TweenColor[] Tween_MoveSpeed;
    private TweenColor[] Tween_CoolDown;
    private TweenColor[] Tween_SkillPower;

    /// <summary>
    /// Pending target level per attribute. 0 means nothing is pending, since level 0 is the
    /// starting level and BttnClick_Ok writes back only nonzero values.
    /// </summary>
    private int tempNewLevel_MoveSpeed = 0;
    private int tempNewLevel_CoolDown = 0;
    private int tempNewLevel_SkillPower = 0;

    private CharacterSystem thisHeroCharacterSystem;
    private UILabel label_HeroName;
    private UILabel label_AllCost;
    private UILabel label_title_MoveSpeed;
    private UILabel label_title_CoolDown;
    private UILabel label_title_SkillPower;
    /// <summary>
    /// Per-attribute sums of the costs of the pending levels, in both currencies;
    /// CaculateCurrencyCost adds them into the totals below.
    /// </summary>
    private int CoinCost_MoveSpeed;
    private int DiamondCost_MoveSpeed;
    private int CoinCost_CoolDown;
    private int DiamondCost_CoolDown;
    private int CoinCost_SkillPower;
    private int DiamondCost_SkillPower;
    /// <summary>
    /// Sum of the three per-attribute costs. BttnClick_Ok treats both totals at or below zero as a
    /// plain hero selection with nothing to buy.
    /// </summary>
    private int CoinCost_All;
    private int DiamondCost_All;

    // Panel_lock
    private GameObject Panel_Lock;
    private UISprite icon_Hero_Unlock;
    private UILabel lbl_Hero_Unlock;
    /// <summary>
    /// Price of the locked hero on display. RefreshPanelLock sets it from the diamond cost in the
    /// free version and from the coin cost otherwise, and Bttn_UnlockHero charges it.
    /// </summary>
    private int unlockCost;

    //oddInfo;
    private GameObject Panel_Lock_MysteryOdd;
    /// <summary>
    /// Hero index 6 replaces the normal lock panel: the mystery lock is shown while it is locked,
    /// and this info panel once it is unlocked.
    /// </summary>
    private GameObject Panel_OddInfo;

    private GameObject Panel_Info;
    private UILabel lbl_HeroDes;

    /// <summary>
    /// Holds the per-hero attribute tables. SwitchHeroIndexToListIndex maps currentHeroIndex to a
    /// slot in its Characters list, and the length of each attribute array there sets the highest
    /// level the Add buttons allow.
    /// </summary>
    private List_Character listcharacter;

    //引导英雄提升属性步骤：
    //第一次引导（升移动速度）
    int showHelpStep = 0;
    UIPanel_HeroObjects heroObj;
    /// <summary>
    /// True while the description timer coroutine is running, so Bttn_OpenHeroInfo knows to restart
    /// the timer rather than start a second one.
    /// </summary>
    bool b_heroinfoPlaying = false;


    /// <summary>
    /// Each time the panel becomes active it starts from the hero stored as selected, so the hero
    /// the player browsed to last time is not kept.
    /// </summary>
    private void OnEnable()
    {
        currentHeroIndex = Data_Singleton.selectedHeroIndex;
        InzAndRefreshThisHero();
    }
    /// <summary>
    /// One-time setup: finds the scene objects this panel talks to, caches every child widget by
    /// path, and hides the reset buttons and the description panel. It is reached only through
    /// InzAndRefreshThisHero while initials is false.
    /// </summary>
    void Inz()
    {
        
        // Each lookup takes the first matching object in the loaded scene; if none is present the
        // field stays null and later calls through it fail.
        listcharacter = (List_Character)FindObjectOfType(typeof(List_Character));

        gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));
        heroObj = (UIPanel_HeroObjects)FindObjectOfType(typeof(UIPanel_HeroObjects));
        panel_Currency = transform.FindChild("Panel/Panel/Panel_Currency").gameObject;
        // The currency selector is shown only in the free version, so outside it the player cannot
        // switch away from coins through this panel.
        if (GamePlaySingletonData.b_FreeVersion)
        {
            panel_Currency.SetActive(true);
        }
        else
        {
            panel_Currency.SetActive(false);
        }
        heroIcon = transform.FindChild("Panel/Panel/Panel_HeroInfo/Icon").GetComponent<UISprite>();
        Toggle_Coin = transform.FindChild("Panel/Panel/Panel_Currency/Button_Select_Coin").GetComponent<UIToggle>();
        Toggle_Diamond = transform.FindChild("Panel/Panel/Panel_Currency/Button_Select_Diamond").GetComponent<UIToggle>();
        // The arrays are sized for six levels to match the six Button_Level0N children found in
        // the loop below.
        Toggles_MoveSpeed = new UIToggle[6];
        Toggles_CoolDown = new UIToggle[6];
        Toggles_SkillPower = new UIToggle[6];
        Tween_MoveSpeed = new TweenColor[6];
        Tween_CoolDown = new TweenColor[6];
        Tween_SkillPower = new TweenColor[6];
        TempFillIn_MoveSpeed = new UISprite[6];
        TempFillIn_CoolDown = new UISprite[6];
        TempFillIn_SkillPower = new UISprite[6];
        tempNewLevel_MoveSpeed = 0;
        tempNewLevel_CoolDown = 0;
        tempNewLevel_SkillPower = 0;
        ResetButton_MoveSpeed = transform.FindChild("Panel/Panel/Panel_MoveSpeed/Button_Reset").gameObject;
        ResetButton_MoveSpeed.SetActive(false);
        ResetButton_CoolDown = transform.FindChild("Panel/Panel/Panel_CoolDown/Button_Reset").gameObject;
        ResetButton_CoolDown.SetActive(false);
        ResetButton_SkillPower = transform.FindChild("Panel/Panel/Panel_SkillPower/Button_Reset").gameObject;
        ResetButton_SkillPower.SetActive(false);
        AddButton_MoveSpeed = transform.FindChild("Panel/Panel/Panel_MoveSpeed/Button_Add").gameObject;
        AddButton_CoolDown = transform.FindChild("Panel/Panel/Panel_CoolDown/Button_Add").gameObject;
        AddButton_SkillPower = transform.FindChild("Panel/Panel/Panel_SkillPower/Button_Add").gameObject;
        // Children are named Button_Level01 to Button_Level06, so slot i takes the name built from
        // i + 1. Each toggle must have a TempFill child that carries a UISprite and a TweenColor.
        for (int i = 0; i < 6; i++)
        {
            Toggles_MoveSpeed[i] = transform.FindChild("Panel/Panel/Panel_MoveSpeed/Button_Level0" + (i + 1).ToString()).GetComponent<UIToggle>();
            Toggles_CoolDown[i] = transform.FindChild("Panel/Panel/Panel_CoolDown/Button_Level0" + (i + 1).ToString()).GetComponent<UIToggle>();
            Toggles_SkillPower[i] = transform.FindChild("Panel/Panel/Panel_SkillPower/Button_Level0" + (i + 1).ToString()).GetComponent<UIToggle>();
            TempFillIn_MoveSpeed[i] = Toggles_MoveSpeed[i].transform.FindChild("TempFill").GetComponent<UISprite>();
            TempFillIn_CoolDown[i] = Toggles_CoolDown[i].transform.FindChild("TempFill").GetComponent<UISprite>();
            TempFillIn_SkillPower[i] = Toggles_SkillPower[i].transform.FindChild("TempFill").GetComponent<UISprite>();
            Tween_MoveSpeed[i] = TempFillIn_MoveSpeed[i].GetComponent<TweenColor>();
            Tween_CoolDown[i] = TempFillIn_CoolDown[i].GetComponent<TweenColor>();
            Tween_SkillPower[i] = TempFillIn_SkillPower[i].GetComponent<TweenColor>();
        }
        label_HeroName = transform.FindChild("Panel/Panel/Label_HeroName").GetComponent<UILabel>();
        label_AllCost = transform.FindChild("Panel/Panel/Button_OK/Animation/Label_AllCost").GetComponent<UILabel>();
        GamePlaySingletonData.RefreshLanguageUILabel(transform);
        b_NotEnoughCurrency = false;

        // newly add
        Panel_Lock = transform.FindChild("Panel/Panel_Lock").gameObject;
        lbl_Hero_Unlock = Panel_Lock.transform.FindChild("Button/Label_Cost").GetComponent<UILabel>();
        icon_Hero_Unlock = Panel_Lock.transform.FindChild("Button/Sprite").GetComponent<UISprite>();
        unlockCost = 0;

        //odd info
        Panel_Lock_MysteryOdd = transform.FindChild("Panel/Panel_Lock_MysteryOdd").gameObject;
        Panel_OddInfo = transform.FindChild("Panel/Panel/odd_Info").gameObject;

        //描述介绍池子；
        Panel_Info = transform.FindChild("Panel/Panel/Panel_Info").gameObject;
        // The description panel starts hidden and opens only through Bttn_OpenHeroInfo.
        Panel_Info.SetActive(false);
        lbl_HeroDes = Panel_Info.transform.FindChild("Anim/Label_Des").GetComponent<UILabel>();


        label_title_MoveSpeed = transform.FindChild("Panel/Panel/Panel_MoveSpeed/Label_Title").GetComponent<UILabel>();
        label_title_CoolDown = transform.FindChild("Panel/Panel/Panel_CoolDown/Label_Title").GetComponent<UILabel>();
        label_title_SkillPower = transform.FindChild("Panel/Panel/Panel_SkillPower/Label_Title").GetComponent<UILabel>();

        //游戏引导
        if (Singleton_Achievement.GuidToHeroUpgrade == 0 && Singleton_Achievement.b_showingHelpPanel && showHelpStep == 0)
        {
            // Starts the upgrade tutorial the first time the panel initializes while the help
            // panel is up and the guide is not yet complete. Because Inz runs once, this check
            // runs once per component.
            showHelpStep = 1;
            UI_MainLevel_Help help = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));
            help.ShowNextHelp_HeroInfo(2);
        }

        // Set last, so an exception in any lookup above leaves initials false and the next refresh
        // runs the whole setup again.
        initials = true;
    }

    /// <summary>
    /// Shows the localized description of the current hero and hides the hero model. It then starts
    /// or restarts an 18-second timer that brings the model back.
    /// </summary>
    public void Bttn_OpenHeroInfo()
    {
        Panel_Info.SetActive(true);
        lbl_HeroDes.gameObject.SetActive(true);
        // Resetting before playing makes the intro tween replay from the start on each open.
        Panel_Info.GetComponentInChildren<UITweener>().ResetToBeginning();
        Panel_Info.GetComponentInChildren<UITweener>().Play();
        //播放本地语言介绍
        if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
        {
            // Only these four languages set the text; with any other language the label keeps
            // whatever it held before.
            lbl_HeroDes.text = listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrBaseAttri.Descrtiption;
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
        {
            lbl_HeroDes.text = listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrBaseAttri.Descrtiption_ENG;
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
        {
            lbl_HeroDes.text = listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrBaseAttri.Descrtiption_Thai;
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
        {
            lbl_HeroDes.text = listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrBaseAttri.Descrtiption_Vitnam;
        }
        heroObj.HideChickObj();
        // The coroutine is started and stopped by name so that StopCoroutine with the same string
        // can cancel it. A second open stops the running one first, so the 18 seconds count from
        // the latest click and two timers never overlap.
        if (!b_heroinfoPlaying)
        {
            b_heroinfoPlaying = true;
            StartCoroutine("waitTime_closeHeroInfo");
        }
        else
        {
            StopCoroutine("waitTime_closeHeroInfo");
            StartCoroutine("waitTime_closeHeroInfo");
        }
        
    }

    /// <summary>
    /// After 18 seconds it shows the model of the current hero again and clears the running flag;
    /// it does not hide the description panel itself.
    /// </summary>
    IEnumerator waitTime_closeHeroInfo()
    {
        yield return new WaitForSeconds(18.0f);
        heroObj.ShowChick(gamemanager.Characters[currentHeroIndex].name);
        if (b_heroinfoPlaying)
        {
            b_heroinfoPlaying = false;
        }
    }

    /// <summary>
    /// Hides the description and cancels the model timer. It returns at once while the help panel
    /// is showing, leaving both the description and the timer as they are.
    /// </summary>
    void CloseHeroInfo()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
            return;
        lbl_HeroDes.gameObject.SetActive(false);
        StopCoroutine("waitTime_closeHeroInfo");
        if (b_heroinfoPlaying)
        {
            b_heroinfoPlaying = false;
        }
        // The model that a refresh of the open panel shows stays.
        if (!gameObject.activeSelf)
            heroObj.HideChickObj();
        Panel_Info.SetActive(false);
    }

    /// <summary>
    /// Chooses which overlay covers the panel for the given hero. Index 6 has its own pair of
    /// panels, index 0 is treated as unlocked, and any other hero whose HeroUnlocked entry is 0
    /// gets the purchase panel with its price.
    /// </summary>
    void RefreshPanelLock(int heroindex)
    {
        if (heroindex == 6)
        {
            if (Data_Singleton.HeroUnlocked[heroindex] == 0)
            {
                Panel_Lock.SetActive(false);
                Panel_Lock_MysteryOdd.SetActive(true);
                Panel_OddInfo.SetActive(false);
            }
            else
            {
                Panel_OddInfo.SetActive(true);
                Panel_Lock_MysteryOdd.SetActive(false);
                Panel_Lock.SetActive(false);
            }
            
            
        }
        else
        {
            // HeroUnlocked holds 0 for a locked hero and a positive value once bought;
            // Bttn_UnlockHero writes 1.
            if (Data_Singleton.HeroUnlocked[heroindex] > 0 || heroindex == 0)
            {
                Panel_Lock.SetActive(false);
                Panel_Lock_MysteryOdd.SetActive(false);
                Panel_OddInfo.SetActive(false);
            }
            else
            {
                Panel_Lock.SetActive(true);
                Panel_Lock_MysteryOdd.SetActive(false);
                Panel_OddInfo.SetActive(false);
                // The price is read for currentHeroIndex; every call in this class passes that
                // same index as heroindex.
                if (GamePlaySingletonData.b_FreeVersion)
                {
                    unlockCost = listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrUnlockCost.DiamondCost;
                    icon_Hero_Unlock.spriteName = "XJ_11";
                }
                else
                {
                    unlockCost = listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrUnlockCost.CoinCost;
                    icon_Hero_Unlock.spriteName = "XJ_21";
                }
                // For example, a coin cost of 500 shows as x500.
                lbl_Hero_Unlock.text = "x" + unlockCost.ToString();
            }
        }
    }

    /// <summary>
    /// Opens the Level_6_1 scene only once hero 6 is unlocked; otherwise the click is ignored.
    /// </summary>
    public void Bttn_Check_LevelMode_6_1()
    {
        if (Data_Singleton.HeroUnlocked[6] == 0)
            return;
        Application.LoadLevel("Level_6_1");
    }
    /// <summary>
    /// Buys the shown hero with diamonds in the free version, or with coins otherwise. On success
    /// it deducts and records the balance, marks and saves the hero as unlocked, rebuilds the panel
    /// and checks the related achievement. On a shortage it hides the model and opens the shop or
    /// the not-enough-coin object.
    /// </summary>
    public void Bttn_UnlockHero()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
            return;
        if (GamePlaySingletonData.b_FreeVersion)
        {
            // Example: with 120 diamonds and unlockCost 100, the player keeps 20 and the hero is
            // unlocked; with 80 diamonds the shop opens and nothing is deducted.
            if (Singleton_GameCurrency.crrtDiamond >= unlockCost)
            {
                Singleton_GameCurrency.crrtDiamond -= unlockCost;
                Singleton_GameCurrency.Rcd_CrrtDiamond();
                // HeroUnlocked must be set before the refresh. InzAndRefreshThisHero and
                // CaculateCurrencyCost both read it to show the Add buttons and to put the Select
                // label in place of Buy.
                Data_Singleton.HeroUnlocked[currentHeroIndex] = 1;
                Data_Singleton.SaveHeroUnlocked_(currentHeroIndex);
                InzAndRefreshThisHero();
                RefreshPanelLock(currentHeroIndex);
                CaculateCurrencyCost();

                AchievementManager.Detect_Achv_6();
            }
            else
            {
                // Hides the hero model before the shop opens over the panel.
                heroObj.HideChickObj();
                shop.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Singleton_GameCurrency.crrtCoin >= unlockCost)
            {
                Singleton_GameCurrency.crrtCoin -= unlockCost;
                Singleton_GameCurrency.Rcd_CrrtCoin();
                Data_Singleton.HeroUnlocked[currentHeroIndex] = 1;
                Data_Singleton.SaveHeroUnlocked_(currentHeroIndex);
                InzAndRefreshThisHero();
                RefreshPanelLock(currentHeroIndex);
                CaculateCurrencyCost();

                AchievementManager.Detect_Achv_6();
            }
            else
            {
                heroObj.HideChickObj();
                if (GamePlaySingletonData.b_FreeVersion)
                {
                    shop.gameObject.SetActive(true);
                }
                else
                {
                    notenoughcoin.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Replays every UITweener below the chosen root. When first is true that is the whole panel;
    /// otherwise it is only the Panel/Panel subtree, which is what hero switching uses.
    /// </summary>
    public void PlayUIAnimation(bool first)
    {
        Transform t = transform;
        if (!first)
        {
            t = transform.FindChild("Panel/Panel");
        }
        // This overload of GetComponentsInChildren collects tweeners only on active objects.
        UITweener[] tweeners = t.GetComponentsInChildren<UITweener>();
        if (tweeners != null)
        {
            for (int i = 0; i < tweeners.Length; i++)
            {
                tweeners[i].ResetToBeginning();
                tweeners[i].PlayForward();
            }
        }
    }

    /// <summary>
    /// Rebuilds the whole panel for currentHeroIndex from saved data: lock overlay, name, icon,
    /// model, Add buttons, level toggles and attribute titles. It then clears every pending level
    /// and cost, so any unsaved pick is lost. BttnClick_Ok calls it after saving so the toggles
    /// show the new saved levels.
    /// </summary>
    public void InzAndRefreshThisHero()
    {
        // Does nothing while the panel is inactive; OnEnable calls it again once the panel is
        // shown.
        if (!gameObject.activeSelf)
            return;
        if (!initials)
        {
            Inz();
        }

        RefreshPanelLock(currentHeroIndex);

        ResetButton_MoveSpeed.SetActive(false);
        ResetButton_CoolDown.SetActive(false);
        ResetButton_SkillPower.SetActive(false);
        tempNewLevel_MoveSpeed = 0;
        tempNewLevel_CoolDown = 0;
        tempNewLevel_SkillPower = 0;
        // All of the hero's data is skipped if no GameManager was found, but the costs below are
        // still cleared.
        if (gamemanager)
        {
            heroObj.ShowChick(gamemanager.Characters[currentHeroIndex].name);
            thisHeroCharacterSystem = gamemanager.Characters[currentHeroIndex].GetComponent<CharacterSystem>();
            if (thisHeroCharacterSystem.ChrBaseAttri.Icon)
            {
                heroIcon.spriteName = thisHeroCharacterSystem.ChrBaseAttri.Icon.name;
            }
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
            {
                label_HeroName.text = thisHeroCharacterSystem.ChrBaseAttri.Name_CHN;
            }
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
            {
                label_HeroName.text = thisHeroCharacterSystem.ChrBaseAttri.Name_ENG;
            }
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
            {
                label_HeroName.text = thisHeroCharacterSystem.ChrBaseAttri.Name_Thai;
            }
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
            {
                label_HeroName.text = thisHeroCharacterSystem.ChrBaseAttri.Name_Vitname;
            }
            // Locked heroes get no Add buttons. Hero 0 also skips the general rule: only its move
            // speed Add button can appear, and only while it is below the top level of its move
            // speed table.
            if (Data_Singleton.HeroUnlocked[currentHeroIndex] == 0 || currentHeroIndex == 0)
            {
                AddButton_CoolDown.SetActive(false);
                AddButton_MoveSpeed.SetActive(false);
                AddButton_SkillPower.SetActive(false);
                if (currentHeroIndex == 0 && Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_MoveSpeed < listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.MoveSpeed_.Length - 1 )
                {
                    AddButton_MoveSpeed.SetActive(true);
                }
            }
            else
            {
                // An Add button appears only when the attribute has more than one level and the
                // saved level is below the last index of the table. Example: a table of 4 entries
                // with saved level 2 shows the button; saved level 3 hides it.
                if (thisHeroCharacterSystem.ChrUpgradableAttri.MoveSpeed_.Length > 1 && Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_MoveSpeed < listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.MoveSpeed_.Length - 1)
                {
                    AddButton_MoveSpeed.SetActive(true);
                }
                else
                {
                    AddButton_MoveSpeed.SetActive(false);
                }
                if (thisHeroCharacterSystem.ChrUpgradableAttri.CoolDown_.Length > 1 && Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_CoolDown < listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_.Length - 1)
                {
                    AddButton_CoolDown.SetActive(true);
                }
                else
                {
                    AddButton_CoolDown.SetActive(false);
                }
                if (thisHeroCharacterSystem.ChrUpgradableAttri.SkillPower_.Length > 1 && Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_SkillPower < listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_.Length - 1)
                {
                    AddButton_SkillPower.SetActive(true);
                }
                else
                {
                    AddButton_SkillPower.SetActive(false);
                }
            }
            // Slot 0 is the starting level and is kept hidden. Slots 1 up to Length - 1 of each
            // upgrade table are shown and the rest are hidden. Pending overlays and their tweens
            // are cleared in every slot.
            for (int i = 0; i < 6; i++)
            {
                if (i < thisHeroCharacterSystem.ChrUpgradableAttri.MoveSpeed_.Length && i != 0)
                {
                    Toggles_MoveSpeed[i].gameObject.SetActive(true);
                }
                else
                {
                    Toggles_MoveSpeed[i].gameObject.SetActive(false);
                }
                if (i < thisHeroCharacterSystem.ChrUpgradableAttri.CoolDown_.Length && i != 0)
                {
                    Toggles_CoolDown[i].gameObject.SetActive(true);
                }
                else
                {
                    Toggles_CoolDown[i].gameObject.SetActive(false);
                }
                if (i < thisHeroCharacterSystem.ChrUpgradableAttri.SkillPower_.Length && i != 0)
                {
                    Toggles_SkillPower[i].gameObject.SetActive(true);
                }
                else
                {
                    Toggles_SkillPower[i].gameObject.SetActive(false);
                }
                TempFillIn_MoveSpeed[i].gameObject.SetActive(false);
                TempFillIn_CoolDown[i].gameObject.SetActive(false);
                TempFillIn_SkillPower[i].gameObject.SetActive(false);
                Tween_MoveSpeed[i].enabled = false;
                Tween_CoolDown[i].enabled = false;
                Tween_SkillPower[i].enabled = false;
                // Levels already bought are shown as on and made unclickable by disabling both the
                // toggle and its UIButton, while higher levels stay clickable. Example: saved
                // level 2 locks slots 0 to 2 and leaves 3 to 5 open.
                if (i <= Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_MoveSpeed)
                {
                    Toggles_MoveSpeed[i].value = true;
                    Toggles_MoveSpeed[i].enabled = false;
                    Toggles_MoveSpeed[i].GetComponent<UIButton>().enabled = false;
                }
                else
                {
                    Toggles_MoveSpeed[i].value = false;
                    Toggles_MoveSpeed[i].enabled = true;
                    Toggles_MoveSpeed[i].GetComponent<UIButton>().enabled = true;
                }
                if (i <= Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_CoolDown)
                {
                    Toggles_CoolDown[i].value = true;
                    Toggles_CoolDown[i].enabled = false;
                    Toggles_CoolDown[i].GetComponent<UIButton>().enabled = false;
                }
                else
                {
                    Toggles_CoolDown[i].value = false;
                    Toggles_CoolDown[i].enabled = true;
                    Toggles_CoolDown[i].GetComponent<UIButton>().enabled = true;
                }
                if (i <= Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_SkillPower)
                {
                    Toggles_SkillPower[i].value = true;
                    Toggles_SkillPower[i].enabled = false;
                    Toggles_SkillPower[i].GetComponent<UIButton>().enabled = false;
                }
                else
                {
                    Toggles_SkillPower[i].value = false;
                    Toggles_SkillPower[i].enabled = true;
                    Toggles_SkillPower[i].GetComponent<UIButton>().enabled = true;
                }
            }

            // Attribute titles are set per language. Hero 6 gets an empty move speed title. The
            // cool-down and skill power titles are cleared when that hero's table is missing or
            // empty.
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
            {
                if (currentHeroIndex != 6)
                {
                    label_title_MoveSpeed.text = "移动速度";
                }
                else
                {
                    label_title_MoveSpeed.text = string.Empty;
                }

                if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_ != null && listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_.Length != 0)
                {
                    label_title_CoolDown.text = "冷却时间";
                }
                else
                {
                    label_title_CoolDown.text = string.Empty;
                }

                if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_ != null && listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_.Length > 0)
                {
                    // In Chinese the skill title follows the first nonzero field of the first
                    // skill power entry, checked in the order Number, RocketSpeed, LastTime,
                    // Range. If all of them are zero, the label keeps its previous text.
                    if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_[0].Number > 0)
                    {
                        label_title_SkillPower.text = "能力效果: 最大个数";
                    }
                    else if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_[0].RocketSpeed > 0)
                    {
                        label_title_SkillPower.text = "能力效果: 火箭速度";
                    }
                    else if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_[0].LastTime > 0)
                    {
                        label_title_SkillPower.text = "能力效果: 持续时间";
                    }
                    else if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_[0].Range > 0)
                    {
                        label_title_SkillPower.text = "能力效果: 影响范围";
                    }
                }
                else
                {
                    label_title_SkillPower.text = string.Empty;
                }
            }
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
            {
                if (currentHeroIndex != 6)
                {
                    label_title_MoveSpeed.text = "Speed";
                }
                else
                {
                    label_title_MoveSpeed.text = string.Empty;
                }

                if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_ != null && listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_.Length != 0)
                {
                    label_title_CoolDown.text = "Cool-Down";
                }
                else
                {
                    label_title_CoolDown.text = string.Empty;
                }

                if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_ != null && listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_.Length != 0)
                {
                    // The other languages choose the skill title by hero index 1 to 5 instead; any
                    // other index leaves the label as it was.
                    if (currentHeroIndex == 1)
                    {
                        label_title_SkillPower.text = "Skill: Bomb Amount";
                    }
                    else if (currentHeroIndex == 2)
                    {
                        label_title_SkillPower.text = "Skill: Rush Duration";
                    }
                    else if (currentHeroIndex == 3)
                    {
                        label_title_SkillPower.text = "Skill: Shock Range";
                    }

                    else if (currentHeroIndex == 4)
                    {
                        label_title_SkillPower.text = "Skill: Cloaking Time";
                    }

                    else if (currentHeroIndex == 5)
                    {
                        label_title_SkillPower.text = "Skill: Doll Amount";
                    }
                }
                else
                {
                    label_title_SkillPower.text = string.Empty;
                }
            }

            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
            {
                if (currentHeroIndex != 6)
                {
                    label_title_MoveSpeed.text = "Speed";
                }
                else
                {
                    label_title_MoveSpeed.text = string.Empty;
                }

                if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_ != null && listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_.Length != 0)
                {
                    label_title_CoolDown.text = "Cool-Down";
                }
                else
                {
                    label_title_CoolDown.text = string.Empty;
                }

                if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_ != null && listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_.Length != 0)
                {
                    if (currentHeroIndex == 1)
                    {
                        label_title_SkillPower.text = "Skill: Bomb Amount";
                    }
                    else if (currentHeroIndex == 2)
                    {
                        label_title_SkillPower.text = "Skill: Rush Duration";
                    }
                    else if (currentHeroIndex == 3)
                    {
                        label_title_SkillPower.text = "Skill: Shock Range";
                    }

                    else if (currentHeroIndex == 4)
                    {
                        label_title_SkillPower.text = "Skill: Cloaking Time";
                    }

                    else if (currentHeroIndex == 5)
                    {
                        label_title_SkillPower.text = "Skill: Doll Amount";
                    }
                }
                else
                {
                    label_title_SkillPower.text = string.Empty;
                }
            }

            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
            {
                if (currentHeroIndex != 6)
                {
                    label_title_MoveSpeed.text = "Speed";
                }
                else
                {
                    label_title_MoveSpeed.text = string.Empty;
                }

                if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_ != null && listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_.Length != 0)
                {
                    label_title_CoolDown.text = "Cool-Down";
                }
                else
                {
                    label_title_CoolDown.text = string.Empty;
                }

                if (listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_ != null && listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_.Length != 0)
                {
                    if (currentHeroIndex == 1)
                    {
                        label_title_SkillPower.text = "Skill: Bomb Amount";
                    }
                    else if (currentHeroIndex == 2)
                    {
                        label_title_SkillPower.text = "Skill: Rush Duration";
                    }
                    else if (currentHeroIndex == 3)
                    {
                        label_title_SkillPower.text = "Skill: Shock Range";
                    }

                    else if (currentHeroIndex == 4)
                    {
                        label_title_SkillPower.text = "Skill: Cloaking Time";
                    }

                    else if (currentHeroIndex == 5)
                    {
                        label_title_SkillPower.text = "Skill: Doll Amount";
                    }
                }
                else
                {
                    label_title_SkillPower.text = string.Empty;
                }
            }
        }

        // Pending costs are cleared so that CaculateCurrencyCost shows Select, or Buy for a locked
        // hero, for the hero just shown.
        CoinCost_MoveSpeed = 0;
        DiamondCost_MoveSpeed = 0;
        CoinCost_CoolDown = 0;
        DiamondCost_CoolDown = 0;
        CoinCost_SkillPower = 0;
        DiamondCost_SkillPower = 0;
        CoinCost_All = 0;
        DiamondCost_All = 0;
        CaculateCurrencyCost();
    }

    /// <summary>
    /// Steps to the previous hero, wrapping from 0 to the last entry of gamemanager.Characters;
    /// with 7 characters, 0 becomes 6. Ignored while the help panel is up.
    /// </summary>
    public void BttnClick_PreviousHero()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
            return;
        if (currentHeroIndex > 0)
        {
            currentHeroIndex--;
        }
        else if (currentHeroIndex == 0)
        {
            currentHeroIndex = gamemanager.Characters.Length - 1;
        }
        InzAndRefreshThisHero();
        PlayUIAnimation(false);
        RefreshPanelLock(currentHeroIndex);

        // The panel is still active when CloseHeroInfo checks it, so the model of the new hero
        // stays visible while the description closes.
        CloseHeroInfo();
    }
    /// <summary>
    /// Steps to the next hero, wrapping from the last index back to 0; ignored while the help panel
    /// is up.
    /// </summary>
    public void BttnClick_NextHero()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
            return;
        if (currentHeroIndex < gamemanager.Characters.Length - 1)
        {
            currentHeroIndex++;
        }
        else if (currentHeroIndex == gamemanager.Characters.Length - 1)
        {
            currentHeroIndex = 0;
        }
        InzAndRefreshThisHero();
        PlayUIAnimation(false);
        RefreshPanelLock(currentHeroIndex);
        CloseHeroInfo();
    }

    /// <summary>
    /// Confirms the panel. With a shortage it sends the player off to get more currency; with
    /// nothing to pay it selects this hero and closes; with a cost it charges, saves the pending
    /// levels and redraws. During the tutorial only step 3 lets it through.
    /// </summary>
    public void BttnClick_Ok()
    {
        if (Singleton_Achievement.b_showingHelpPanel && showHelpStep != 3)
            return;

        // The timer is stopped so that the model is not shown again over the shop or the notice.
        if (b_NotEnoughCurrency)
        {
            StopCoroutine("waitTime_closeHeroInfo");
            heroObj.HideChickObj();

            if (GamePlaySingletonData.b_FreeVersion)
                shop.gameObject.SetActive(true);
            else
                notenoughcoin.SetActive(true);

        }
        else if (!b_NotEnoughCurrency)
        {
            // No pending cost, so this is a plain selection: the hero index is saved, the help
            // chain and any LevelInfo panel are refreshed, and the selection achievements are
            // checked.
            if (CoinCost_All <= 0 && DiamondCost_All <= 0)
            {
                Data_Singleton.selectedHeroIndex = currentHeroIndex;
                Data_Singleton.SaveSelectedHeroIndex();

                RefreshHelp();
                heroObj.HideChickObj();
                gameObject.SetActive(false);


                // The LevelInfo panel is refreshed only if one exists in the scene.
                if (FindObjectOfType(typeof(UIPanel_LevelInfo)))
                {
                    UIPanel_LevelInfo levelInfo = (UIPanel_LevelInfo)FindObjectOfType(typeof(UIPanel_LevelInfo));
                    levelInfo.RefreshHeroInfo_FromHeroPanel();
                }

                AchievementManager.Detect_Achv_7();
                AchievementManager.Detect_Achv_8();
                AchievementManager.Detect_Achv_NoTracking(9, true);
            }
            else if (CoinCost_All > 0 && DiamondCost_All > 0)
            {
                // Only the currency picked in the selector is charged; the total in the other
                // currency is ignored. Example: CoinCost_All 300 with coins selected takes 300
                // coins and leaves diamonds alone.
                if (selectedCurrency_Coin)
                {
                    Singleton_GameCurrency.crrtCoin -= CoinCost_All;
                    Singleton_GameCurrency.Rcd_CrrtCoin();
                }
                else if (!selectedCurrency_Coin)
                {
                    Singleton_GameCurrency.crrtDiamond -= DiamondCost_All;
                    Singleton_GameCurrency.Rcd_CrrtDiamond();
                }
                // Zero means the attribute had no pending pick, so its saved level is left
                // unchanged.
                if (tempNewLevel_MoveSpeed != 0)
                {
                    Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_MoveSpeed = tempNewLevel_MoveSpeed;
                }
                if (tempNewLevel_CoolDown != 0)
                {
                    Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_CoolDown = tempNewLevel_CoolDown;
                }
                if (tempNewLevel_SkillPower != 0)
                {
                    Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_SkillPower = tempNewLevel_SkillPower;
                }
                // All three levels are saved, including unchanged ones. The refresh that follows
                // rebuilds the toggles from these saved values and clears the pending state.
                Data_Singleton.SaveMoveSpeedLevelOfHero(currentHeroIndex, Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_MoveSpeed);
                Data_Singleton.SaveCoolDownLevelOfHero(currentHeroIndex, Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_CoolDown);
                Data_Singleton.SaveSkillPowerLevelOfHero(currentHeroIndex, Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_SkillPower);
                InzAndRefreshThisHero();

                // A paid upgrade made outside the tutorial marks the upgrade guide as done, so
                // Inz's guide check no longer starts it.
                if (Singleton_Achievement.GuidToHeroUpgrade == 0 && !Singleton_Achievement.b_showingHelpPanel)
                {
                    Singleton_Achievement.GuidToHeroUpgrade = 1;
                    Singleton_Achievement.SaveGuidToHeroUpgrade();
                }
            }
        }
        CloseHeroInfo();

        //引导
        if (Singleton_Achievement.GuidToHeroUpgrade == 0 && Singleton_Achievement.b_showingHelpPanel && showHelpStep == 3)
        {
            // The tutorial's OK step moves to step 4 and asks the help panel for its next page.
            // GuidToHeroUpgrade is still 0 at this point, because the help panel was showing
            // during the save above.
            showHelpStep = 4;
            UI_MainLevel_Help help = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));
            help.ShowNextHelp_HeroInfo(5);
        }
    }

    /// <summary>
    /// Closes without changing the selected hero. Pending picks are dropped, and the next OnEnable
    /// rebuilds the panel from saved data.
    /// </summary>
    public void BttnClick_Close()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
            return;

        CloseHeroInfo();
        RefreshHelp();
        heroObj.HideChickObj();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Once the upgrade guide is done and the rewards-level guide has not been marked, asks the
    /// rewards panel to refresh its help. That panel must exist in the scene for this call.
    /// </summary>
    void RefreshHelp()
    {
        if (Singleton_Achievement.GuidToHeroUpgrade == 1 && Singleton_Achievement.GuidToRewardsLevel == 0)
        {
            UIPanel_RewardsLevel rewardsLevel = (UIPanel_RewardsLevel)FindObjectOfType(typeof(UIPanel_RewardsLevel));
            rewardsLevel.RefreshHelpPanel();
        }
    }
    /// <summary>
    /// Bound to the coin toggle: true selects coins and false diamonds, and the total label is
    /// recomputed in the new currency.
    /// </summary>
    public void ValueChange(bool value)
    {
        selectedCurrency_Coin = value;
        CaculateCurrencyCost();
    }

    #region Help Button

    /// <summary>
    /// Tutorial hook for step 2, which is reached only in the free version after the move speed
    /// pick; it moves the guide to step 3.
    /// </summary>
    public void BttnClick_Temp()
    {
        if (Singleton_Achievement.GuidToHeroUpgrade == 0 && Singleton_Achievement.b_showingHelpPanel && showHelpStep == 2)
        {
            UI_MainLevel_Help helpPanel = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));
            showHelpStep = 3;
            helpPanel.ShowNextHelp_HeroInfo(4);
        }
    }

    #endregion

    #region Toggles_MoveSpeed
    /// <summary>
    /// Each level button passes its slot, 0 to 5, to the shared refresh.
    /// </summary>
    public void BttnClick_Toggle_MoveSpeed01()
    {
        RefreshMoveSpeedUI(0);
    }
    public void BttnClick_Toggle_MoveSpeed02()
    {
        RefreshMoveSpeedUI(1);
    }
    public void BttnClick_Toggle_MoveSpeed03()
    {
        RefreshMoveSpeedUI(2);
    }
    public void BttnClick_Toggle_MoveSpeed04()
    {
        RefreshMoveSpeedUI(3);
    }
    public void BttnClick_Toggle_MoveSpeed05()
    {
        RefreshMoveSpeedUI(4);
    }
    public void BttnClick_Toggle_MoveSpeed06()
    {
        RefreshMoveSpeedUI(5);
    }
    /// <summary>
    /// Marks move speed level currentIndex as pending and prices it. Slots above the saved level
    /// and up to currentIndex get the animated overlay and add their costs. Slots above
    /// currentIndex are cleared, and slots at or below the saved level are left alone.
    /// </summary>
    private void RefreshMoveSpeedUI(int currentIndex)
    {
        // Unlike the other two attributes, this one still runs while the help panel is up. A move
        // speed pick at step 1 advances the tutorial to step 2 in the free version, where a
        // currency step follows, and to step 3 otherwise.
        if (Singleton_Achievement.GuidToHeroUpgrade == 0 && Singleton_Achievement.b_showingHelpPanel && showHelpStep == 1)
        {
            UI_MainLevel_Help helpPanel = (UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));
            if (GamePlaySingletonData.b_FreeVersion)
            {
                showHelpStep = 2;
                helpPanel.ShowNextHelp_HeroInfo(3);
            }
            else
            {
                showHelpStep = 3;
                helpPanel.ShowNextHelp_HeroInfo(4);
            }
        }

        // Costs are recomputed from scratch each time, so picking a lower slot after a higher one
        // lowers the price.
        CoinCost_MoveSpeed = 0;
        DiamondCost_MoveSpeed = 0;
        tempNewLevel_MoveSpeed = currentIndex;
        for (int i = 0; i < Toggles_MoveSpeed.Length; i++)
        {
            // Example: with saved level 1 and currentIndex 3, the costs of entries 2 and 3 of the
            // upgrade table are added. A pick at or below the saved level adds nothing, so the
            // cost stays 0.
            if (i > Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_MoveSpeed && i <= currentIndex)
            {
                TempFillIn_MoveSpeed[i].gameObject.SetActive(true);
                Tween_MoveSpeed[i].ResetToBeginning();
                Tween_MoveSpeed[i].enabled = true;
                Tween_MoveSpeed[i].PlayForward();
                Toggles_MoveSpeed[i].value = true;
                CoinCost_MoveSpeed += thisHeroCharacterSystem.ChrUpgradableAttri.MoveSpeed_[i].Cost.CoinCost;
                DiamondCost_MoveSpeed += thisHeroCharacterSystem.ChrUpgradableAttri.MoveSpeed_[i].Cost.DiamondCost;
            }
            else if (i > currentIndex)
            {
                Tween_MoveSpeed[i].enabled = false;
                TempFillIn_MoveSpeed[i].gameObject.SetActive(false);
                Toggles_MoveSpeed[i].value = false;
            }
        }
        // The Add button hides once the pick reaches the last index of the attribute table and
        // reappears for any lower pick.
        if (currentIndex == listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.MoveSpeed_.Length - 1)
        {
            AddButton_MoveSpeed.SetActive(false);
        }
        else
        {
            AddButton_MoveSpeed.SetActive(true);
        }

        CaculateCurrencyCost();
    }
    #endregion



    #region Toggles_CD
    public void BttnClick_Toggle_CoolDown01()
    {
        RefreshCoolDownUI(0);
    }
    public void BttnClick_Toggle_CoolDown02()
    {
        RefreshCoolDownUI(1);
    }
    public void BttnClick_Toggle_CoolDown03()
    {
        RefreshCoolDownUI(2);
    }
    public void BttnClick_Toggle_CoolDown04()
    {
        RefreshCoolDownUI(3);
    }
    public void BttnClick_Toggle_CoolDown05()
    {
        RefreshCoolDownUI(4);
    }
    public void BttnClick_Toggle_CoolDown06()
    {
        RefreshCoolDownUI(5);
    }
    /// <summary>
    /// Same pricing as RefreshMoveSpeedUI, applied to cool-down, but it returns at once while the
    /// help panel is showing.
    /// </summary>
    private void RefreshCoolDownUI(int currentIndex)
    {
        if (Singleton_Achievement.b_showingHelpPanel)
            return;

        CoinCost_CoolDown = 0;
        DiamondCost_CoolDown = 0;
        tempNewLevel_CoolDown = currentIndex;
        for (int i = 0; i < Toggles_CoolDown.Length; i++)
        {
            if (i > Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_CoolDown && i <= currentIndex)
            {
                TempFillIn_CoolDown[i].gameObject.SetActive(true);
                Tween_CoolDown[i].ResetToBeginning();
                Tween_CoolDown[i].enabled = true;
                Tween_CoolDown[i].PlayForward();
                Toggles_CoolDown[i].value = true;
                CoinCost_CoolDown += thisHeroCharacterSystem.ChrUpgradableAttri.CoolDown_[i].Cost.CoinCost;
                DiamondCost_CoolDown += thisHeroCharacterSystem.ChrUpgradableAttri.CoolDown_[i].Cost.DiamondCost;
            }
            else if (i > currentIndex)
            {
                Tween_CoolDown[i].enabled = false;
                TempFillIn_CoolDown[i].gameObject.SetActive(false);
                Toggles_CoolDown[i].value = false;
            }
        }
        if (currentIndex == listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_.Length - 1)
        {
            AddButton_CoolDown.SetActive(false);
        }
        else
        {
            AddButton_CoolDown.SetActive(true);
        }
        CaculateCurrencyCost();
    }

    #endregion


    #region Toggles_SP
    public void BttnClick_Toggle_SkillPower01()
    {
        RefreshSkillPowerUI(0);
    }
    public void BttnClick_Toggle_SkillPower02()
    {
        RefreshSkillPowerUI(1);
    }
    public void BttnClick_Toggle_SkillPower03()
    {
        RefreshSkillPowerUI(2);
    }
    public void BttnClick_Toggle_SkillPower04()
    {
        RefreshSkillPowerUI(3);
    }
    public void BttnClick_Toggle_SkillPower05()
    {
        RefreshSkillPowerUI(4);
    }
    public void BttnClick_Toggle_SkillPower06()
    {
        RefreshSkillPowerUI(5);
    }
    /// <summary>
    /// Same pricing for skill power. Costs come from the hero's ChrUpgradableAttri, while the top
    /// level that hides the Add button comes from the listcharacter table.
    /// </summary>
    private void RefreshSkillPowerUI(int currentIndex)
    {
        if (Singleton_Achievement.b_showingHelpPanel)
            return;

        CoinCost_SkillPower = 0;
        DiamondCost_SkillPower = 0;
        tempNewLevel_SkillPower = currentIndex;
        for (int i = 0; i < Toggles_SkillPower.Length; i++)
        {
            if (i > Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_SkillPower && i <= currentIndex)
            {
                TempFillIn_SkillPower[i].gameObject.SetActive(true);
                Tween_SkillPower[i].ResetToBeginning();
                Tween_SkillPower[i].enabled = true;
                Tween_SkillPower[i].PlayForward();
                Toggles_SkillPower[i].value = true;
                CoinCost_SkillPower += thisHeroCharacterSystem.ChrUpgradableAttri.SkillPower_[i].Cost.CoinCost;
                DiamondCost_SkillPower += thisHeroCharacterSystem.ChrUpgradableAttri.SkillPower_[i].Cost.DiamondCost;
            }
            else if (i > currentIndex)
            {
                Tween_SkillPower[i].enabled = false;
                TempFillIn_SkillPower[i].gameObject.SetActive(false);
                Toggles_SkillPower[i].value = false;
            }
        }
        if (currentIndex == listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_.Length - 1)
        {
            AddButton_SkillPower.SetActive(false);
        }
        else
        {
            AddButton_SkillPower.SetActive(true);
        }

        CaculateCurrencyCost();
    }
    #endregion

    /// <summary>
    /// Adds the three attribute costs into the totals and writes the OK button label. For an
    /// unlocked hero, or hero 0, it shows the total in the selected currency, turning it red and
    /// setting b_NotEnoughCurrency when it exceeds the balance. For a locked hero the label just
    /// reads Buy.
    /// </summary>
    private void CaculateCurrencyCost()
    {
        // Example: move speed 200, cool-down 0 and skill power 150 coins give a CoinCost_All of
        // 350; with 300 coins held, the label turns red.
        CoinCost_All = CoinCost_CoolDown + CoinCost_MoveSpeed + CoinCost_SkillPower;
        DiamondCost_All = DiamondCost_CoolDown + DiamondCost_MoveSpeed + DiamondCost_SkillPower;
        if (Data_Singleton.HeroUnlocked[currentHeroIndex] > 0 || currentHeroIndex == 0)
        {
            if (selectedCurrency_Coin)
            {
                if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
                {
                    label_AllCost.text = "金币 " + CoinCost_All.ToString();
                }
                if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
                {
                    label_AllCost.text = "Gold " + CoinCost_All.ToString();
                }
                if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
                {
                    label_AllCost.text = "$$ " + CoinCost_All.ToString();
                }
                if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
                {
                    label_AllCost.text = "$$ " + CoinCost_All.ToString();
                }
                // A zero coin total replaces the number with a Select or OK label and clears the
                // shortage flag, so OK then acts as a hero selection.
                if (CoinCost_All == 0)
                {
                    if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
                    {
                        label_AllCost.text = "选择";
                    }
                    if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
                    {
                        label_AllCost.text = "Select";
                    }
                    if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
                    {
                        label_AllCost.text = "OK";
                    }
                    if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
                    {
                        label_AllCost.text = "OK";
                    }
                    label_AllCost.color = Color.white;
                    b_NotEnoughCurrency = false;
                }
                else if (CoinCost_All > Singleton_GameCurrency.crrtCoin)
                {
                    label_AllCost.color = Color.red;
                    b_NotEnoughCurrency = true;
                }
                else
                {
                    label_AllCost.color = Color.white;
                    b_NotEnoughCurrency = false;
                }
            }
            else
            {
                // The diamond branch builds the same kind of label from DiamondCost_All and
                // compares it with the diamond balance.
                if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
                {
                    label_AllCost.text = "钻石 " + DiamondCost_All.ToString();
                }
                if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
                {
                    label_AllCost.text = "Diamond " + DiamondCost_All.ToString();
                }
                if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
                {
                    label_AllCost.text = "$$ " + DiamondCost_All.ToString();
                }
                if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
                {
                    label_AllCost.text = "$$ " + DiamondCost_All.ToString();
                }
                if (CoinCost_All == 0)
                {
                    if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
                    {
                        label_AllCost.text = "选择";
                    }
                    if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
                    {
                        label_AllCost.text = "Select";
                    }
                    if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
                    {
                        label_AllCost.text = "OK";
                    }
                    if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
                    {
                        label_AllCost.text = "OK";
                    }
                    label_AllCost.color = Color.white;
                    b_NotEnoughCurrency = false;
                }
                else if (DiamondCost_All > Singleton_GameCurrency.crrtDiamond)
                {
                    label_AllCost.color = Color.red;
                    b_NotEnoughCurrency = true;
                }
                else
                {
                    label_AllCost.color = Color.white;
                    b_NotEnoughCurrency = false;
                }
            }
        }
        else
        {
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
            {
                label_AllCost.text = "购买";
            }
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
            {
                label_AllCost.text = "Buy";
            }
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
            {
                label_AllCost.text = "Buy";
            }
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
            {
                label_AllCost.text = "Buy";
            }
        }
    }

    #region
    /// <summary>
    /// Drops the pending move speed pick: it clears the costs, the pending level and every overlay
    /// above the saved level, then shows the Add button again. Ignored while the help panel is up.
    /// </summary>
    public void BttnClick_ResetMoveSpeed()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
            return;

        ResetButton_MoveSpeed.SetActive(false);
        AddButton_MoveSpeed.SetActive(true);
        CoinCost_MoveSpeed = 0;
        DiamondCost_MoveSpeed = 0;
        tempNewLevel_MoveSpeed = 0;
        for (int i = 0; i < Toggles_MoveSpeed.Length; i++)
        {
            // Slots at or below the saved level keep their filled, locked state.
            if (i > Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_MoveSpeed)
            {
                Tween_MoveSpeed[i].enabled = false;
                TempFillIn_MoveSpeed[i].gameObject.SetActive(false);
                Toggles_MoveSpeed[i].value = false;
            }
        }

        CaculateCurrencyCost();
    }
    #endregion

    /// <summary>
    /// Same as BttnClick_ResetMoveSpeed, applied to the cool-down row.
    /// </summary>
    public void BttnClick_ResetCoolDown()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
            return;

        ResetButton_CoolDown.SetActive(false);
        AddButton_CoolDown.SetActive(true);
        CoinCost_CoolDown = 0;
        DiamondCost_CoolDown = 0;
        tempNewLevel_CoolDown = 0;
        for (int i = 0; i < Toggles_CoolDown.Length; i++)
        {
            if (i > Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_CoolDown)
            {
                Tween_CoolDown[i].enabled = false;
                TempFillIn_CoolDown[i].gameObject.SetActive(false);
                Toggles_CoolDown[i].value = false;
            }
        }

        CaculateCurrencyCost();
    }
    /// <summary>
    /// Same as BttnClick_ResetMoveSpeed, applied to the skill power row.
    /// </summary>
    public void BttnClick_ResetSkillPower()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
            return;

        ResetButton_SkillPower.SetActive(false);
        AddButton_SkillPower.SetActive(true);
        CoinCost_SkillPower = 0;
        DiamondCost_SkillPower = 0;
        tempNewLevel_SkillPower = 0;
        for (int i = 0; i < Toggles_SkillPower.Length; i++)
        {
            if (i > Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_SkillPower)
            {
                Tween_SkillPower[i].enabled = false;
                TempFillIn_SkillPower[i].gameObject.SetActive(false);
                Toggles_SkillPower[i].value = false;
            }
        }

        CaculateCurrencyCost();
    }
    /// <summary>
    /// Raises the pending move speed pick by one level and reprices it through RefreshMoveSpeedUI.
    /// </summary>
    public void BttnClick_Add_MoveSpeed()
    {
        // With nothing pending, the step starts from the saved level. Example: saved level 2 gives
        // a pick of 3, and pressing again gives 4.
        if (tempNewLevel_MoveSpeed == 0)
        {
            tempNewLevel_MoveSpeed = Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_MoveSpeed;
        }
        tempNewLevel_MoveSpeed++;
        // The pick is clamped to the last index of the table, so with 6 entries repeated presses
        // stop at 5.
        if (tempNewLevel_MoveSpeed >= listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.MoveSpeed_.Length - 1)
        {
            tempNewLevel_MoveSpeed = listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.MoveSpeed_.Length - 1;
        }
        RefreshMoveSpeedUI(tempNewLevel_MoveSpeed);
    }
    /// <summary>
    /// Same stepping and clamping as BttnClick_Add_MoveSpeed, applied to the cool-down table.
    /// </summary>
    public void BttnClick_Add_CoolDown()
    {
        if (tempNewLevel_CoolDown == 0)
        {
            tempNewLevel_CoolDown = Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_CoolDown;
        }
        tempNewLevel_CoolDown++;
        if (tempNewLevel_CoolDown >= listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_.Length - 1)
        {
            tempNewLevel_CoolDown = listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.CoolDown_.Length - 1;
        }
        RefreshCoolDownUI(tempNewLevel_CoolDown);
    }
    /// <summary>
    /// Same stepping and clamping as BttnClick_Add_MoveSpeed, applied to the skill power table.
    /// </summary>
    public void BttnClick_Add_SkillPower()
    {
        if (tempNewLevel_SkillPower == 0)
        {
            tempNewLevel_SkillPower = Data_Singleton.LevelOfHeroInfo[currentHeroIndex].Level_SkillPower;
        }
        tempNewLevel_SkillPower++;
        if (tempNewLevel_SkillPower >= listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_.Length - 1)
        {
            tempNewLevel_SkillPower = listcharacter.Characters[listcharacter.SwitchHeroIndexToListIndex(currentHeroIndex)].ChrAttri.SkillPower_.Length - 1;
        }
        RefreshSkillPowerUI(tempNewLevel_SkillPower);
    }


}
