/*
 * Keeps the game's currency, life, sign-in, lucky-draw and timer values in static fields, and
 * mirrors many of them to PlayerPrefs under a key spelled like the field. Each Rcd_ or Rec_ method
 * writes one field, and its Get_ partner reads it back with the field's current value as the
 * fallback, so a missing key leaves the field at its initial value. LoadAllData runs a set of
 * these getters in one pass. Writes happen only when a caller invokes the matching Rcd_ or Rec_
 * method. Several fields, such as the tier tables and per-play durations, are held here but never
 * saved or loaded by this class.
 */
#pragma warning disable 0219
using UnityEngine;

public class Singleton_GameCurrency  {

    public static bool UseLifeSystem = false;//20150713_4, on/off the whole game's life system.

    /// <summary>
    /// These durations in seconds are only held here; no method of this class stores or restores
    /// them.
    /// </summary>
    public static int secondsPerLife;
    public static int secondsPerPlay_Cannon;
    public static int secondsPerPlay_Paukour;

    #region encrypt rcd time
    /// <summary>
    /// Times are kept as date-time text and are not parsed here; the initial string is what the
    /// Get_ method returns when no key has been saved yet.
    /// </summary>
    public static string systemTime_DeadTimeValue = "2015/07/01 12:00:00 AM";
    public static string systemTime_PlayCannonLvl = "2015/07/01 12:00:00 AM";
    public static string systemTime_PlayPaukourLvl = "2015/07/01 12:00:00 AM";
    public static string systemTime_PlayLuckyDraw = "2015/07/01 12:00:00 AM";
    #endregion
    #region encrypt rcd times
    /// <summary>
    /// Saved as an int under the key playTimes_LuckyDraw by Rcd_playTimes_LuckyDraw.
    /// </summary>
    public static int playTimes_LuckyDraw = 0;
    #endregion

    #region encrypt save current all shit
    /// <summary>
    /// Persisted under gameFirstPlay; 0 is both the initial value and what Get_gameFirstPlay yields
    /// on a device with no saved key.
    /// </summary>
    public static int gameFirstPlay = 0;

    /// <summary>
    /// maxLife and the cost and leftTime fields below are not written to PlayerPrefs by this class.
    /// </summary>
    public static int maxLife;
    public static int lifeCostOnNormalLvl = 10;

    public static int leftTime_PlayCannonLvl;
    public static int leftTime_PlayPaukourLvl;

    public static int lifeCostOnInfinitLvl = 20;
    public static int diamondCostOnInfinitLvl = 2;

    //---20150507 add crrt value begin
    public static int SignedDays = 0;
    public static string signUp_LatestDayValue = "2015/07/01 12:00:00 AM";//This is something like: 2001/01/01 12:00:00
    public static string signUp_1stDayValue_ReleaseVersion = "2015/07/01 12:00:00 AM";
    public static int playGame_Days_ReleaseVersion = 0;

    /// <summary>
    /// Seven slots saved as SignUpDays_0 to SignUpDays_6 and RewardsName_0 to RewardsName_6; the
    /// array length, not a constant, sets how many keys are touched.
    /// </summary>
    public static int[] SignUpDays_ = new int[7];
    public static string[] RewardsName_ = new string[7];



    /// <summary>
    /// Live balances, each with its own Rcd_/Get_ pair keyed crrtLife, crrtCoin and crrtDiamond.
    /// </summary>
    public static int crrtLife = 0;
    public static int crrtCoin = 0;
    public static int crrtDiamond = 0;


    //20150616, save friend worm things
    public static int FriendNumber = 0;
    /// <summary>
    /// Stays null until assigned elsewhere; the save methods index it directly, so it must be
    /// allocated before they run.
    /// </summary>
    public static int[] SentFriendWormToday_;
    //20150713_6
    public static Tier_DiamondLife[] liftTier;
    public static int diamondsForRevive = 0;


    public static SuggestionHeroInLevel[] suggestionHeroOfLevel; //20150804_1

    public static MoneyDiamondRate[] Money_Diamond_Tier;//20150827
    #endregion

    /// <summary>
    /// Removes all PlayerPrefs keys, including ones this class does not manage; the static fields
    /// keep their in-memory values, so a following Get_ call just returns each field's current
    /// value as the fallback.
    /// </summary>
    public static void DeleteAllData()
    {
        PlayerPrefs.DeleteAll();
        Debug.Log("Delete all data");
    }

    #region rcd systemTime data
    /// <summary>
    /// Each Rcd_ writes the field's current value, so it must be called after the field changes or
    /// the stored copy stays stale.
    /// </summary>
    public static void Rcd_systemTime_DeadTimeValue()
    {
        PlayerPrefs.SetString("systemTime_DeadTimeValue", systemTime_DeadTimeValue);
    }

