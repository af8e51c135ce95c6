using UnityEngine;

/// <summary>
/// Static store of the guide (tutorial) flags and the achievement data, mirrored to PlayerPrefs
/// under keys equal to the field names. Each Save method writes one field and each Load method reads
/// it back, keeping the in-memory value when the key was never saved.
/// </summary>
public class Singleton_Achievement
{
	/// <summary>
	/// True while a guide overlay is up; most buttons do nothing then. Not saved.
	/// </summary>
	public static bool b_showingHelpPanel = false;
	public static bool b_guideToHeroUnlock = false;

	// Guide flags: 0 not done, 1 done.
	public static int Played_1stHiddenLevel = 0;
	public static void SavePlayed_1stHiddenLevel(){
		PlayerPrefs.SetInt ("Played_1stHiddenLevel", Played_1stHiddenLevel);
	}
	public static void LoadPlayed_1stHiddenLevel(){
		Played_1stHiddenLevel = PlayerPrefs.GetInt ("Played_1stHiddenLevel", Played_1stHiddenLevel);
	}

	public static int GuidToHeroUpgrade = 0;
	public static void SaveGuidToHeroUpgrade(){
		PlayerPrefs.SetInt ("GuidToHeroUpgrade", GuidToHeroUpgrade);
	}
	public static void LoadGuidToHeroUpgrade(){
		GuidToHeroUpgrade = PlayerPrefs.GetInt ("GuidToHeroUpgrade", GuidToHeroUpgrade);
	}

	public static int GuidToRewardsLevel = 0;
	public static void SaveGuidToRewardsLevel(){
		PlayerPrefs.SetInt ("GuidToRewardsLevel", GuidToRewardsLevel);
	}
	public static void LoadGuidToRewardsLevel(){
		GuidToRewardsLevel = PlayerPrefs.GetInt ("GuidToRewardsLevel", GuidToRewardsLevel);
	}

	public static int GuidToHardUnlock = 0;
	public static void SaveGuidToHardUnlock(){
		PlayerPrefs.SetInt ("GuidToHardUnlock", GuidToHardUnlock);
	}
	public static void LoadGuidToHardUnlock(){
		GuidToHardUnlock = PlayerPrefs.GetInt ("GuidToHardUnlock", GuidToHardUnlock);
	}

	public static int GuidToHellUnlock = 0;
	public static void SaveGuidToHellUnlock(){
		PlayerPrefs.SetInt ("GuidToHellUnlock", GuidToHellUnlock);
	}
	public static void LoadGuidToHellUnlock(){
		GuidToHellUnlock = PlayerPrefs.GetInt ("GuidToHellUnlock", GuidToHellUnlock);
	}

	public static int GuidToBuyItem = 0;
	public static void SaveGuidToBuyItem(){
		PlayerPrefs.SetInt ("GuidToBuyItem", GuidToBuyItem);
	}
	public static void LoadGuidToBuyItem(){
		GuidToBuyItem = PlayerPrefs.GetInt ("GuidToBuyItem", GuidToBuyItem);
	}

	public static int GuidToSelectItem = 0;
	public static void SaveGuidToSelectItem(){
		PlayerPrefs.SetInt ("GuidToSelectItem", GuidToSelectItem);
	}
	public static void LoadGuidToSelectItem(){
		GuidToSelectItem = PlayerPrefs.GetInt ("GuidToSelectItem", GuidToSelectItem);
	}

	/// <summary>
	/// 1 once the super hero level has been opened.
	/// </summary>
	public static int Unlock_SuperHero = 0;
	public static void SaveUnlock_SuperHero(){
		PlayerPrefs.SetInt ("Unlock_SuperHero", Unlock_SuperHero);
	}
	public static void LoadUnlock_SuperHero(){
		Unlock_SuperHero = PlayerPrefs.GetInt ("Unlock_SuperHero", Unlock_SuperHero);
	}

	/// <summary>
	/// 1 once a chick has been killed by a fire jet.
	/// </summary>
	public static int Kill_By_Fire = 0;
	public static void SaveKill_By_Fire(){
		PlayerPrefs.SetInt ("Kill_By_Fire", Kill_By_Fire);
	}
	public static void LoadKill_By_Fire(){
		Kill_By_Fire = PlayerPrefs.GetInt ("Kill_By_Fire", Kill_By_Fire);
	}

