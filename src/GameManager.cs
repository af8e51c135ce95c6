/*
 * Loads hero and item-skill setup when the game opens, then sends gameplay, ad and purchase events
 * to analytics trackers. On Start the object is kept alive across scene loads and looks up the
 * Google Analytics and AppsFlyer components in the scene. It then reads hero data, item skills and
 * help text from list components placed in the scene. Hero loading loads each hero prefab from
 * Resources by name and writes attributes and a skill onto it. It also raises saved upgrade levels
 * to the hero's initial level and picks prices by the selected language and country. Each public
 * tracking method does nothing when its tracker was not found.
 */
using UnityEngine;

/// <summary>
/// State shared with the rest of the game lives in two static holders. This class reads the
/// language and country from GamePlaySingletonData. It reads and writes saved upgrade levels in
/// Data_Singleton. Its own arrays are filled from scene list components at Start.
/// </summary>
public class GameManager : MonoBehaviour
{
    #region Variables
     
    //Fake Items for Testing in Game Level Scene

    /// <summary>
    /// The fake item skill index.
    /// </summary>
    public int[] Fake_ItemSkill_Index;

    /// <summary>
    /// The fake item skill number.
    /// </summary>
    public int[] Fake_ItemSkill_Number;

    /// <summary>
    /// The characters.
    /// </summary>
    public GameObject[] Characters;


    /// <summary>
    /// The item skills.
    /// </summary>
    public GameObject[] ItemSkills;



    /// <summary>
    /// The characters_ list.
    /// </summary>
    List_Character characters_List;

    /// <summary>
    /// The skill_ list.
    /// </summary>
    List_Skill skill_List;

    /// <summary>
    /// The item skill_ list.
    /// </summary>
    List_ItemSkills itemSkill_List;

    /// <summary>
    /// The level info_ list.
    /// </summary>
    List_LevelInfo levelInfo_List;




    /// <summary>
    /// The help text.
    /// </summary>
    public HelpText[] helpText;


    /// <summary>
    /// The GoogleAnalyticsV4.
    /// </summary>
    private GoogleAnalyticsV4 googleAnalytics;

    /// <summary>
    /// The appsflyer.
    /// </summary>
    private AppsFlyerTrackerCallbacks appsflyer;
    #endregion

    #region Unity monobehaviour
    /// <summary>
    /// The start.
    /// </summary>
    void Start()
    {
        // Keeps this object, and so the loaded Characters, ItemSkills and helpText arrays and both
        // tracker references, when a new scene loads. Without it every scene would need its own
        // copy, and the list components would be read again.
        DontDestroyOnLoad(gameObject);

        // The first FindObjectOfType call tests whether any tracker exists, using Unity's
        // object-to-bool conversion; the second fetches it. If none is found the field stays null,
        // and every GoogleAnalyticsTracking method then returns without logging anything.
        if (!googleAnalytics && FindObjectOfType(typeof (GoogleAnalyticsV4)))
        {
            googleAnalytics = (GoogleAnalyticsV4) FindObjectOfType(typeof(GoogleAnalyticsV4));
        }

        // The AppsFlyer component is used by GoogleAnalyticsTracking_PurchasedDiamond, where its
        // presence takes precedence over Google Analytics for that one event.
        if (!appsflyer && FindObjectOfType(typeof(AppsFlyerTrackerCallbacks)))
        {
            appsflyer = (AppsFlyerTrackerCallbacks)FindObjectOfType(typeof(AppsFlyerTrackerCallbacks));
        }

        // Each loader reads a list component that must already be in the scene when Start runs,
        // and skips its work when that component is absent. Prices are chosen from
        // GamePlaySingletonData at this moment, so the language and country must be set before
        // this object's Start.
        Get_All_Hero_Info_On_GameOpen();
        Get_All_Item_Info_On_GameOpen();

        Get_All_HelpText_On_GameOpen();
    }
    #endregion

    #region Other functions

    /// <summary>
    /// Gets all help text on game open.
    /// </summary>
    void Get_All_HelpText_On_GameOpen()
    {
        // When no List_LevelInfo exists in the scene, helpText keeps whatever the inspector
        // assigned.
        if (FindObjectOfType(typeof(List_LevelInfo)))
        {
            levelInfo_List = (List_LevelInfo)(FindObjectOfType(typeof(List_LevelInfo))); 
            // A new array of the same length is built and each element copied into it. Later
            // reassignment of the level list's array does not change this one, though the elements
            // themselves are the same HelpText values.
            helpText = new HelpText[levelInfo_List.helpText.Length];
            for (int i = 0; i < helpText.Length; i++)
            {
                helpText[i] = levelInfo_List.helpText[i];
            }
        }
    }