    /// <summary>
    /// Passing the field itself as the default makes the read a no-op when the key is absent: with
    /// no saved key the field keeps its initial text.
    /// </summary>
    public static void Get_systemTime_DeadTimeValue()
    {
        systemTime_DeadTimeValue = PlayerPrefs.GetString("systemTime_DeadTimeValue", systemTime_DeadTimeValue);
    }

    public static void Rcd_systemTime_PlayCannonLvl()
    {
        PlayerPrefs.SetString("systemTime_PlayCannonLvl", systemTime_PlayCannonLvl);
    }

    public static void Get_systemTime_PlayCannonLvl()
    {
        systemTime_PlayCannonLvl = PlayerPrefs.GetString("systemTime_PlayCannonLvl", systemTime_PlayCannonLvl);
    }

    public static void Rcd_systemTime_PlayPaukourLvl()
    {
        PlayerPrefs.SetString("systemTime_PlayPaukourLvl", systemTime_PlayPaukourLvl);
    }

    public static void Get_systemTime_PlayPaukourLvl()
    {
        systemTime_PlayPaukourLvl = PlayerPrefs.GetString("systemTime_PlayPaukourLvl", systemTime_PlayPaukourLvl);
    }

    public static void Rcd_systemTime_PlayLuckyDraw()
    {
        PlayerPrefs.SetString("systemTime_PlayLuckyDraw", systemTime_PlayLuckyDraw);
    }

    public static void Get_systemTime_PlayLuckyDraw()
    {
        systemTime_PlayLuckyDraw = PlayerPrefs.GetString("systemTime_PlayLuckyDraw", systemTime_PlayLuckyDraw);
    }
    #endregion

    #region rcd playTimes_LuckyDraw data
    public static void Rcd_playTimes_LuckyDraw()
    {
        PlayerPrefs.SetInt("playTimes_LuckyDraw", playTimes_LuckyDraw);
    }

    public static void Get_playTimes_LuckyDraw()
    {
        playTimes_LuckyDraw = PlayerPrefs.GetInt("playTimes_LuckyDraw", playTimes_LuckyDraw);
    }
    #endregion

    #region Make the first play time
    public static void Rcd_gameFirstPlay()
    {
        PlayerPrefs.SetInt("gameFirstPlay", gameFirstPlay);
    }

    public static void Get_gameFirstPlay()
    {
        gameFirstPlay = PlayerPrefs.GetInt("gameFirstPlay", gameFirstPlay);
    }
    #endregion

    #region Daily Sign Up
    public static void Rcd_SignedDays()
    {
        PlayerPrefs.SetInt("SignedDays", SignedDays);
    }

    public static void Get_SignedDays()
    {
        SignedDays = PlayerPrefs.GetInt("SignedDays", SignedDays);
    }

    public static void Rcd_signUp_LatestDayValue()
    {
        PlayerPrefs.SetString("signUp_LatestDayValue", signUp_LatestDayValue);
    }

    public static void Get_signUp_LatestDayValue()
    {
        signUp_LatestDayValue = PlayerPrefs.GetString("signUp_LatestDayValue", signUp_LatestDayValue);
    }


    /// <summary>
    /// Named Rec_ rather than Rcd_, but works the same way as the other writers.
    /// </summary>
    public static void Rec_signUp_1stDayValue_ReleaseVersion()
    {
        PlayerPrefs.SetString("signUp_1stDayValue_ReleaseVersion", signUp_1stDayValue_ReleaseVersion);
    }

    public static void Get_signUp_1stDayValue_ReleaseVersion()
    {
        signUp_1stDayValue_ReleaseVersion = PlayerPrefs.GetString("signUp_1stDayValue_ReleaseVersion", signUp_1stDayValue_ReleaseVersion);
    }

    public static void Rec_playGame_Days_ReleaseVersion()
    {
        PlayerPrefs.SetInt("playGame_Days_ReleaseVersion", playGame_Days_ReleaseVersion);
    }

    public static void Get_playGame_Days_ReleaseVersion()
    {
        playGame_Days_ReleaseVersion = PlayerPrefs.GetInt("playGame_Days_ReleaseVersion", playGame_Days_ReleaseVersion);
    }

    #endregion

    #region current data
    public static void Rcd_CrrtLife()
    {
        PlayerPrefs.SetInt("crrtLife", crrtLife);
    }

    public static void Get_CrrtLife()
    {
        crrtLife = PlayerPrefs.GetInt("crrtLife", crrtLife);
    }

    public static void Rcd_CrrtCoin()
    {
        PlayerPrefs.SetInt("crrtCoin", crrtCoin);
    }

    public static void Get_CrrtCoin()
    {
        crrtCoin = PlayerPrefs.GetInt("crrtCoin", crrtCoin);
    }

