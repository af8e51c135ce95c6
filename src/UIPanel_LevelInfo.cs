/*
 * Drives the level info panel: it shows the selected level's name, its earned stars and medals,
 * and a hero picker, and it reads and writes the shared selection state in Data_Singleton. Inz
 * looks up the child widgets by fixed hierarchy paths and then sets initials; OnEnable,
 * InzAndRefresh and RefreshHeroLockedPanel each call it first while that flag is still false.
 * tempHeroIndex is the hero being browsed. RefreshHeroLockedPanel copies it into
 * Data_Singleton.selectedHeroIndex when the hero is unlocked, is hero 0, or is the suggested free
 * hero of the current level, and sets needFreeHero in that last case. The level paging buttons
 * change the selected level and rerun the full refresh, and the hero paging buttons step through
 * gamemanager.Characters.
 */
using UnityEngine;

public class UIPanel_LevelInfo : MonoBehaviour
{
    UILabel LevelName;

    GameObject[] Stars;

    GameObject MedalWin_NotSeen;
    GameObject MedalWin_AllChick;
    GameObject MedalWin_AllCoin;

    UISprite HeroIcon;
    UILabel HeroName;

    /// <summary>
    /// Set to true at the end of Inz. The public entry points test it, so the widget lookups happen
    /// before any cached field is used.
    /// </summary>
    bool initials;

    GameManager gamemanager;

    GameObject NextLevelButton;
    GameObject PreviousLevelButton;

    UISprite heroSkillIcon;

    GameObject panelHeroLocked;
    UILabel label_HeroLockedTips;

    GameObject panelHeroFree;

    /// <summary>
    /// Index into gamemanager.Characters of the hero now on show. It becomes the real selection
    /// only when RefreshHeroLockedPanel, BttnClick_OpenHeroInfo or RefreshHeroInfo_FromHeroPanel
    /// sync it with Data_Singleton.selectedHeroIndex.
    /// </summary>
    [HideInInspector]
    public int tempHeroIndex;
    UILabel label_heroIndex;

    /// <summary>
    /// Set by RefreshHeroLockedPanel when the browsed hero is locked but is this level's suggested
    /// hero. Callers clear it just before that call and read it just after, to decide whether a
    /// locked selection falls back to hero 0.
    /// </summary>
    bool needFreeHero = false;

    //Panel_ForRelease
    GameObject PlayButton_ForRelease;
    //Panel_ForFree
    GameObject PlayButton_ForFree;