    /// <summary>
    /// Gets all hero info on game open.
    /// </summary>
    public void Get_All_Hero_Info_On_GameOpen()
    {
        // Builds Characters so that position i holds the prefab of the hero whose
        // ChrBaseAttri.Index is i. For each loaded prefab it writes the list data, the main skill
        // and the regional prices. Without a List_Character in the scene nothing changes. The
        // method is public, so a later call repeats the whole process with the language and
        // country current at that time.
        if (FindObjectOfType(typeof(List_Character)))
        {
            characters_List = (List_Character)(FindObjectOfType(typeof(List_Character)));
            // The skill list is optional. When it is missing, skill_List stays as it was and no
            // skill is written onto prefabs.
            if (FindObjectOfType(typeof(List_Skill)))
            { 
                skill_List = (List_Skill)(FindObjectOfType(typeof(List_Skill)));
            }
                
            // The level array is only created when Data_Singleton has none yet, sized to the
            // number of character entries. Levels already loaded or set elsewhere are kept and
            // then raised below.
            if (Data_Singleton.LevelOfHeroInfo == null)
            {
                Data_Singleton.LevelOfHeroInfo = new LevelOfHero[characters_List.Characters.Length];
            }

            // The array length equals the number of entries, so hero Index values are expected to
            // run from 0 to count minus one. Indexes outside that range never match any position.
            Characters = new GameObject[characters_List.Characters.Length];
            for (int i = 0; i < Characters.Length; i++)
            {
                // Defaults to 0, so when no entry has a matching Index the first entry in the list
                // is used for position i.
                int OrderNumber = 0;

                // Find the order number of the hero input in Characters Game Object's array
                for (int j = 0; j < characters_List.Characters.Length; j++)
                {
                    // Example: if the entries carry Index values 2, 0, 1, then for i = 0 the
                    // search stops at j = 1, and position 0 gets the second entry.
                    if (i == characters_List.Characters[j].ChrBaseAttri.Index)
                    {
                        OrderNumber = j;
                        break;
                    }
                }

                // Resources.Load looks up the prefab by the entry's Name_System under a Resources
                // folder. A missing prefab, or one that is not a GameObject, gives null, and the
                // block below is skipped for that hero.
                Characters[i] = Resources.Load(characters_List.Characters[OrderNumber].ChrBaseAttri.Name_System) as GameObject;
                // skill_List is assigned only when a List_Skill object was found; without it the
                // prefab keeps the skill it holds.
                int skillIndex = skill_List ? skill_List.SwitchEnumNameToIndex(characters_List.Characters[OrderNumber].ChrSkills.MainSkillName.skillenumname) : 0;

                // A hero whose prefab fails to load gets no attribute copy, no level floor and no
                // pricing. Its Characters slot stays null.
                if (Characters[i])
                {
                    // Resources.Load returns the prefab asset itself, not an instance, so these
                    // writes change the in-memory prefab. Anything later instantiated from
                    // Characters[i] starts with these values. The prefab must carry a
                    // CharacterSystem component.
                    CharacterSystem selfCharacterSystem = Characters[i].GetComponent<CharacterSystem>();
                    selfCharacterSystem.ChrBaseAttri = characters_List.Characters[OrderNumber].ChrBaseAttri;
                    selfCharacterSystem.ChrUpgradableAttri = characters_List.Characters[OrderNumber].ChrAttri;
                    selfCharacterSystem.HeroIndex = characters_List.Characters[OrderNumber].ChrBaseAttri.Index;

                    // Copies every per-level entry of the three upgrade tracks (move speed,
                    // cooldown, skill power) from the list entry into the prefab's upgradable
                    // attribute arrays.
                    for (int k = 0; k < characters_List.Characters[OrderNumber].ChrAttri.MoveSpeed_.Length; k++)
                    {
                        selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[k] = characters_List.Characters[OrderNumber].ChrAttri.MoveSpeed_[k];
                    }
                    for (int k = 0; k < selfCharacterSystem.ChrUpgradableAttri.CoolDown_.Length; k++)
                    {
                        selfCharacterSystem.ChrUpgradableAttri.CoolDown_[k] = characters_List.Characters[OrderNumber].ChrAttri.CoolDown_[k];
                    }
                    for (int k = 0; k < selfCharacterSystem.ChrUpgradableAttri.SkillPower_.Length; k++)
                    {
                        selfCharacterSystem.ChrUpgradableAttri.SkillPower_[k] = characters_List.Characters[OrderNumber].ChrAttri.SkillPower_[k];
                    }


                    // Saved levels are floored at the entry's initialLevel and written back
                    // through Data_Singleton only when raised. Example: with initialLevel 2, a
                    // saved Level_MoveSpeed of 0 becomes 2 and is saved, while a saved 3 is left
                    // untouched. The same rule follows for cooldown and skill power, always at
                    // slot i, the hero's Index.
                    if (Data_Singleton.LevelOfHeroInfo[i].Level_MoveSpeed < characters_List.Characters[OrderNumber].ChrAttri.initialLevel)
                    {
                        Data_Singleton.LevelOfHeroInfo[i].Level_MoveSpeed = characters_List.Characters[OrderNumber].ChrAttri.initialLevel;
                        Data_Singleton.SaveMoveSpeedLevelOfHero(i, Data_Singleton.LevelOfHeroInfo[i].Level_MoveSpeed);
                    }

                    if (Data_Singleton.LevelOfHeroInfo[i].Level_CoolDown < characters_List.Characters[OrderNumber].ChrAttri.initialLevel)
                    {
                        Data_Singleton.LevelOfHeroInfo[i].Level_CoolDown = characters_List.Characters[OrderNumber].ChrAttri.initialLevel;
                        Data_Singleton.SaveCoolDownLevelOfHero(i, Data_Singleton.LevelOfHeroInfo[i].Level_CoolDown);
                    }

                    if (Data_Singleton.LevelOfHeroInfo[i].Level_SkillPower < characters_List.Characters[OrderNumber].ChrAttri.initialLevel)
                    {
                        Data_Singleton.LevelOfHeroInfo[i].Level_SkillPower = characters_List.Characters[OrderNumber].ChrAttri.initialLevel;
                        Data_Singleton.SaveSkillPowerLevelOfHero(i, Data_Singleton.LevelOfHeroInfo[i].Level_SkillPower);
                    }

                    // The skill is only replaced when a skill list exists and its slot at
                    // skillIndex holds an object. The skill component's GameObject is then stored
                    // on the prefab's CharacterSkillManager, which the prefab must have.
                    if (skill_List && skill_List.AllOfSkills[skillIndex])
                    {
                        Characters[i].GetComponent<CharacterSkillManager>().skills = skill_List.AllOfSkills[skillIndex].gameObject;
                    }

                    // Price selection copies one regional pair into the active DiamondCost and
                    // CoinCost fields. Unlock prices are written onto the list entry, and upgrade
                    // prices onto each level's Cost in the prefab. Only Chinese, English, Thai and
                    // Vietnamese are handled. Any other language leaves the active prices as they
                    // already were.
                    if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese) //CHN
                    {
                        characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost = characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost_CHN;
                        characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost = characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost_CHN;

                        for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.MoveSpeed_.Length; m++)
                        {
                            selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost_CHN;
                            selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost_CHN;
                        }

                        for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.CoolDown_.Length; m++)
                        {
                            selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost_CHN;
                            selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost_CHN;
                        }
                        
                        for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.SkillPower_.Length; m++)
                        {
                            selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost_CHN;
                            selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost_CHN;
                        }
                    
                    }
                    else if (GamePlaySingletonData.selectedLangue == SystemLanguage.English) //ENG
                    {
                       // English is split further by country. Malaysia, Philippines, Indonesia and
                       // Singapore each use their own pair; any other country falls to the _ENG
                       // pair. Example: English with Canada selected takes DiamondCost_ENG and
                       // CoinCost_ENG.
                       if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Malaysia) 
                       {

                           characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost = characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost_Mal;
                           characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost = characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost_Mal;

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.MoveSpeed_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost_Mal;
                               selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost_Mal;
                           }

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.CoolDown_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost_Mal;
                               selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost_Mal;
                           }

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.SkillPower_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost_Mal;
                               selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost_Mal;
                           }
                       }
                       else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Philippines) 
                       {
                           characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost = characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost_Phi;
                           characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost = characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost_Phi;

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.MoveSpeed_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost_Phi;
                               selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost_Phi;
                           }

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.CoolDown_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost_Phi;
                               selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost_Phi;
                           }

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.SkillPower_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost_Phi;
                               selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost_Phi;
                           }

                       }
                       else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Indonesia) 
                       {
                           characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost = characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost_Ind;
                           characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost = characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost_Ind;

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.MoveSpeed_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost_Ind;
                               selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost_Ind;
                           }

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.CoolDown_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost_Ind;
                               selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost_Ind;
                           }

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.SkillPower_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost_Ind;
                               selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost_Ind;
                           }

                       }
                       else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Singapore) 
                       {
                           characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost = characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost_Singapore;
                           characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost = characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost_Singapore;

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.MoveSpeed_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost_Singapore;
                               selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost_Singapore;
                           }

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.CoolDown_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost_Singapore;
                               selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost_Singapore;
                           }

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.SkillPower_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost_Singapore;
                               selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost_Singapore;
                           }

                       }
                       else
                       {
                           characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost = characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost_ENG;
                           characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost = characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost_ENG;

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.MoveSpeed_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost_ENG;
                               selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost_ENG;
                           }

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.CoolDown_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost_ENG;
                               selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost_ENG;
                           }

                           for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.SkillPower_.Length; m++)
                           {
                               selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost_ENG;
                               selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost_ENG;
                           }
                       }
                    }
                    else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai) //THAI
                    {
                            // Thai uses one price pair for every country, unlike English.
                            characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost = characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost_Thai;
                            characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost = characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost_Thai;

                            for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.MoveSpeed_.Length; m++)
                            {
                                selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost_Thai;
                                selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost_Thai;
                            }

                            for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.CoolDown_.Length; m++)
                            {
                                selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost_Thai;
                                selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost_Thai;
                            }

                            for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.SkillPower_.Length; m++)
                            {
                                selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost_Thai;
                                selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost_Thai;
                            }
                    }
                    else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese) //VIT
                    {
                        // Vietnamese likewise ignores the selected country and uses the _Vit pair.
                        characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost = characters_List.Characters[OrderNumber].ChrUnlockCost.DiamondCost_Vit;
                        characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost = characters_List.Characters[OrderNumber].ChrUnlockCost.CoinCost_Vit;

                        for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.MoveSpeed_.Length; m++)
                        {
                            selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.DiamondCost_Vit;
                            selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.MoveSpeed_[m].Cost.CoinCost_Vit;
                        }

                        for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.CoolDown_.Length; m++)
                        {
                            selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.DiamondCost_Vit;
                            selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.CoolDown_[m].Cost.CoinCost_Vit;
                        }

                        for (int m = 0; m < characters_List.Characters[OrderNumber].ChrAttri.SkillPower_.Length; m++)
                        {
                            selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.DiamondCost_Vit;
                            selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost = selfCharacterSystem.ChrUpgradableAttri.SkillPower_[m].Cost.CoinCost_Vit;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Applies the same language and country rule as hero pricing to each entry of ItemSkills. The
    /// chosen regional pair is copied into ItemSkill_Cost's active DiamondCost and CoinCost. Every
    /// element must be a non-null GameObject carrying an ItemSkillBase. A language outside the
    /// handled set leaves an item's active prices unchanged.
    /// </summary>
    void InitialCostBaseOnDifferentCountry()
    {

        for (int i = 0; i < ItemSkills.Length; i++)
        {
            // The component is read from whatever ItemSkills holds: the list entries' objects when
            // List_ItemSkills was found, otherwise the inspector-assigned objects.
            ItemSkillBase ItemskillBase = ItemSkills[i].GetComponent<ItemSkillBase>();
            if (GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese) //CHN
            {
                ItemskillBase.ItemSkill_Cost.DiamondCost = ItemskillBase.ItemSkill_Cost.DiamondCost_CHN;
                ItemskillBase.ItemSkill_Cost.CoinCost = ItemskillBase.ItemSkill_Cost.CoinCost_CHN;
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.English) //ENG
            {
                // Example: English with Singapore selected copies DiamondCost_Singapore and
                // CoinCost_Singapore; English with any unlisted country copies the _ENG pair.
                if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Malaysia)
                {
                    ItemskillBase.ItemSkill_Cost.DiamondCost = ItemskillBase.ItemSkill_Cost.DiamondCost_Mal;
                    ItemskillBase.ItemSkill_Cost.CoinCost = ItemskillBase.ItemSkill_Cost.CoinCost_Mal;
                }
                else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Philippines)
                {
                    ItemskillBase.ItemSkill_Cost.DiamondCost = ItemskillBase.ItemSkill_Cost.DiamondCost_Phi;
                    ItemskillBase.ItemSkill_Cost.CoinCost = ItemskillBase.ItemSkill_Cost.CoinCost_Phi;

                }
                else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Indonesia)
                {
                    ItemskillBase.ItemSkill_Cost.DiamondCost = ItemskillBase.ItemSkill_Cost.DiamondCost_Ind;
                    ItemskillBase.ItemSkill_Cost.CoinCost = ItemskillBase.ItemSkill_Cost.CoinCost_Ind;

                }
                else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Singapore)
                {
                    ItemskillBase.ItemSkill_Cost.DiamondCost = ItemskillBase.ItemSkill_Cost.DiamondCost_Singapore;
                    ItemskillBase.ItemSkill_Cost.CoinCost = ItemskillBase.ItemSkill_Cost.CoinCost_Singapore;

                }
                else
                {
                    ItemskillBase.ItemSkill_Cost.DiamondCost = ItemskillBase.ItemSkill_Cost.DiamondCost_ENG;
                    ItemskillBase.ItemSkill_Cost.CoinCost = ItemskillBase.ItemSkill_Cost.CoinCost_ENG;
                }
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai) //THAI
            {
                ItemskillBase.ItemSkill_Cost.DiamondCost = ItemskillBase.ItemSkill_Cost.DiamondCost_Thai;
                ItemskillBase.ItemSkill_Cost.CoinCost = ItemskillBase.ItemSkill_Cost.CoinCost_Thai;
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese) //VIT
            {
                ItemskillBase.ItemSkill_Cost.DiamondCost = ItemskillBase.ItemSkill_Cost.DiamondCost_Vit;
                ItemskillBase.ItemSkill_Cost.CoinCost = ItemskillBase.ItemSkill_Cost.CoinCost_Vit;
            }
        }

    }

    /// <summary>
    /// Gets all item info on game open.
    /// </summary>
    void Get_All_Item_Info_On_GameOpen()
    {
        // When a List_ItemSkills is in the scene, ItemSkills is replaced by that list's entries.
        // Otherwise the inspector array is kept and priced as is.
        if (FindObjectOfType(typeof(List_ItemSkills)))
        {
            if (FindObjectOfType(typeof(List_ItemSkills)))
            {
                itemSkill_List = (List_ItemSkills)(FindObjectOfType(typeof(List_ItemSkills)));
            }
            // The array length and order follow the list exactly. ItemSkills[i] is the GameObject
            // of the list's entry i.
            ItemSkills = new GameObject[itemSkill_List.ItemSkills.Length];
            for (int i = 0; i < ItemSkills.Length; i++)
            {

                ItemSkills[i] = itemSkill_List.ItemSkills[i].gameObject;

            }
        }


        // Runs even when no List_ItemSkills was found. In that case ItemSkills keeps its inspector
        // value.
        InitialCostBaseOnDifferentCountry();

    }
    #endregion

    #region GoogleAnalytics Tracking

    /// <summary>
    /// Googles the analytics tracking_ level name.
    /// </summary>
    /// <param name="heroname">Heroname.</param>
    public void GoogleAnalyticsTracking_LevelName(string heroname)
    {
        // Logs two hits for one call: a screen view named after the current scene, then a GamePlay
        // event. The event has the hero name as action and the scene as label, with value 1.
        // Custom dimension 1 holds the scene name and dimension 2 the hero name.
        if (googleAnalytics)
        {
            // Application.loadedLevelName is the name of the scene loaded at the time of the call,
            // so the label follows whichever level is open.
            string lvlname = Application.loadedLevelName;

            googleAnalytics.LogScreen(new AppViewHitBuilder()
                .SetScreenName(lvlname)
                .SetCustomDimension(1, lvlname));


            googleAnalytics.LogEvent(new EventHitBuilder()
                .SetEventCategory("GamePlay")
                .SetEventAction(heroname)
                .SetEventLabel(lvlname)
                .SetEventValue(1)
                .SetCustomDimension(1, lvlname)
                .SetCustomDimension(2, heroname));


        }
    }

    /// <summary>
    /// Googles the analytics tracking_ press watch ads.
    /// </summary>
    public void GoogleAnalyticsTracking_PressWatchAds()
    {
        if (googleAnalytics)
        {
            // Uses the tracker's short overload of category, action, label and value, so no custom
            // dimensions are attached. It counts one press per call.
            googleAnalytics.LogEvent("Monetize", "PressWatchAds", "Times", 1);
        }
    }

    /// <summary>
    /// Googles the analytics tracking_ watched ads.
    /// </summary>
    public void GoogleAnalyticsTracking_WatchedAds()
    {
        if (googleAnalytics)
        {
            // Logs under the same Monetize category as the press event with a different action, so
            // presses and completed views can be compared.
            googleAnalytics.LogEvent("Monetize", "WatchedAds", "Times", 1);
        }
    }

    /// <summary>
    /// Googles the analytics tracking_ dead in LV.
    /// </summary>
    public void GoogleAnalyticsTracking_DeadInLvl()
    {
        if (googleAnalytics)
        {
            string lvlname = Application.loadedLevelName;

            // Each call counts one death in the current scene. The scene name goes to both the
            // label and custom dimension 1.
            googleAnalytics.LogEvent(new EventHitBuilder()
                .SetEventCategory("GamePlay")
                .SetEventAction("DeadInLevel")
                .SetEventLabel(lvlname)
                .SetEventValue(1)
                .SetCustomDimension(1, lvlname));
        }
    }

    /// <summary>
    /// Googles the analytics tracking_ leave in LV.
    /// </summary>
    public void GoogleAnalyticsTracking_LeaveInLvl()
    {
        if (googleAnalytics)
        {
            string lvlname = Application.loadedLevelName;

            // Same shape as the death event, with the action LeaveInLevel.
            googleAnalytics.LogEvent(new EventHitBuilder()
                .SetEventCategory("GamePlay")
                .SetEventAction("LeaveInLevel")
                .SetEventLabel(lvlname)
                .SetEventValue(1)
                .SetCustomDimension(1, lvlname));
        }
    }

    /// <summary>
    /// Googles the analytics tracking_ revive in LV.
    /// </summary>
    public void GoogleAnalyticsTracking_ReviveInLvl()
    {
        if (googleAnalytics)
        {
            string lvlname = Application.loadedLevelName;
            // Same shape again, with the action RevivedInLevel, so the three level events can be
            // grouped by label.
            googleAnalytics.LogEvent(new EventHitBuilder()
                .SetEventCategory("GamePlay")
                .SetEventAction("RevivedInLevel")
                .SetEventLabel(lvlname)
                .SetEventValue(1)
                .SetCustomDimension(1, lvlname));
        }
    }

    /// <summary>
    /// Googles the analytics tracking_ used hero skill in LV.
    /// </summary>
    /// <param name="heroName">Hero name.</param>
    public void GoogleAnalyticsTracking_UsedHeroSkillInLvl(string heroName)
    {
        if (googleAnalytics)
        {
            string lvlname = Application.loadedLevelName;
            // Hero skill uses are logged under GamePlay_SkillUsed, with the hero name as action
            // and in custom dimension 2.
            googleAnalytics.LogEvent(new EventHitBuilder()
                                         .SetEventCategory("GamePlay_SkillUsed")
                                         .SetEventAction(heroName)
                                         .SetEventLabel(lvlname)
                                         .SetEventValue(1)
                                         .SetCustomDimension(1, lvlname)
                                         .SetCustomDimension(2, heroName));
        }
    }

    /// <summary>
    /// Googles the analytics tracking_ used item skill in LV.
    /// </summary>
    /// <param name="itemName">Item name.</param>
    public void GoogleAnalyticsTracking_UsedItemSkillInLvl(string itemName)
    {
        if (googleAnalytics)
        {
            string lvlname = Application.loadedLevelName;
            // Item uses share the hero skill category, so the action is prefixed to tell them
            // apart, and the name goes to dimension 3 instead of 2. Example: itemName "Shield"
            // logs the action "Item Shield".
            googleAnalytics.LogEvent(new EventHitBuilder()
                                         .SetEventCategory("GamePlay_SkillUsed")
                                         .SetEventAction("Item " + itemName)
                                         .SetEventLabel(lvlname)
                                         .SetEventValue(1)
                                         .SetCustomDimension(1, lvlname)
                                         .SetCustomDimension(3, itemName));
        }
    }

    /// <summary>
    /// Googles the analytics tracking_ purchased diamond.
    /// </summary>
    /// <param name="cost">Cost.</param>
    /// <param name="country">Country.</param>
    public void GoogleAnalyticsTracking_PurchasedDiamond(int cost, string country, string currencycode = "")
    {
        // A caller-supplied currency code is used as given. Only an empty one is derived from the
        // selected country.
        if (currencycode == string.Empty)
        {
            // The country is read whatever the selected language is. Example: Malaysia gives
            // "MYR". Countries not listed here, including those priced with the _ENG pair, give
            // "none".
            if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Indonesia)
            {
                currencycode = "IDR";
            }
            else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Malaysia)
            {
                currencycode = "MYR";
            }
            else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Philippines)
            {
                currencycode = "PHP";
            }
            else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Singapore)
            {
                currencycode = "SGD";
            }
            else if (GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList == Country.country.Canada)
            {
                currencycode = "CAD";
            }
            else
            {
                currencycode = "none";
            }
        }

        // Exactly one tracker receives the purchase. AppsFlyer gets the cost, the country and the
        // currency code when present, and Google Analytics only when it is absent.
        if (appsflyer)
        {
            appsflyer.AppsflyerTrackPurchase(cost, country, currencycode);
        }
        else if (googleAnalytics != null)
        {
            // The fallback event labels by currency code rather than the country argument and uses
            // cost as the event value. A fixed text is attached as custom dimension 4.
            googleAnalytics.LogEvent(new EventHitBuilder()
                .SetEventCategory("Purchased")
                .SetEventAction("Diamond")
                .SetEventLabel(currencycode)
                .SetEventValue(cost)
                .SetCustomDimension(4, "AppsflyerMediaSource"));
        }

      
    }

    /// <summary>
    /// Googles the analytics tracking_ press purchase diamond button.
    /// </summary>
    /// <param name="cost">Cost.</param>
    /// <param name="country">Country.</param>
    public void GoogleAnalyticsTracking_PressPurchaseDiamondButton(int cost, string country)
    {
        if (googleAnalytics)
        {
            // Records the button press before any purchase result, labelled by the country
            // argument, with cost as the value.
            googleAnalytics.LogEvent(new EventHitBuilder()
                .SetEventCategory("PressPurchaseButton")
                .SetEventAction("Diamond")
                .SetEventLabel(country)
                .SetEventValue(cost));
        }
    }

    /// <summary>
    /// Googles the analytics tracking_ purchased coin.
    /// </summary>
    /// <param name="cost">Cost.</param>
    /// <param name="country">Country.</param>
    public void GoogleAnalyticsTracking_PurchasedCoin(int cost, string country)
    {
        if (googleAnalytics)
        {
            // Unlike diamond purchases, coin purchases go only to Google Analytics, labelled by
            // country.
            googleAnalytics.LogEvent(new EventHitBuilder()
               .SetEventCategory("Purchased")
               .SetEventAction("Coin")
               .SetEventLabel(country)
               .SetEventValue(cost));
        }
    }

    /// <summary>
    /// Googles the analytics tracking_ press purchasecoin button.
    /// </summary>
    /// <param name="cost">Cost.</param>
    /// <param name="country">Country.</param>
    public void GoogleAnalyticsTracking_PressPurchasecoinButton(int cost, string country)
    {
        if (googleAnalytics)
        {
            // Mirrors the diamond button event, with the action Coin.
            googleAnalytics.LogEvent(new EventHitBuilder()
               .SetEventCategory("PressPurchaseButton")
               .SetEventAction("Coin")
               .SetEventLabel(country)
               .SetEventValue(cost));
        }
    }

    /// <summary>
    /// Googles the analytics tracking_ error report.
    /// </summary>
    /// <param name="title">Title.</param>
    /// <param name="des">Description.</param>
    public void GoogleAnalyticsTracking_ErrorReport(string title, string des, bool isFatal)
    {
        if (googleAnalytics) //Bug Report
        {
            // The tracker receives des as the exception description along with isFatal; title is
            // not part of the hit.
            googleAnalytics.LogException(des,isFatal);
        }
    }
    #endregion
}