    public static void Rcd_CrrtDiamond()
    {
        PlayerPrefs.SetInt("crrtDiamond", crrtDiamond);
    }

    public static void Get_CrrtDiamond()
    {
        crrtDiamond = PlayerPrefs.GetInt("crrtDiamond", crrtDiamond);
    }
    #endregion

    #region SignUpDays_
    /// <summary>
    /// Writes one key per element; an empty array writes nothing.
    /// </summary>
    public static void Rec_SignUpDays_()
    {
        for (int i = 0; i < SignUpDays_.Length; i++)
        {
            PlayerPrefs.SetInt("SignUpDays_" + i, SignUpDays_[i]);
        }
    }

    /// <summary>
    /// Loads each slot with its current value as the fallback.
    /// </summary>
    public static void Get_SignUpDays_()
    {
        // Reached only if the array was set to null, since the field starts as seven zeros;
        // Rec_SignUpDays_ then writes those zeros over any saved slots, so the loop below reads
        // back zeros.
        if (SignUpDays_ == null)
        {
            SignUpDays_ = new int[7];

            for (int i = 0; i < SignUpDays_.Length; i++)
            {
                SignUpDays_[i] = 0;
            }
            Rec_SignUpDays_();
        }

        for (int i = 0; i < SignUpDays_.Length; i++)
        {
            SignUpDays_[i] = PlayerPrefs.GetInt("SignUpDays_" + i, SignUpDays_[i]);
        }

    }

    public static void Rec_RewardsName_()
    {
        for (int i = 0; i < RewardsName_.Length; i++)
        {
            PlayerPrefs.SetString("RewardsName_" + i, RewardsName_[i]);
        }
    }

    /// <summary>
    /// Same pattern as Get_SignUpDays_, with empty strings as the rebuilt defaults; LoadAllData
    /// does not call it.
    /// </summary>
    public static void Get_RewardsName_()
    {
        if (RewardsName_ == null)
        {
            RewardsName_ = new string[7];
            for (int i = 0; i < RewardsName_.Length; i++)
            {
                RewardsName_[i] = string.Empty;
            }
            Rec_RewardsName_();
        }

        for (int i = 0; i < RewardsName_.Length; i++)
        {
            RewardsName_[i] = PlayerPrefs.GetString("RewardsName_" + i, RewardsName_[i]);
        }

    }


    #endregion

    #region SentFriendWormToday_ save
    /// <summary>
    /// Writes the whole array; Rec_SentFriendWormToday_ below writes a single index, which must be
    /// within the array's bounds.
    /// </summary>
    public static void SaveSentFriendWormToday()
    {
        for(int i = 0; i < SentFriendWormToday_.Length; i++)
        {
            PlayerPrefs.SetInt("SentFriendWormToday_" + i, SentFriendWormToday_[i]);
        }
    }
    public static void Rec_SentFriendWormToday_(int i)
    {
        PlayerPrefs.SetInt("SentFriendWormToday_" + i, SentFriendWormToday_[i]);
    }

    public static void Get_SentFriendWormToday_()
    {
        // Loads only when the array exists with exactly FriendNumber entries, and otherwise
        // returns untouched; for example FriendNumber 3 with a length-3 array reads
        // SentFriendWormToday_0 to SentFriendWormToday_2.
        if(SentFriendWormToday_ != null && SentFriendWormToday_.Length == FriendNumber)
        {
            for(int i = 0; i < SentFriendWormToday_.Length; i++)
            { 
                // No fallback is passed, so a missing key yields 0 rather than the slot's current
                // value.
                SentFriendWormToday_[i] = PlayerPrefs.GetInt("SentFriendWormToday_" + i);
            }
        }
    }
    #endregion

    #region type all get
    /// <summary>
    /// Each getter touches only its own field, so their order does not matter, except that the
    /// friend slots need FriendNumber and the array set up beforehand.
    /// </summary>
    public static void LoadAllData()
    {
        Get_CrrtLife();
        Get_CrrtDiamond();
        Get_CrrtCoin();
        
        //The current date key and what is inside.
        Get_signUp_LatestDayValue();
        Get_SignUpDays_();
        Get_playGame_Days_ReleaseVersion();
        Get_signUp_1stDayValue_ReleaseVersion();  

        Get_gameFirstPlay();
        //20150513 载入签到天数
        Get_SignedDays();
        //20150616, get friend worm stuffs
        Get_SentFriendWormToday_();

        Get_systemTime_DeadTimeValue();
        Get_systemTime_PlayCannonLvl();
        Get_systemTime_PlayPaukourLvl();
        Get_systemTime_PlayLuckyDraw();
        Get_playTimes_LuckyDraw();
    }
    #endregion
}