	/// <summary>
	/// Bombs used, counted at each accepted bomb deploy.
	/// </summary>
	public static int SkillUse_Bomb = 0;
	public static void SaveSkillUse_Bomb(){
		PlayerPrefs.SetInt ("SkillUse_Bomb", SkillUse_Bomb);
	}
	public static void LoadSkillUse_Bomb(){
		SkillUse_Bomb = PlayerPrefs.GetInt ("SkillUse_Bomb", SkillUse_Bomb);
	}

	/// <summary>
	/// Per level (Level_Singleton._levelAllIndex): 1 beaten without an item, 2 an item was used.
	/// </summary>
	public static int[] NoItemUse_BeatUp = new int[94];
	public static void SaveNoItemUse_BeatUp_(int index){
		PlayerPrefs.SetInt ("NoItemUse_BeatUp" + index.ToString(), NoItemUse_BeatUp [index]);
	}
	public static void LoadNoItemUse_BeatUp(){
		for (int i = 0; i < NoItemUse_BeatUp.Length; i++) {
			NoItemUse_BeatUp [i] = PlayerPrefs.GetInt ("NoItemUse_BeatUp" + i.ToString(), NoItemUse_BeatUp [i]);
		}
	}

	/// <summary>
	/// Per level (Level_Singleton._levelAllIndex): 1 once beaten without chicks and coins.
	/// </summary>
	public static int[] NoChick_NoCoin = new int[94];
	public static void SaveNoChick_NoCoin_(int index){
		PlayerPrefs.SetInt ("NoChick_NoCoin" + index.ToString(), NoChick_NoCoin [index]);
	}
	public static void LoadNoChick_NoCoin(){
		for (int i = 0; i < NoChick_NoCoin.Length; i++) {
			NoChick_NoCoin [i] = PlayerPrefs.GetInt ("NoChick_NoCoin" + i.ToString(), NoChick_NoCoin [i]);
		}
	}

	/// <summary>
	/// Per achievement 0-49: Get is 1 once earned (AchievementManager), Got is 1 once claimed. Got
	/// is as long as Get, as UI_MainLevel.RefreshAchievement needs.
	/// </summary>
	public static int[] Achievement_Get = new int[50];
	public static int[] Achievement_Got = new int[50];
	public static void SaveAchievement_Get_(int index){
		PlayerPrefs.SetInt ("Achievement_Get" + index.ToString(), Achievement_Get [index]);
	}
	public static void LoadAchievement_Get(){
		for (int i = 0; i < Achievement_Get.Length; i++) {
			Achievement_Get [i] = PlayerPrefs.GetInt ("Achievement_Get" + i.ToString(), Achievement_Get [i]);
		}
	}
	public static void LoadAchievement_Got(){
		for (int i = 0; i < Achievement_Got.Length; i++) {
			Achievement_Got [i] = PlayerPrefs.GetInt ("Achievement_Got" + i.ToString(), Achievement_Got [i]);
		}
	}

	public static void LoadAllData()
	{
		LoadPlayed_1stHiddenLevel ();
		LoadGuidToHeroUpgrade ();
		LoadGuidToRewardsLevel ();
		LoadGuidToHardUnlock ();
		LoadGuidToHellUnlock ();
		LoadGuidToBuyItem ();
		LoadGuidToSelectItem ();

		LoadUnlock_SuperHero ();
		LoadKill_By_Fire ();
		LoadSkillUse_Bomb ();

		LoadNoItemUse_BeatUp ();
		LoadNoChick_NoCoin ();
		LoadAchievement_Get ();
		LoadAchievement_Got ();
	}

	/// <summary>
	/// Same as Data_Singleton.DeleteAllData: every PlayerPrefs key goes, the fields keep their
	/// values.
	/// </summary>
	public static void DeleteAllData(){
		PlayerPrefs.DeleteAll ();
		Debug.Log ("Delete all data");
	}
}