    /// <summary>
    /// Caches every widget by its path under this transform. If a child is renamed or moved,
    /// FindChild returns null and the GetComponent or gameObject access after it throws. It also
    /// sets the skill icon for tempHeroIndex, hides the medal markers and picks the play button by
    /// version.
    /// </summary>
    void Inz()
    {
        LevelName = transform.FindChild("Panel/Panel/Panel_Background/Label_LevelName").GetComponent<UILabel>();

        Stars = new GameObject[3];
        // The star slots are named Panel_Star1 to Panel_Star3, so i + 1 maps index 0 to
        // Panel_Star1.
        for (int i = 0; i < Stars.Length; i++)
        {
            Stars[i] = transform.FindChild("Panel/Panel/Panel_Star" + (i + 1).ToString()+"/Star").gameObject;
        }

        MedalWin_NotSeen = transform.FindChild("Panel/Panel/Panel_Medal_NotSeen/Win").gameObject;
        MedalWin_AllChick = transform.FindChild("Panel/Panel/Panel_Medal_AllChick/Win").gameObject;
        MedalWin_AllCoin = transform.FindChild("Panel/Panel/Panel_Medal_AllCoin/Win").gameObject;
        // The medal markers start hidden until RefreshMedal sets them for a level of mode 1, 2 or
        // 3.
        MedalWin_NotSeen.SetActive(false); MedalWin_AllChick.SetActive(false); MedalWin_AllCoin.SetActive(false);

        HeroIcon = transform.FindChild("Panel/Panel/Panel_HeroInfo/HeroBackground/HeroIcon").GetComponent<UISprite>();
        HeroName = transform.FindChild("Panel/Panel/Panel_HeroInfo/HeroBackground/Label_HeroName").GetComponent<UILabel>();

        // The GameManager holds the Characters array that all hero paging, icons and the counter
        // index into.
        gamemanager = (GameManager)FindObjectOfType(typeof(GameManager));

        NextLevelButton = transform.FindChild("Panel/Panel/Button_NextLevel").gameObject;
        PreviousLevelButton = transform.FindChild("Panel/Panel/Button_PreviousLevel").gameObject;

        heroSkillIcon = transform.FindChild("Panel/Panel/Panel_SelectItem/Panel_ItemSlot/SlotBackground_HeroSkill/HeroSkillIcon").GetComponent<UISprite>();
        // The Unity object truth test skips the assignment when the hero has no SkillIcon.
        if (gamemanager.Characters[tempHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.SkillIcon)
        {
            heroSkillIcon.spriteName = gamemanager.Characters[tempHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.SkillIcon.name;
        }

        panelHeroLocked = transform.FindChild("Panel/Panel/Panel_HeroInfo/Panel_lock").gameObject;
        label_HeroLockedTips = panelHeroLocked.transform.FindChild("background/Label_Tips").GetComponent<UILabel>();
        panelHeroFree = transform.FindChild("Panel/Panel/Panel_HeroInfo/Panel_free").gameObject;
        label_heroIndex = transform.FindChild("Panel/Panel/Panel_HeroInfo/Label_Index").GetComponent<UILabel>();

        PlayButton_ForRelease = transform.FindChild("Panel/Panel/Panel_Button/Button_Play_ForRelease").gameObject;
        PlayButton_ForFree = transform.FindChild("Panel/Panel/Panel_Button/Button_Play_ForFree").gameObject;
        //Version Detect
        if (GamePlaySingletonData.b_FreeVersion)
        {
            // When b_FreeVersion is set, Button_Play_ForRelease is shown and Button_Play_ForFree
            // is hidden. The else branch covers the false case, so exactly one of the two is
            // active.
            PlayButton_ForRelease.SetActive(true);
            PlayButton_ForFree.SetActive(false);
        }
        else if (GamePlaySingletonData.b_FreeVersion == false)
        {
            PlayButton_ForRelease.SetActive(false);
            PlayButton_ForFree.SetActive(true);
        }

        // This is set last, so if a lookup throws part way through, initials stays false and the
        // next entry point runs Inz again.
        initials = true;
    }

    /// <summary>
    /// Restarts every UITweener under a root. The root is the whole panel when first is true and
    /// only Panel/Panel otherwise, so level paging replays the inner content but not the tweens
    /// outside Panel/Panel.
    /// </summary>
    public void PlayUIAnimation(bool first)
    {
        // This local shadows the component's transform property, so the lines below use
        // this.transform wherever the panel's own transform is meant.
        Transform transform = this.transform;
        if (first == false)
        {
            transform = this.transform.FindChild("Panel/Panel");
        }
        UITweener[] animationItems = transform.GetComponentsInChildren<UITweener>();
        if (animationItems != null)
        {
            for (int i = 0; i < animationItems.Length; i++)
            {
                // Calling ResetToBeginning before PlayForward makes a tween that already finished
                // play again from its start state.
                animationItems[i].ResetToBeginning();
                animationItems[i].PlayForward();
            }
        }
    }

    /// <summary>
    /// On every enable the panel takes over the globally selected hero as the browsed one, then
    /// runs the locked check on it.
    /// </summary>
    void OnEnable()
    {
        if (initials == false)
        {
            Inz();
        }

        tempHeroIndex = Data_Singleton.selectedHeroIndex;
        // Cleared before the check, so a value left over from another level cannot keep a locked
        // hero selected.
        needFreeHero = false;
        RefreshHeroLockedPanel();
        if (needFreeHero == false)
        {
                // Example: selectedHeroIndex 3, HeroUnlocked[3] == 0 and hero 3 is not suggested
                // for this level, so both tempHeroIndex and selectedHeroIndex become 0.
                if (Data_Singleton.HeroUnlocked[tempHeroIndex] == 0)
                {
                    tempHeroIndex = 0;
                    Data_Singleton.selectedHeroIndex = tempHeroIndex;
                }
        }
    }

    /// <summary>
    /// Runs the full refresh for the current level. It translates the labels, writes the level
    /// name, takes the level's suggested hero if there is one, redraws stars, medals and hero info,
    /// reruns the locked check and updates the paging buttons. The level paging buttons call it
    /// after they change selectedCurrentLevelIndex.
    /// </summary>
    public void InzAndRefresh()
    {
        if (initials == false)
        {
            Inz();
        }
        // The language pass runs before the name is written, so the level name set below is what
        // LevelName keeps.
        GamePlaySingletonData.RefreshLanguageUILabel(this.transform);
        // A non-zero secondary index marks a hidden level (one each at levels 6, 11, 16, 21, 26); its
        // shown number is the level index / 5, so index 6 reads "Hidden 01" and index 26 "Hidden 05".
        if (Data_Singleton.selectedCurrentSndryLevelIndex != 0)
        {
            LevelName.text = "Hidden 0" + (Data_Singleton.selectedCurrentLevelIndex / 5).ToString();
        }
        else
        {
            // Modes 4 and 5 both show the same fixed text with no index. Every other mode reads as
            // World mode-index; for example, mode 2 and level 7 give "World 2-7".
            if (Data_Singleton.selectedCurrentLevelMode == 4)
            {
                LevelName.text = "Reward World ";
            }
            else if (Data_Singleton.selectedCurrentLevelMode == 5)
            {
                LevelName.text = "Reward World ";
            }
            else
            {
                LevelName.text = "World " + Data_Singleton.selectedCurrentLevelMode.ToString() +
                    "-" + Data_Singleton.selectedCurrentLevelIndex.ToString();
            }
        }
        // Scans all suggestions, and if several match this mode and index, the last one wins. A
        // hidden level, where the secondary index is non-zero, never matches, so tempHeroIndex
        // keeps its earlier value there.
        List_LevelInfo lvlinfolist = (List_LevelInfo)FindObjectOfType(typeof(List_LevelInfo));
        for (int i = 0; i < lvlinfolist.suggestionHero.Length; i++)
        {
            if (lvlinfolist.suggestionHero[i].LevelMode == Data_Singleton.selectedCurrentLevelMode &&
                lvlinfolist.suggestionHero[i].LevelIndex == Data_Singleton.selectedCurrentLevelIndex &&
                Data_Singleton.selectedCurrentSndryLevelIndex == 0)
            {
                tempHeroIndex = lvlinfolist.suggestionHero[i].HeroIndex;
            }
        }
        // Stars and medals index their tables with selectedCurrentLevelIndex - 1, so level indices
        // start at 1. In modes other than 1 to 3, stars and medals are left as they were.
        Refresh_Stars();
        RefreshMedal();
        // Hero info is drawn for tempHeroIndex, which may now be the suggested hero rather than
        // the one in selectedHeroIndex.
        RefreshHeroInfo();
        needFreeHero = false;
        RefreshHeroLockedPanel();
        // As in OnEnable, a locked hero that is not this level's free hero (one lent by the level
        // paged from) gives way to hero 0.
        if (needFreeHero == false && Data_Singleton.HeroUnlocked[Data_Singleton.selectedHeroIndex] == 0)
        {
            Data_Singleton.selectedHeroIndex = 0;
        }
        Refresh_NextPre_LevelButtons();
    }

    /// <summary>
    /// Each of the three star objects is switched on when this level's flag in the mode's table (1
    /// Easy, 2 Hard, 3 Hell) equals 1. Any other value hides it.
    /// </summary>
    void Refresh_Stars()
    {
        if (Data_Singleton.selectedCurrentLevelMode == 1)
        {
            // Example: mode 1 and level 4 read Star_a_Lvls_Easy[3], Star_b_Lvls_Easy[3] and
            // Star_c_Lvls_Easy[3].
            if (Data_Singleton.Star_a_Lvls_Easy[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                Stars[0].SetActive(true);
            }
            else
            {
                Stars[0].SetActive(false);
            }
            if (Data_Singleton.Star_b_Lvls_Easy[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                Stars[1].SetActive(true);
            }
            else
            {
                Stars[1].SetActive(false);
            }
            if (Data_Singleton.Star_c_Lvls_Easy[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                Stars[2].SetActive(true);
            }
            else
            {
                Stars[2].SetActive(false);
            }
        }
        else if (Data_Singleton.selectedCurrentLevelMode == 2)
        {
            if (Data_Singleton.Star_a_Lvls_Hard[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                Stars[0].SetActive(true);
            }
            else
            {
                Stars[0].SetActive(false);
            }
            if (Data_Singleton.Star_b_Lvls_Hard[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                Stars[1].SetActive(true);
            }
            else
            {
                Stars[1].SetActive(false);
            }
            if (Data_Singleton.Star_c_Lvls_Hard[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                Stars[2].SetActive(true);
            }
            else
            {
                Stars[2].SetActive(false);
            }
        }
        else if (Data_Singleton.selectedCurrentLevelMode == 3)
        {
            if (Data_Singleton.Star_a_Lvls_Hell[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                Stars[0].SetActive(true);
            }
            else
            {
                Stars[0].SetActive(false);
            }
            if (Data_Singleton.Star_b_Lvls_Hell[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                Stars[1].SetActive(true);
            }
            else
            {
                Stars[1].SetActive(false);
            }
            if (Data_Singleton.Star_c_Lvls_Hell[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                Stars[2].SetActive(true);
            }
            else
            {
                Stars[2].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as Refresh_Stars for the three medal markers. A flag of 1 in the
    /// mode's table shows the marker, and anything else hides it.
    /// </summary>
    void RefreshMedal()
    {
        if (Data_Singleton.selectedCurrentLevelMode == 1)
        {
            if (Data_Singleton.Medal_NotSeen_Lvls_Easy[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                MedalWin_NotSeen.SetActive(true);
            }
            else
            {
                MedalWin_NotSeen.SetActive(false);
            }
            if (Data_Singleton.Medal_AllChick_Lvls_Easy[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                MedalWin_AllChick.SetActive(true);
            }
            else
            {
                MedalWin_AllChick.SetActive(false);
            }
            if (Data_Singleton.Medal_AllCoin_Lvls_Easy[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                MedalWin_AllCoin.SetActive(true);
            }
            else
            {
                MedalWin_AllCoin.SetActive(false);
            }
        }
        else if (Data_Singleton.selectedCurrentLevelMode == 2)
        {
            if (Data_Singleton.Medal_NotSeen_Lvls_Hard[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                MedalWin_NotSeen.SetActive(true);
            }
            else
            {
                MedalWin_NotSeen.SetActive(false);
            }
            if (Data_Singleton.Medal_AllChick_Lvls_Hard[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                MedalWin_AllChick.SetActive(true);
            }
            else
            {
                MedalWin_AllChick.SetActive(false);
            }
            if (Data_Singleton.Medal_AllCoin_Lvls_Hard[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                MedalWin_AllCoin.SetActive(true);
            }
            else
            {
                MedalWin_AllCoin.SetActive(false);
            }
        }


        if (Data_Singleton.selectedCurrentLevelMode == 3)
        {
            if (Data_Singleton.Medal_NotSeen_Lvls_Hell[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                MedalWin_NotSeen.SetActive(true);
            }
            else
            {
                MedalWin_NotSeen.SetActive(false);
            }
            if (Data_Singleton.Medal_AllChick_Lvls_Hell[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                MedalWin_AllChick.SetActive(true);
            }
            else
            {
                MedalWin_AllChick.SetActive(false);
            }
            if (Data_Singleton.Medal_AllCoin_Lvls_Hell[Data_Singleton.selectedCurrentLevelIndex - 1] == 1)
            {
                MedalWin_AllCoin.SetActive(true);
            }
            else
            {
                MedalWin_AllCoin.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Hides Next at maxLevelIndex and Previous at level 1. The maximum is checked first, so if
    /// maxLevelIndex is 1, that level shows Previous and hides Next.
    /// </summary>
    void Refresh_NextPre_LevelButtons()
    {
        if (Data_Singleton.selectedCurrentLevelIndex == Level_Singleton.maxLevelIndex)
        {
            NextLevelButton.SetActive(false);
            PreviousLevelButton.SetActive(true);
        }
        else if (Data_Singleton.selectedCurrentLevelIndex == 1)
        {
            NextLevelButton.SetActive(true);
            PreviousLevelButton.SetActive(false);
        }
        else
        {
            NextLevelButton.SetActive(true);
            PreviousLevelButton.SetActive(true);
        }
    }

    /// <summary>
    /// Refresh and animation run even when already at the last level, so the buttons are re-synced
    /// without changing the level. From a hidden level both buttons page to the normal levels.
    /// </summary>
    public void BttnClick_NextLevel()
    {
        if (Data_Singleton.selectedCurrentLevelIndex < Level_Singleton.maxLevelIndex)
        {
            Data_Singleton.selectedCurrentLevelIndex++;
            Data_Singleton.selectedCurrentSndryLevelIndex = 0;
            InzAndRefresh();
        }
        Refresh_NextPre_LevelButtons();
        PlayUIAnimation(false);
    }

    /// <summary>
    /// Mirrors BttnClick_NextLevel. It steps back only above level 1; at level 1 it just resyncs
    /// the buttons and replays the animation.
    /// </summary>
    public void BttnClick_PreviousLevel()
    {
        if (Data_Singleton.selectedCurrentLevelIndex > 1)
        {
            Data_Singleton.selectedCurrentLevelIndex--;
            Data_Singleton.selectedCurrentSndryLevelIndex = 0;
            InzAndRefresh();
        }
        Refresh_NextPre_LevelButtons();
        PlayUIAnimation(false);
    }


    /// <summary>
    /// Wraps from hero 0 to the last character; for example, with 5 characters, 0 goes to 4. The
    /// locked check afterwards may write the new hero into selectedHeroIndex.
    /// </summary>
    public void BttnClick_PreviousHero()
    {
        if (tempHeroIndex > 0)
        {
            tempHeroIndex--;
        }
        else if (tempHeroIndex == 0)
        {
            tempHeroIndex = gamemanager.Characters.Length - 1;
        }

        RefreshHeroInfo();
        RefreshHeroLockedPanel();
    }

    /// <summary>
    /// Wraps from the last character back to hero 0; for example, with 5 characters, 4 goes to 0.
    /// </summary>
    public void BttnClick_NextHero()
    {
        if (tempHeroIndex < gamemanager.Characters.Length - 1)
        {
            tempHeroIndex++;
        }
        else if (tempHeroIndex == gamemanager.Characters.Length - 1)
        {
            tempHeroIndex = 0;
        }

        RefreshHeroLockedPanel();
        RefreshHeroInfo();
    }

    /// <summary>
    /// Does nothing while the achievement help panel is showing. Otherwise it hides the chick
    /// objects of UIPanel_HeroObjects and deactivates this panel, so OnEnable runs again the next
    /// time it opens.
    /// </summary>
    public void BttnClick_Close()
    {
        if (Singleton_Achievement.b_showingHelpPanel)
        {
            return;
        }

        UIPanel_HeroObjects heroobjs = (UIPanel_HeroObjects)FindObjectOfType(typeof(UIPanel_HeroObjects));
        heroobjs.HideChickObj();

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Commits the browsed hero as the selection, whether it is unlocked or not.
    /// </summary>
    public void BttnClick_OpenHeroInfo()
    {
        Data_Singleton.selectedHeroIndex = tempHeroIndex;
    }

    /// <summary>
    /// Pulls the selection back from Data_Singleton, so a hero chosen in another panel shows here
    /// and goes through the locked check.
    /// </summary>
    public void RefreshHeroInfo_FromHeroPanel()
    {
        tempHeroIndex=Data_Singleton.selectedHeroIndex;
        RefreshHeroInfo();
        RefreshHeroLockedPanel();
    }

    /// <summary>
    /// Draws the icon, the skill icon, a 1-based counter and the localized name for tempHeroIndex,
    /// refreshes UIPanel_SelectItem's item buttons and replays the hero tweens. Example:
    /// tempHeroIndex 2 with 6 characters shows "3/6".
    /// </summary>
    void RefreshHeroInfo()
    {
        HeroIcon.spriteName = gamemanager.Characters[tempHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.Icon.name;
        heroSkillIcon.spriteName = gamemanager.Characters[tempHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.SkillIcon.name;
        label_heroIndex.text = (tempHeroIndex + 1).ToString() + "/" + gamemanager.Characters.Length.ToString();

        UIPanel_SelectItem selectitem = (UIPanel_SelectItem)FindObjectOfType(typeof(UIPanel_SelectItem));
        selectitem.Refresh_ItemButton_Status();


        // Any language other than the four handled leaves the hero name empty.
        string heroname = string.Empty;
        if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
        {
            heroname = gamemanager.Characters[tempHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.Name_CHN;
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
        {
            heroname = gamemanager.Characters[tempHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.Name_ENG;
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
        {
            heroname = gamemanager.Characters[tempHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.Name_Thai;
        }
        else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
        {
            heroname = gamemanager.Characters[tempHeroIndex].GetComponent<CharacterSystem>().ChrBaseAttri.Name_Vitname;
        }
        HeroName.text = heroname;

        // Takes the tweens from the icon's parent, so the icon's siblings under the hero
        // background replay too.
        UITweener[] animationItems = HeroIcon.transform.parent.GetComponentsInChildren<UITweener>();
        if (animationItems != null)
        {
            for (int i = 0; i < animationItems.Length; i++)
            {
                animationItems[i].ResetToBeginning();
                animationItems[i].PlayForward();
            }
        }
    }

    /// <summary>
    /// Decides whether tempHeroIndex can be used. Hero 0 or an unlocked hero becomes the selection
    /// with no overlay. A locked hero shows the locked overlay, unless it is the suggested hero of
    /// the current normal level. In that case it becomes the selection, the free overlay replaces
    /// the locked one and needFreeHero is set.
    /// </summary>
    public void RefreshHeroLockedPanel()
    {
        if (initials == false)
        {
            Inz();
        }

        // The free overlay is hidden at the start of every call and only comes back on through a
        // suggestion match below.
        panelHeroFree.SetActive(false);

        // Hero 0 counts as usable whatever HeroUnlocked[0] holds.
        if (Data_Singleton.HeroUnlocked[tempHeroIndex] == 1 || tempHeroIndex == 0)
        {
            panelHeroLocked.SetActive(false);
            Data_Singleton.selectedHeroIndex = tempHeroIndex;
        }
        else
        {
            panelHeroLocked.SetActive(true);

            // Chinese has its own text and the other three languages share one English text. Any
            // other language leaves the label as it was.
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese)
            {
                label_HeroLockedTips.text = "英雄未解锁";
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.English)
            {
                label_HeroLockedTips.text = "Hero Locked";
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
            {
                label_HeroLockedTips.text = "Hero Locked";
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
            {
                label_HeroLockedTips.text = "Hero Locked";
            }

            // Uses the same suggestion match as InzAndRefresh. Hidden levels never match, so their
            // locked heroes stay locked.
            List_LevelInfo lvlinfolist = (List_LevelInfo)FindObjectOfType(typeof(List_LevelInfo));
            for (int i = 0; i < lvlinfolist.suggestionHero.Length; i++)
            {
                if (lvlinfolist.suggestionHero[i].LevelMode == Data_Singleton.selectedCurrentLevelMode &&
                    lvlinfolist.suggestionHero[i].LevelIndex == Data_Singleton.selectedCurrentLevelIndex &&
                    Data_Singleton.selectedCurrentSndryLevelIndex == 0)
                {
                    if (tempHeroIndex == lvlinfolist.suggestionHero[i].HeroIndex)
                    {
                        Data_Singleton.selectedHeroIndex = tempHeroIndex;
                        panelHeroFree.SetActive(true);
                        panelHeroLocked.SetActive(false);
                        needFreeHero = true;
                    }
                }
            }
        }
    }

}
