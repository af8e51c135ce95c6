/*
 * Holds the game's shared progress and session state in static fields and mirrors most of them to
 * Unity PlayerPrefs, using one integer key per scalar value and one key per array slot. Each
 * persisted value has a Save method that writes the in-memory value and a Load method that reads
 * it back. Array values also have an indexed Save that writes a single slot under the same key the
 * whole-array Save uses. LoadAllOfSingletonData runs LoadAllData once per session, filling hero
 * upgrade levels, unlocks, stars, medals, scores and flags from storage, then calls the
 * achievement and currency loaders. The CaculateStarNum methods reload one difficulty's level
 * stars and count them into the StarNum totals.
 */
using System;
using System.Xml; //  XmlDocument, XmlNode, XmlElement
using System.Xml.Serialization; // XmlSerializer
using System.Linq;
using UnityEngine.UI;
using UnityEngine;

using UnityEngine.Events;


using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

using UnityEngine.Advertisements;

using UnityEngine.EventSystems;

public class Data_Singleton
{ 

	/// <summary>
	/// AdVideoIndex and AdInterstitialIndex start at -1. Like currentPurchaseTier, UI_idem_HOT and
	/// the b_ flags below, this class never writes them to PlayerPrefs, so they last only for the
	/// running session and start from their initializers at every launch.
	/// </summary>
	public static int AdVideoIndex = -1;
	public static int AdInterstitialIndex = -1;


	public  static int currentPurchaseTier = 0 ;

	public static int UI_idem_HOT = 0;

	// ie: not from an offline level, launch the item purchase menu:
	public static bool b_BackFromGameToMainMenu = false;
	public static bool b_ShowItemPurchasMenu = false;

	public static bool b_ComeFromMainLevel = false;

	/// <summary>
	/// This class only initializes the two platform flags and never reads or changes them.
	/// </summary>
	public static bool b_runPlatform_iphone = true;
	public static bool b_TVPlatform = false;

	public static bool b_Logo_DumbChicken = true;


	/// <summary>
	/// Persisted under the key firstChargePackReceived by the pair of methods below.
	/// </summary>
	public static int firstChargePackReceived = 0;



	/// <summary>
	/// selectedCurrentLevelMode, selectedCurrentLevelIndex and selectedCurrentSndryLevelIndex each
	/// have a Save/Load pair further down. Their Load methods read without a default, so a missing
	/// key resets the field to 0. LoadAllData does not load them, so callers must load them
	/// explicitly.
	/// </summary>
	public static int selectedCurrentLevelMode = 0;
	public static int selectedCurrentLevelIndex = 0;

	public static int selectedCurrentSndryLevelIndex = 0;


	public static void SaveFirstChargePackReceived()
    {
		PlayerPrefs.SetInt("firstChargePackReceived", firstChargePackReceived);
	}

	/// <summary>
	/// GetInt is called without a default, so a missing key sets the field to 0 rather than keeping
	/// its current value.
	/// </summary>
	public static void LoadFirstChargePackReceived()
	{
		firstChargePackReceived = PlayerPrefs.GetInt("firstChargePackReceived");
	}

	/// <summary>
	/// Eight slots, stored as selectedItemSkillIndex0 through selectedItemSkillIndex7. Appending i
	/// and appending index.ToString() produce the same text, so the loop and the indexed Save
	/// address the same keys.
	/// </summary>
	public static int[] selectedItemSkillIndex = new int[8] ;

	public static void SaveselectedItemSkillIndex()
	{
		for (int i = 0; i < selectedItemSkillIndex.Length; i++) {
			PlayerPrefs.SetInt ("selectedItemSkillIndex" + i, selectedItemSkillIndex [i]);
		}
	}
	/// <summary>
	/// Writes one slot only. An index outside 0..7 throws IndexOutOfRangeException before anything
	/// is stored.
	/// </summary>
	public static void SaveselectedItemSkillIndex_(int index)
	{
		PlayerPrefs.SetInt ("selectedItemSkillIndex" + index.ToString(), selectedItemSkillIndex [index]);
	}
	public static void LoadselectedItemSkillIndex()
	{
		// This branch runs only if the field has been set to null. It reallocates eight zero slots
		// so the read loop below has somewhere to write.
		if (selectedItemSkillIndex == null) {
			selectedItemSkillIndex = new int[8] ;

		}

		for (int i = 0; i < selectedItemSkillIndex.Length; i++) {
			// Each read passes the slot's current value as the default, so a slot whose key was
			// never stored keeps its in-memory value instead of dropping to 0.
			selectedItemSkillIndex[i] = PlayerPrefs.GetInt ("selectedItemSkillIndex" + i, selectedItemSkillIndex[i]);
		}
	}


	/// <summary>
	/// itemSkillNumber uses the same layout and rules as selectedItemSkillIndex: eight slots, keys
	/// itemSkillNumber0 through itemSkillNumber7, an indexed Save for a single slot, and a Load
	/// that keeps in-memory values for missing keys.
	/// </summary>
	public static int[] itemSkillNumber = new int[8] ;


	public static void SaveitemSkillNumber()
	{
		for (int i = 0; i < itemSkillNumber.Length; i++) {
			PlayerPrefs.SetInt ("itemSkillNumber" + i, itemSkillNumber [i]);
		}
	}
	public static void SaveitemSkillNumber_(int index)
	{
		PlayerPrefs.SetInt ("itemSkillNumber" + index.ToString(), itemSkillNumber [index]);
	}
	public static void LoaditemSkillNumber()
	{
		if (itemSkillNumber == null) {
			itemSkillNumber = new int[8] ;

		}

		for (int i = 0; i < itemSkillNumber.Length; i++) {
			itemSkillNumber[i] = PlayerPrefs.GetInt ("itemSkillNumber" + i, itemSkillNumber[i]);
		}
	}





	public static int selectedHeroIndex = 0 ; 
	public static void SaveSelectedHeroIndex(){
		PlayerPrefs.SetInt ("selectedHeroIndex", selectedHeroIndex);
	}
	public static void LoadSelectedHeroIndex(){
		// No default is passed, so a fresh install or a deleted key selects hero 0.
		selectedHeroIndex = PlayerPrefs.GetInt ("selectedHeroIndex");
	}


	/// <summary>
	/// Not allocated at declaration. The first hero Load call creates a 7-element array and then
	/// each hero's object on demand. The Save methods for hero levels take the level as an argument
	/// and do not touch this array, so callers that save a new level must update LevelOfHeroInfo
	/// themselves to keep memory and storage in step.
	/// </summary>
	public static LevelOfHero[] LevelOfHeroInfo;
	public static void SaveMoveSpeedLevelOfHero(int heroindex, int moveSpeedLevel){
		// The key embeds the hero index, so hero 3 is stored as Hero_3_MoveSpeedLevel. Each stat
		// has its own suffix, so the three stats never share a key.
		PlayerPrefs.SetInt ("Hero_" + heroindex.ToString() + "_MoveSpeedLevel" , moveSpeedLevel);
	}
	public static void LoadMoveSpeedLevelOfHero(int heroindex){
		// The array is also rebuilt when it has zero length. Its size is fixed at 7, so heroindex
		// must be 0..6 or the access below throws; LoadAllData stays inside that range by looping
		// i from 0 to 6.
		if (LevelOfHeroInfo == null || LevelOfHeroInfo.Length == 0) {
			LevelOfHeroInfo = new LevelOfHero[ 7  ];
		}

		// Creates the hero's entry on first load so the level assignment below has an object to
		// write into. An existing entry is reused and only its Level_MoveSpeed is replaced.
		if (LevelOfHeroInfo [heroindex] == null) {
			LevelOfHeroInfo [heroindex] = new LevelOfHero ();
		}


		// Read without a default, so a hero whose level was never saved gets 0.
		LevelOfHeroInfo [heroindex].Level_MoveSpeed = PlayerPrefs.GetInt ("Hero_" + heroindex.ToString() + "_MoveSpeedLevel"  );
	}
	public static void SaveCoolDownLevelOfHero(int heroindex, int cooldownLevel){
		PlayerPrefs.SetInt ("Hero_" + heroindex.ToString() + "_CoolDownLevel" , cooldownLevel);
	}
	public static void LoadCoolDownLevelOfHero(int heroindex){
		// Same lazy allocation as the move-speed loader. Any of the three hero loaders can be the
		// first to run, and each one creates the array and the hero's entry if they are missing.
		if (LevelOfHeroInfo == null || LevelOfHeroInfo.Length == 0) {
			LevelOfHeroInfo = new LevelOfHero[ 7  ];
		}

		if (LevelOfHeroInfo [heroindex] == null) {
			LevelOfHeroInfo [heroindex] = new LevelOfHero ();
		}

		// Key example: hero 0 is stored as Hero_0_CoolDownLevel. A missing key reads as 0.
		LevelOfHeroInfo [heroindex].Level_CoolDown = PlayerPrefs.GetInt ("Hero_" + heroindex.ToString() + "_CoolDownLevel"  );
	}
	public static void SaveSkillPowerLevelOfHero(int heroindex, int skillpowerLevel){
		PlayerPrefs.SetInt ("Hero_" + heroindex.ToString() + "_SkillPowerLevel" , skillpowerLevel);
	}
	public static void LoadSkillPowerLevelOfHero(int heroindex ){
		if (LevelOfHeroInfo == null || LevelOfHeroInfo.Length == 0) {
			LevelOfHeroInfo = new LevelOfHero[ 7  ];
		}

		if (LevelOfHeroInfo [heroindex] == null) {
			LevelOfHeroInfo [heroindex] = new LevelOfHero ();
		}

		// Key example: hero 6 is stored as Hero_6_SkillPowerLevel. A missing key reads as 0.
		LevelOfHeroInfo [heroindex].Level_SkillPower  = PlayerPrefs.GetInt ("Hero_" + heroindex.ToString() + "_SkillPowerLevel"  );
	}




	public static void SaveselectedCurrentLevelMode()
	{
		PlayerPrefs.SetInt ("selectedCurrentLevelMode", selectedCurrentLevelMode);
	}
	public static void LoadselectedCurrentLevelMode()
	{
		selectedCurrentLevelMode = PlayerPrefs.GetInt ("selectedCurrentLevelMode");
	}

	// ==============

	public static void SaveselectedCurrentLevelIndex()
	{
		PlayerPrefs.SetInt ("selectedCurrentLevelIndex", selectedCurrentLevelIndex);
	}
	public static void LoadselectedCurrentLevelIndex()
	{
		selectedCurrentLevelIndex = PlayerPrefs.GetInt ("selectedCurrentLevelIndex");
	}

	// ==============




	public static void SaveselectedCurrentSndryLevelIndex()
	{
		PlayerPrefs.SetInt ("selectedCurrentSndryLevelIndex", selectedCurrentSndryLevelIndex);
	}
	public static void LoadselectedCurrentSndryLevelIndex()
	{
		selectedCurrentSndryLevelIndex = PlayerPrefs.GetInt ("selectedCurrentSndryLevelIndex");
	}



	// ==============

	public static int unlockedLvl_Easy = -1;
	/// <summary>
	/// unlockedLvl_Easy starts at -1, and its Load passes the current value as the default. On a
	/// fresh install the field therefore stays -1 until a value is saved, and once a value is
	/// stored it always replaces the in-memory one.
	/// </summary>
	public static void SaveUnlockedLvlEasy(){
		PlayerPrefs.SetInt ("unlockedLvl_Easy", unlockedLvl_Easy);
	}
	public static void LoadUnlockedLvlEasy(){
		unlockedLvl_Easy = PlayerPrefs.GetInt ("unlockedLvl_Easy" , unlockedLvl_Easy);
	}
	/// <summary>
	/// Five slots, stored as unlockedLvl_EasyHidden0 through unlockedLvl_EasyHidden4.
	/// </summary>
	public static int[] unlockedLvl_EasyHidden = new int[ 5 ];
	public static void SaveunlockedLvl_EasyHidden()
	{	
		for (int i = 0; i < unlockedLvl_EasyHidden.Length; i++) {
			PlayerPrefs.SetInt ("unlockedLvl_EasyHidden" + i, unlockedLvl_EasyHidden [i]);
		}
	}
	/// <summary>
	/// Writes one slot; the index must be 0..4.
	/// </summary>
	public static void SaveunlockedLvl_EasyHidden_(int index)
	{	
		PlayerPrefs.SetInt ("unlockedLvl_EasyHidden" + index.ToString(), unlockedLvl_EasyHidden [index]);
	}

	public static void LoadunlockedLvl_EasyHidden()
	{
		// Runs only if the field was set to null. The array is rebuilt as five zeros and all five
		// keys are written immediately, which overwrites any stored values. The read loop below
		// then returns those zeros.
		if (unlockedLvl_EasyHidden == null) {
			unlockedLvl_EasyHidden = new int[ 5 ];
			for (int i = 0; i < unlockedLvl_EasyHidden.Length; i++)
			{
				unlockedLvl_EasyHidden[i] = 0;
			}
			SaveunlockedLvl_EasyHidden (); 
		}

		for (int i = 0; i < unlockedLvl_EasyHidden.Length; i++) {
			// The default is the slot's current value, so a missing key leaves the slot unchanged.
			unlockedLvl_EasyHidden[i] = PlayerPrefs.GetInt ("unlockedLvl_EasyHidden" + i, unlockedLvl_EasyHidden[i]);
		}
	}
	   
	// ********
	public static int unlockedLvl_Hard = -1;
	/// <summary>
	/// The Hard counterpart of unlockedLvl_Easy. The field starts at -1, and the Load keeps that
	/// value when no key is stored.
	/// </summary>
	public static void SaveUnlockedLvlHard(){
		PlayerPrefs.SetInt ("unlockedLvl_Hard", unlockedLvl_Hard);
	}
	public static void LoadUnlockedLvlHard(){
		unlockedLvl_Hard = PlayerPrefs.GetInt ("unlockedLvl_Hard" , unlockedLvl_Hard);
	}

	/// <summary>
	/// Five slots, stored as unlockedLvl_HardHidden0 through unlockedLvl_HardHidden4. Save and Load
	/// follow the same rules as the Easy hidden unlocks.
	/// </summary>
	public static int[] unlockedLvl_HardHidden = new int[ 5 ];
	public static void SaveunlockedLvl_HardHidden()
	{	
		for (int i = 0; i < unlockedLvl_HardHidden.Length; i++) {
			PlayerPrefs.SetInt ("unlockedLvl_HardHidden" + i, unlockedLvl_HardHidden [i]);
		}
	}
	public static void SaveunlockedLvl_HardHidden_(int index)
	{	
		PlayerPrefs.SetInt ("unlockedLvl_HardHidden" + index.ToString(), unlockedLvl_HardHidden [index]);
	}

	public static void LoadunlockedLvl_HardHidden()
	{

		// As with Easy, a null array is rebuilt as zeros and saved over any stored keys before
		// they are read back.
		if (unlockedLvl_HardHidden == null) {
			unlockedLvl_HardHidden = new int[ 5 ];
			for (int i = 0; i < unlockedLvl_HardHidden.Length; i++)
			{
				unlockedLvl_HardHidden[i] = 0;
			}
			SaveunlockedLvl_HardHidden (); 
		}


		for (int i = 0; i < unlockedLvl_HardHidden.Length; i++) {
			unlockedLvl_HardHidden[i] = PlayerPrefs.GetInt ("unlockedLvl_HardHidden" + i, unlockedLvl_HardHidden[i]);
		}
	}









	// ********
	public static int unlockedLvl_Hell = -1;
	/// <summary>
	/// The Hell counterpart of unlockedLvl_Easy. The field starts at -1 and keeps that value when
	/// no key is stored.
	/// </summary>
	public static void SaveUnlockedLvlHell(){
		PlayerPrefs.SetInt ("unlockedLvl_Hell", unlockedLvl_Hell);
	}
	public static void LoadUnlockedLvlHell(){
		unlockedLvl_Hell = PlayerPrefs.GetInt ("unlockedLvl_Hell" , unlockedLvl_Hell);
	}



	/// <summary>
	/// Five slots, stored as unlockedLvl_HellHidden0 through unlockedLvl_HellHidden4.
	/// </summary>
	public static int[] unlockedLvl_HellHidden = new int[ 5 ];
	public static void SaveunlockedLvl_HellHidden()
	{	
		for (int i = 0; i < unlockedLvl_HellHidden.Length; i++) {
			PlayerPrefs.SetInt ("unlockedLvl_HellHidden" + i, unlockedLvl_HellHidden [i]);
		}
	}
	public static void SaveunlockedLvl_HellHidden_(int index)
	{	
		PlayerPrefs.SetInt ("unlockedLvl_HellHidden" + index.ToString(), unlockedLvl_HellHidden [index]);
	}

	public static void LoadunlockedLvl_HellHidden()
	{
		// A null array is rebuilt as zeros and written out before the read loop, so stored Hell
		// hidden unlocks are replaced by 0 in this case.
		if (unlockedLvl_HellHidden == null) {
			unlockedLvl_HellHidden = new int[ 5 ];
			for (int i = 0; i < unlockedLvl_HellHidden.Length; i++)
			{
				unlockedLvl_HellHidden[i] = 0;
			}
			SaveunlockedLvl_HellHidden (); 
		}


		for (int i = 0; i < unlockedLvl_HellHidden.Length; i++) {
			unlockedLvl_HellHidden[i] = PlayerPrefs.GetInt ("unlockedLvl_HellHidden" + i, unlockedLvl_HellHidden[i]);
		}
	}







	/// <summary>
	/// The StarNum totals are not persisted. The CaculateStarNum methods rebuild them from the star
	/// arrays each time they run, and LoadAllData does not compute them.
	/// </summary>
	public static int StarNum_Easy = 0;
	public static int StarNum_Hard = 0;
	public static int StarNum_Hell = 0;



	// Easy
	// a - get all the fruits the level have
	public static int[] Star_a_Lvls_Easy = new int[ 26 ];
	// b - get the highest chain count for the level
	public static int[] Star_b_Lvls_Easy = new int[ 26 ];
	// c - Get 6 star ranking on this level
	public static int[] Star_c_Lvls_Easy = new int[ 26 ];

	/// <summary>
	/// Each difficulty has three 26-slot star arrays and three 5-slot Hidden star arrays, and its
	/// total counts all six. The largest possible total is 3 × 26 + 3 × 5 = 93.
	/// </summary>
	public static int[] Star_a_Lvls_Easy_Hidden = new int[ 5 ];
	public static int[] Star_b_Lvls_Easy_Hidden = new int[ 5 ];
	public static int[] Star_c_Lvls_Easy_Hidden = new int[ 5 ];








	// Hard
	// a - get all the fruits the level have
	public static int[] Star_a_Lvls_Hard = new int[ 26 ];
	// b - get the highest chain count for the level
	public static int[] Star_b_Lvls_Hard = new int[ 26 ];
	// c - Get 6 star ranking on this level
	public static int[] Star_c_Lvls_Hard = new int[ 26 ];



	/// <summary>
	/// Hard Hidden stars: five slots per star type, counted into StarNum_Hard.
	/// </summary>
	public static int[] Star_a_Lvls_Hard_Hidden = new int[ 5 ];
	public static int[] Star_b_Lvls_Hard_Hidden = new int[ 5 ];
	public static int[] Star_c_Lvls_Hard_Hidden = new int[ 5 ];








	// Hell
	// a - get all the fruits the level have
	public static int[] Star_a_Lvls_Hell = new int[ 26 ];
	// b - get the SpecialBrick_DoubleScoreBottle to transform to the single broken bricks
	public static int[] Star_b_Lvls_Hell = new int[ 26 ];
	// c - catch Boss
	public static int[] Star_c_Lvls_Hell = new int[ 26 ];



	/// <summary>
	/// Hell Hidden stars: five slots per star type, counted into StarNum_Hell.
	/// </summary>
	public static int[] Star_a_Lvls_Hell_Hidden = new int[ 5 ];
	public static int[] Star_b_Lvls_Hell_Hidden = new int[ 5 ];
	public static int[] Star_c_Lvls_Hell_Hidden = new int[ 5 ];






	/// <summary>
	/// Resets the Easy total, reloads the three 26-slot Easy arrays, then counts every slot in the
	/// six Easy arrays that equals exactly 1. Example: Star_a slots 0 and 3 at 1, Star_b slot 0 at
	/// 1 and Star_c_Lvls_Easy_Hidden slot 2 at 1 give StarNum_Easy = 4. A slot holding 2 or -1 adds
	/// nothing.
	/// </summary>
	public static void CaculateStarNum_Easy()
	{
		

		StarNum_Easy = 0;
		// Reloading replaces any in-memory star whose key is already stored, so a star set in
		// memory but not yet saved is lost from the count when an older value exists in storage.
		// Save the star before counting.
		LoadStar_a_Lvls_Easy ();
		LoadStar_b_Lvls_Easy ();
		LoadStar_c_Lvls_Easy ();
		for (int i = 0; i < Star_a_Lvls_Easy.Length; i++) {
			if (Star_a_Lvls_Easy [i] == 1) {
				StarNum_Easy++;
			}
		}
		for (int i = 0; i < Star_b_Lvls_Easy.Length; i++) {
			if (Star_b_Lvls_Easy [i] == 1) {
				StarNum_Easy++;
			}
		}
		for (int i = 0; i < Star_c_Lvls_Easy.Length; i++) {
			if (Star_c_Lvls_Easy [i] == 1) {
				StarNum_Easy++;
			}
		}
		// The Hidden arrays are not reloaded here. They are counted as they currently stand in
		// memory, normally as filled by LoadAllData or set by other code.
		for (int i = 0; i < Star_a_Lvls_Easy_Hidden.Length; i++) {
			if (Star_a_Lvls_Easy_Hidden [i] == 1) {
				StarNum_Easy++;
			}
		}
		for (int i = 0; i < Star_b_Lvls_Easy_Hidden.Length; i++) {
			if (Star_b_Lvls_Easy_Hidden [i] == 1) {
				StarNum_Easy++;
			}
		}
		for (int i = 0; i < Star_c_Lvls_Easy_Hidden.Length; i++) {
			if (Star_c_Lvls_Easy_Hidden [i] == 1) {
				StarNum_Easy++;
			}
		}

	}



	/// <summary>
	/// Same procedure as the Easy count: reset, reload the three 26-slot Hard arrays, then count
	/// slots equal to 1 across all six Hard arrays, up to 93.
	/// </summary>
	public static void CaculateStarNum_Hard()
	{


		StarNum_Hard = 0;
		LoadStar_a_Lvls_Hard ();
		LoadStar_b_Lvls_Hard ();
		LoadStar_c_Lvls_Hard ();
		for (int i = 0; i < Star_a_Lvls_Hard.Length; i++) {
			if (Star_a_Lvls_Hard [i] == 1) {
				StarNum_Hard++;
			}
		}
		for (int i = 0; i < Star_b_Lvls_Hard.Length; i++) {
			if (Star_b_Lvls_Hard [i] == 1) {
				StarNum_Hard++;
			}
		}
		for (int i = 0; i < Star_c_Lvls_Hard.Length; i++) {
			if (Star_c_Lvls_Hard [i] == 1) {
				StarNum_Hard++;
			}
		}
		// The Hard Hidden arrays are counted from memory without reloading.
		for (int i = 0; i < Star_a_Lvls_Hard_Hidden.Length; i++) {
			if (Star_a_Lvls_Hard_Hidden [i] == 1) {
				StarNum_Hard++;
			}
		}
		for (int i = 0; i < Star_b_Lvls_Hard_Hidden.Length; i++) {
			if (Star_b_Lvls_Hard_Hidden [i] == 1) {
				StarNum_Hard++;
			}
		}
		for (int i = 0; i < Star_c_Lvls_Hard_Hidden.Length; i++) {
			if (Star_c_Lvls_Hard_Hidden [i] == 1) {
				StarNum_Hard++;
			}
		}
	}


	/// <summary>
	/// Same procedure as the Easy count for Hell: reset, reload the three 26-slot Hell arrays, then
	/// count slots equal to 1, Hidden arrays included.
	/// </summary>
	public static void CaculateStarNum_Hell()
	{

		StarNum_Hell = 0;
		LoadStar_a_Lvls_Hell ();
		LoadStar_b_Lvls_Hell ();
		LoadStar_c_Lvls_Hell ();
		for (int i = 0; i < Star_a_Lvls_Hell.Length; i++) {
			if (Star_a_Lvls_Hell [i] == 1) {
				StarNum_Hell++;
			}
		}
		for (int i = 0; i < Star_b_Lvls_Hell.Length; i++) {
			if (Star_b_Lvls_Hell [i] == 1) {
				StarNum_Hell++;
			}
		}
		for (int i = 0; i < Star_c_Lvls_Hell.Length; i++) {
			if (Star_c_Lvls_Hell [i] == 1) {
				StarNum_Hell++;
			}
		}

		// The Hell Hidden arrays are counted from memory without reloading.
		for (int i = 0; i < Star_a_Lvls_Hell_Hidden.Length; i++) {
			if (Star_a_Lvls_Hell_Hidden [i] == 1) {
				StarNum_Hell++;
			}
		}
		for (int i = 0; i < Star_b_Lvls_Hell_Hidden.Length; i++) {
			if (Star_b_Lvls_Hell_Hidden [i] == 1) {
				StarNum_Hell++;
			}
		}
		for (int i = 0; i < Star_c_Lvls_Hell_Hidden.Length; i++) {
			if (Star_c_Lvls_Hell_Hidden [i] == 1) {
				StarNum_Hell++;
			}
		}
	}





	/// <summary>
	/// The medal arrays mirror the star layout: three 26-slot arrays and three 5-slot Hidden arrays
	/// per difficulty. They are persisted the same way as stars, but no method here adds them up.
	/// </summary>
	public static int[] Medal_NotSeen_Lvls_Easy = new int[ 26 ];
	public static int[] Medal_AllChick_Lvls_Easy = new int[ 26 ];
	public static int[] Medal_AllCoin_Lvls_Easy = new int[ 26 ];


	/// <summary>
	/// Easy Hidden medals: five slots each.
	/// </summary>
	public static int[] Medal_NotSeen_Lvls_Easy_Hidden = new int[ 5 ];
	public static int[] Medal_AllChick_Lvls_Easy_Hidden = new int[ 5 ];
	public static int[] Medal_AllCoin_Lvls_Easy_Hidden = new int[ 5 ];




	public static int[] Medal_NotSeen_Lvls_Hard = new int[ 26 ];
	public static int[] Medal_AllChick_Lvls_Hard = new int[ 26 ];
	public static int[] Medal_AllCoin_Lvls_Hard = new int[ 26 ];






	/// <summary>
	/// Hard Hidden medals: five slots each.
	/// </summary>
	public static int[] Medal_NotSeen_Lvls_Hard_Hidden = new int[ 5 ];
	public static int[] Medal_AllChick_Lvls_Hard_Hidden = new int[ 5 ];
	public static int[] Medal_AllCoin_Lvls_Hard_Hidden = new int[ 5 ];






	public static int[] Medal_NotSeen_Lvls_Hell = new int[ 26 ];
	public static int[] Medal_AllChick_Lvls_Hell = new int[ 26 ];
	public static int[] Medal_AllCoin_Lvls_Hell = new int[ 26 ];




	/// <summary>
	/// Hell Hidden medals: five slots each.
	/// </summary>
	public static int[] Medal_NotSeen_Lvls_Hell_Hidden = new int[ 5 ];
	public static int[] Medal_AllChick_Lvls_Hell_Hidden = new int[ 5 ];
	public static int[] Medal_AllCoin_Lvls_Hell_Hidden = new int[ 5 ];







	// ==================  Star =============

	public static void SaveStar_a_Lvls_Easy()
	{
		// Star keys are the array name followed by the slot number, so slot 25 of this array is
		// Star_a_Lvls_Easy25 and slot 0 of the Hidden array is Star_a_Lvls_Easy_Hidden0. The
		// Hidden names add their suffix before the number, so the two families never produce the
		// same key.
		for (int i = 0; i < Star_a_Lvls_Easy.Length; i++) {
			PlayerPrefs.SetInt ("Star_a_Lvls_Easy" + i, Star_a_Lvls_Easy [i]);
		}
	}
	/// <summary>
	/// Writes one slot; the index must be 0..25, or IndexOutOfRangeException is thrown.
	/// </summary>
	public static void SaveStar_a_Lvls_Easy_(int index)
	{
		PlayerPrefs.SetInt ("Star_a_Lvls_Easy" + index.ToString(), Star_a_Lvls_Easy[index]);
	}
	public static void LoadStar_a_Lvls_Easy()
	{
		for (int i = 0; i < Star_a_Lvls_Easy.Length; i++) {
			// Current values act as defaults, so only slots with a stored key change.
			Star_a_Lvls_Easy[i] = PlayerPrefs.GetInt ("Star_a_Lvls_Easy" + i, Star_a_Lvls_Easy[i]);
		}
	}



	public static void SaveStar_b_Lvls_Easy()
	{
		for (int i = 0; i < Star_b_Lvls_Easy.Length; i++) {
			PlayerPrefs.SetInt ("Star_b_Lvls_Easy" + i, Star_b_Lvls_Easy [i]);
		}
	}
	public static void SaveStar_b_Lvls_Easy_(int index)
	{
		PlayerPrefs.SetInt ("Star_b_Lvls_Easy" + index.ToString(), Star_b_Lvls_Easy[index]);
	}
	public static void LoadStar_b_Lvls_Easy()
	{
		for (int i = 0; i < Star_b_Lvls_Easy.Length; i++) {
			Star_b_Lvls_Easy[i] = PlayerPrefs.GetInt ("Star_b_Lvls_Easy" + i, Star_b_Lvls_Easy[i]);
		}
	}



	public static void SaveStar_c_Lvls_Easy()
	{
		for (int i = 0; i < Star_c_Lvls_Easy.Length; i++) {
			PlayerPrefs.SetInt ("Star_c_Lvls_Easy" + i, Star_c_Lvls_Easy [i]);
		}
	}
	public static void SaveStar_c_Lvls_Easy_(int index)
	{
		PlayerPrefs.SetInt ("Star_c_Lvls_Easy" + index.ToString(), Star_c_Lvls_Easy[index]);
	}
	public static void LoadStar_c_Lvls_Easy()
	{
		for (int i = 0; i < Star_c_Lvls_Easy.Length; i++) {
			Star_c_Lvls_Easy[i] = PlayerPrefs.GetInt ("Star_c_Lvls_Easy" + i, Star_c_Lvls_Easy[i]);
		}
	}


	/// <summary>
	/// The Hidden save loops cover slots 0..4, and the indexed versions accept only 0..4.
	/// </summary>
	public static void SaveStar_a_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Star_a_Lvls_Easy_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Star_a_Lvls_Easy_Hidden" + i, Star_a_Lvls_Easy_Hidden [i]);
		}
	}
	public static void SaveStar_a_Lvls_Easy_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Star_a_Lvls_Easy_Hidden" + index.ToString(), Star_a_Lvls_Easy_Hidden[index]);
	}
	public static void LoadStar_a_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Star_a_Lvls_Easy_Hidden.Length; i++) {
			Star_a_Lvls_Easy_Hidden[i] = PlayerPrefs.GetInt ("Star_a_Lvls_Easy_Hidden" + i, Star_a_Lvls_Easy_Hidden[i]);
		}
	}


	public static void SaveStar_b_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Star_b_Lvls_Easy_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Star_b_Lvls_Easy_Hidden" + i, Star_b_Lvls_Easy_Hidden [i]);
		}
	}
	public static void SaveStar_b_Lvls_Easy_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Star_b_Lvls_Easy_Hidden" + index.ToString(), Star_b_Lvls_Easy_Hidden[index]);
	}
	public static void LoadStar_b_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Star_b_Lvls_Easy_Hidden.Length; i++) {
			Star_b_Lvls_Easy_Hidden[i] = PlayerPrefs.GetInt ("Star_b_Lvls_Easy_Hidden" + i, Star_b_Lvls_Easy_Hidden[i]);
		}
	}



	public static void SaveStar_c_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Star_c_Lvls_Easy_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Star_c_Lvls_Easy_Hidden" + i, Star_c_Lvls_Easy_Hidden [i]);
		}
	}
	public static void SaveStar_c_Lvls_Easy_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Star_c_Lvls_Easy_Hidden" + index.ToString(), Star_c_Lvls_Easy_Hidden[index]);
	}
	public static void LoadStar_c_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Star_c_Lvls_Easy_Hidden.Length; i++) {
			Star_c_Lvls_Easy_Hidden[i] = PlayerPrefs.GetInt ("Star_c_Lvls_Easy_Hidden" + i, Star_c_Lvls_Easy_Hidden[i]);
		}
	}






	/// <summary>
	/// The Hard star methods repeat the Easy pattern with their own key prefix, Star_a_Lvls_Hard
	/// followed by 0..25.
	/// </summary>
	public static void SaveStar_a_Lvls_Hard()
	{
		for (int i = 0; i < Star_a_Lvls_Hard.Length; i++) {
			PlayerPrefs.SetInt ("Star_a_Lvls_Hard" + i, Star_a_Lvls_Hard [i]);
		}
	}
	public static void SaveStar_a_Lvls_Hard_(int index)
	{
		PlayerPrefs.SetInt ("Star_a_Lvls_Hard" + index.ToString(), Star_a_Lvls_Hard[index]);
	}
	public static void LoadStar_a_Lvls_Hard()
	{
		for (int i = 0; i < Star_a_Lvls_Hard.Length; i++) {
			Star_a_Lvls_Hard[i] = PlayerPrefs.GetInt ("Star_a_Lvls_Hard" + i, Star_a_Lvls_Hard[i]);
		}
	}



	public static void SaveStar_b_Lvls_Hard()
	{
		for (int i = 0; i < Star_b_Lvls_Hard.Length; i++) {
			PlayerPrefs.SetInt ("Star_b_Lvls_Hard" + i, Star_b_Lvls_Hard [i]);
		}
	}
	public static void SaveStar_b_Lvls_Hard_(int index)
	{
		PlayerPrefs.SetInt ("Star_b_Lvls_Hard" + index.ToString(), Star_b_Lvls_Hard[index]);
	}
	public static void LoadStar_b_Lvls_Hard()
	{
		for (int i = 0; i < Star_b_Lvls_Hard.Length; i++) {
			Star_b_Lvls_Hard[i] = PlayerPrefs.GetInt ("Star_b_Lvls_Hard" + i, Star_b_Lvls_Hard[i]);
		}
	}



	public static void SaveStar_c_Lvls_Hard()
	{
		for (int i = 0; i < Star_c_Lvls_Hard.Length; i++) {
			PlayerPrefs.SetInt ("Star_c_Lvls_Hard" + i, Star_c_Lvls_Hard [i]);
		}
	}
	public static void SaveStar_c_Lvls_Hard_(int index)
	{
		PlayerPrefs.SetInt ("Star_c_Lvls_Hard" + index.ToString(), Star_c_Lvls_Hard[index]);
	}
	public static void LoadStar_c_Lvls_Hard()
	{
		for (int i = 0; i < Star_c_Lvls_Hard.Length; i++) {
			Star_c_Lvls_Hard[i] = PlayerPrefs.GetInt ("Star_c_Lvls_Hard" + i, Star_c_Lvls_Hard[i]);
		}
	}



	/// <summary>
	/// Hard Hidden star keys run from Star_a_Lvls_Hard_Hidden0 to Star_a_Lvls_Hard_Hidden4.
	/// </summary>
	public static void SaveStar_a_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Star_a_Lvls_Hard_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Star_a_Lvls_Hard_Hidden" + i, Star_a_Lvls_Hard_Hidden [i]);
		}
	}
	public static void SaveStar_a_Lvls_Hard_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Star_a_Lvls_Hard_Hidden" + index.ToString(), Star_a_Lvls_Hard_Hidden[index]);
	}
	public static void LoadStar_a_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Star_a_Lvls_Hard_Hidden.Length; i++) {
			Star_a_Lvls_Hard_Hidden[i] = PlayerPrefs.GetInt ("Star_a_Lvls_Hard_Hidden" + i, Star_a_Lvls_Hard_Hidden[i]);
		}
	}


	public static void SaveStar_b_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Star_b_Lvls_Hard_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Star_b_Lvls_Hard_Hidden" + i, Star_b_Lvls_Hard_Hidden [i]);
		}
	}
	public static void SaveStar_b_Lvls_Hard_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Star_b_Lvls_Hard_Hidden" + index.ToString(), Star_b_Lvls_Hard_Hidden[index]);
	}
	public static void LoadStar_b_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Star_b_Lvls_Hard_Hidden.Length; i++) {
			Star_b_Lvls_Hard_Hidden[i] = PlayerPrefs.GetInt ("Star_b_Lvls_Hard_Hidden" + i, Star_b_Lvls_Hard_Hidden[i]);
		}
	}



	public static void SaveStar_c_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Star_c_Lvls_Hard_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Star_c_Lvls_Hard_Hidden" + i, Star_c_Lvls_Hard_Hidden [i]);
		}
	}
	public static void SaveStar_c_Lvls_Hard_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Star_c_Lvls_Hard_Hidden" + index.ToString(), Star_c_Lvls_Hard_Hidden[index]);
	}
	public static void LoadStar_c_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Star_c_Lvls_Hard_Hidden.Length; i++) {
			Star_c_Lvls_Hard_Hidden[i] = PlayerPrefs.GetInt ("Star_c_Lvls_Hard_Hidden" + i, Star_c_Lvls_Hard_Hidden[i]);
		}
	}





	/// <summary>
	/// The Hell star methods repeat the same pattern with the prefix Star_a_Lvls_Hell.
	/// </summary>
	public static void SaveStar_a_Lvls_Hell()
	{
		for (int i = 0; i < Star_a_Lvls_Hell.Length; i++) {
			PlayerPrefs.SetInt ("Star_a_Lvls_Hell" + i, Star_a_Lvls_Hell [i]);
		}
	}
	public static void SaveStar_a_Lvls_Hell_(int index)
	{
		PlayerPrefs.SetInt ("Star_a_Lvls_Hell" + index.ToString(), Star_a_Lvls_Hell[index]);
	}
	public static void LoadStar_a_Lvls_Hell()
	{
		for (int i = 0; i < Star_a_Lvls_Hell.Length; i++) {
			Star_a_Lvls_Hell[i] = PlayerPrefs.GetInt ("Star_a_Lvls_Hell" + i, Star_a_Lvls_Hell[i]);
		}
	}



	public static void SaveStar_b_Lvls_Hell()
	{
		for (int i = 0; i < Star_b_Lvls_Hell.Length; i++) {
			PlayerPrefs.SetInt ("Star_b_Lvls_Hell" + i, Star_b_Lvls_Hell [i]);
		}
	}
	public static void SaveStar_b_Lvls_Hell_(int index)
	{
		PlayerPrefs.SetInt ("Star_b_Lvls_Hell" + index.ToString(), Star_b_Lvls_Hell[index]);
	}
	public static void LoadStar_b_Lvls_Hell()
	{
		for (int i = 0; i < Star_b_Lvls_Hell.Length; i++) {
			Star_b_Lvls_Hell[i] = PlayerPrefs.GetInt ("Star_b_Lvls_Hell" + i, Star_b_Lvls_Hell[i]);
		}
	}



	public static void SaveStar_c_Lvls_Hell()
	{
		for (int i = 0; i < Star_c_Lvls_Hell.Length; i++) {
			PlayerPrefs.SetInt ("Star_c_Lvls_Hell" + i, Star_c_Lvls_Hell [i]);
		}
	}
	public static void SaveStar_c_Lvls_Hell_(int index)
	{
		PlayerPrefs.SetInt ("Star_c_Lvls_Hell" + index.ToString(), Star_c_Lvls_Hell[index]);
	}
	public static void LoadStar_c_Lvls_Hell()
	{
		for (int i = 0; i < Star_c_Lvls_Hell.Length; i++) {
			Star_c_Lvls_Hell[i] = PlayerPrefs.GetInt ("Star_c_Lvls_Hell" + i, Star_c_Lvls_Hell[i]);
		}
	}


	/// <summary>
	/// Hell Hidden star keys run from Star_a_Lvls_Hell_Hidden0 to Star_a_Lvls_Hell_Hidden4.
	/// </summary>
	public static void SaveStar_a_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Star_a_Lvls_Hell_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Star_a_Lvls_Hell_Hidden" + i, Star_a_Lvls_Hell_Hidden [i]);
		}
	}
	public static void SaveStar_a_Lvls_Hell_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Star_a_Lvls_Hell_Hidden" + index.ToString(), Star_a_Lvls_Hell_Hidden[index]);
	}
	public static void LoadStar_a_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Star_a_Lvls_Hell_Hidden.Length; i++) {
			Star_a_Lvls_Hell_Hidden[i] = PlayerPrefs.GetInt ("Star_a_Lvls_Hell_Hidden" + i, Star_a_Lvls_Hell_Hidden[i]);
		}
	}


	public static void SaveStar_b_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Star_b_Lvls_Hell_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Star_b_Lvls_Hell_Hidden" + i, Star_b_Lvls_Hell_Hidden [i]);
		}
	}
	public static void SaveStar_b_Lvls_Hell_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Star_b_Lvls_Hell_Hidden" + index.ToString(), Star_b_Lvls_Hell_Hidden[index]);
	}
	public static void LoadStar_b_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Star_b_Lvls_Hell_Hidden.Length; i++) {
			Star_b_Lvls_Hell_Hidden[i] = PlayerPrefs.GetInt ("Star_b_Lvls_Hell_Hidden" + i, Star_b_Lvls_Hell_Hidden[i]);
		}
	}



	public static void SaveStar_c_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Star_c_Lvls_Hell_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Star_c_Lvls_Hell_Hidden" + i, Star_c_Lvls_Hell_Hidden [i]);
		}
	}
	public static void SaveStar_c_Lvls_Hell_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Star_c_Lvls_Hell_Hidden" + index.ToString(), Star_c_Lvls_Hell_Hidden[index]);
	}
	public static void LoadStar_c_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Star_c_Lvls_Hell_Hidden.Length; i++) {
			Star_c_Lvls_Hell_Hidden[i] = PlayerPrefs.GetInt ("Star_c_Lvls_Hell_Hidden" + i, Star_c_Lvls_Hell_Hidden[i]);
		}
	}






	// ==============


	public static void SaveMedal_NotSeen_Lvls_Easy()
	{
		// Medal keys follow the star scheme, array name plus slot number, for example
		// Medal_NotSeen_Lvls_Easy0 to Medal_NotSeen_Lvls_Easy25.
		for (int i = 0; i < Medal_NotSeen_Lvls_Easy.Length; i++) {
			PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Easy" + i, Medal_NotSeen_Lvls_Easy [i]);
		}
	}
	/// <summary>
	/// Writes only the one medal slot, leaving the other 25 keys as they are in storage.
	/// </summary>
	public static void SaveMedal_NotSeen_Lvls_Easy_(int index)
	{
		PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Easy" + index.ToString(), Medal_NotSeen_Lvls_Easy[index]);
	}

	public static void LoadMedal_NotSeen_Lvls_Easy()
	{
		for (int i = 0; i < Medal_NotSeen_Lvls_Easy.Length; i++) {
			// The current slot value is the default, so medals never stored keep their in-memory
			// value.
			Medal_NotSeen_Lvls_Easy[i] = PlayerPrefs.GetInt ("Medal_NotSeen_Lvls_Easy" + i, Medal_NotSeen_Lvls_Easy[i]);
		}
	}




	public static void SaveMedal_AllChick_Lvls_Easy()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Easy.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Easy" + i, Medal_AllChick_Lvls_Easy [i]);
		}
	}
	public static void SaveMedal_AllChick_Lvls_Easy_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Easy" + index.ToString(), Medal_AllChick_Lvls_Easy[index]);
	}
	public static void LoadMedal_AllChick_Lvls_Easy()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Easy.Length; i++) {
			Medal_AllChick_Lvls_Easy[i] = PlayerPrefs.GetInt ("Medal_AllChick_Lvls_Easy" + i, Medal_AllChick_Lvls_Easy[i]);
		}
	}



	public static void SaveMedal_AllCoin_Lvls_Easy()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Easy.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Easy" + i, Medal_AllCoin_Lvls_Easy [i]);
		}
	}
	public static void SaveMedal_AllCoin_Lvls_Easy_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Easy" + index.ToString(), Medal_AllCoin_Lvls_Easy[index]);
	}
	public static void LoadMedal_AllCoin_Lvls_Easy()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Easy.Length; i++) {
			Medal_AllCoin_Lvls_Easy[i] = PlayerPrefs.GetInt ("Medal_AllCoin_Lvls_Easy" + i, Medal_AllCoin_Lvls_Easy[i]);
		}
	}











	/// <summary>
	/// Hidden medal arrays use the _Hidden suffix and slots 0..4, as the Hidden star arrays do.
	/// </summary>
	public static void SaveMedal_NotSeen_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Medal_NotSeen_Lvls_Easy_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Easy_Hidden" + i, Medal_NotSeen_Lvls_Easy_Hidden [i]);
		}
	}
	public static void SaveMedal_NotSeen_Lvls_Easy_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Easy_Hidden" + index.ToString(), Medal_NotSeen_Lvls_Easy_Hidden[index]);
	}

	public static void LoadMedal_NotSeen_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Medal_NotSeen_Lvls_Easy_Hidden.Length; i++) {
			Medal_NotSeen_Lvls_Easy_Hidden[i] = PlayerPrefs.GetInt ("Medal_NotSeen_Lvls_Easy_Hidden" + i, Medal_NotSeen_Lvls_Easy_Hidden[i]);
		}
	}




	public static void SaveMedal_AllChick_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Easy_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Easy_Hidden" + i, Medal_AllChick_Lvls_Easy_Hidden [i]);
		}
	}
	public static void SaveMedal_AllChick_Lvls_Easy_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Easy_Hidden" + index.ToString(), Medal_AllChick_Lvls_Easy_Hidden[index]);
	}
	public static void LoadMedal_AllChick_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Easy_Hidden.Length; i++) {
			Medal_AllChick_Lvls_Easy_Hidden[i] = PlayerPrefs.GetInt ("Medal_AllChick_Lvls_Easy_Hidden" + i, Medal_AllChick_Lvls_Easy_Hidden[i]);
		}
	}



	public static void SaveMedal_AllCoin_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Easy_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Easy_Hidden" + i, Medal_AllCoin_Lvls_Easy_Hidden [i]);
		}
	}
	public static void SaveMedal_AllCoin_Lvls_Easy_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Easy_Hidden" + index.ToString(), Medal_AllCoin_Lvls_Easy_Hidden[index]);
	}
	public static void LoadMedal_AllCoin_Lvls_Easy_Hidden()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Easy_Hidden.Length; i++) {
			Medal_AllCoin_Lvls_Easy_Hidden[i] = PlayerPrefs.GetInt ("Medal_AllCoin_Lvls_Easy_Hidden" + i, Medal_AllCoin_Lvls_Easy_Hidden[i]);
		}
	}






	/// <summary>
	/// The Hard medal methods repeat the Easy medal pattern with the Hard prefixes.
	/// </summary>
	public static void SaveMedal_NotSeen_Lvls_Hard()
	{
		for (int i = 0; i < Medal_NotSeen_Lvls_Hard.Length; i++) {
			PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Hard" + i, Medal_NotSeen_Lvls_Hard [i]);
		}
	}
	public static void SaveMedal_NotSeen_Lvls_Hard_(int index)
	{
		PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Hard" + index.ToString(), Medal_NotSeen_Lvls_Hard[index]);
	}
	public static void LoadMedal_NotSeen_Lvls_Hard()
	{
		for (int i = 0; i < Medal_NotSeen_Lvls_Hard.Length; i++) {
			Medal_NotSeen_Lvls_Hard[i] = PlayerPrefs.GetInt ("Medal_NotSeen_Lvls_Hard" + i, Medal_NotSeen_Lvls_Hard[i]);
		}
	}



	public static void SaveMedal_AllChick_Lvls_Hard()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Hard.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Hard" + i, Medal_AllChick_Lvls_Hard [i]);
		}
	}
	public static void SaveMedal_AllChick_Lvls_Hard_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Hard" + index.ToString(), Medal_AllChick_Lvls_Hard[index]);
	}
	public static void LoadMedal_AllChick_Lvls_Hard()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Hard.Length; i++) {
			Medal_AllChick_Lvls_Hard[i] = PlayerPrefs.GetInt ("Medal_AllChick_Lvls_Hard" + i, Medal_AllChick_Lvls_Hard[i]);
		}
	}



	public static void SaveMedal_AllCoin_Lvls_Hard()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Hard.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Hard" + i, Medal_AllCoin_Lvls_Hard [i]);
		}
	}
	public static void SaveMedal_AllCoin_Lvls_Hard_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Hard" + index.ToString(), Medal_AllCoin_Lvls_Hard[index]);
	}
	public static void LoadMedal_AllCoin_Lvls_Hard()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Hard.Length; i++) {
			Medal_AllCoin_Lvls_Hard[i] = PlayerPrefs.GetInt ("Medal_AllCoin_Lvls_Hard" + i, Medal_AllCoin_Lvls_Hard[i]);
		}
	}










	/// <summary>
	/// Hard Hidden medals: five slots per medal type, keys ending in _Hidden0 through _Hidden4.
	/// </summary>
	public static void SaveMedal_NotSeen_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Medal_NotSeen_Lvls_Hard_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Hard_Hidden" + i, Medal_NotSeen_Lvls_Hard_Hidden [i]);
		}
	}
	public static void SaveMedal_NotSeen_Lvls_Hard_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Hard_Hidden" + index.ToString(), Medal_NotSeen_Lvls_Hard_Hidden[index]);
	}
	public static void LoadMedal_NotSeen_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Medal_NotSeen_Lvls_Hard_Hidden.Length; i++) {
			Medal_NotSeen_Lvls_Hard_Hidden[i] = PlayerPrefs.GetInt ("Medal_NotSeen_Lvls_Hard_Hidden" + i, Medal_NotSeen_Lvls_Hard_Hidden[i]);
		}
	}



	public static void SaveMedal_AllChick_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Hard_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Hard_Hidden" + i, Medal_AllChick_Lvls_Hard_Hidden [i]);
		}
	}
	public static void SaveMedal_AllChick_Lvls_Hard_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Hard_Hidden" + index.ToString(), Medal_AllChick_Lvls_Hard_Hidden[index]);
	}
	public static void LoadMedal_AllChick_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Hard_Hidden.Length; i++) {
			Medal_AllChick_Lvls_Hard_Hidden[i] = PlayerPrefs.GetInt ("Medal_AllChick_Lvls_Hard_Hidden" + i, Medal_AllChick_Lvls_Hard_Hidden[i]);
		}
	}



	public static void SaveMedal_AllCoin_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Hard_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Hard_Hidden" + i, Medal_AllCoin_Lvls_Hard_Hidden [i]);
		}
	}
	public static void SaveMedal_AllCoin_Lvls_Hard_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Hard_Hidden" + index.ToString(), Medal_AllCoin_Lvls_Hard_Hidden[index]);
	}
	public static void LoadMedal_AllCoin_Lvls_Hard_Hidden()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Hard_Hidden.Length; i++) {
			Medal_AllCoin_Lvls_Hard_Hidden[i] = PlayerPrefs.GetInt ("Medal_AllCoin_Lvls_Hard_Hidden" + i, Medal_AllCoin_Lvls_Hard_Hidden[i]);
		}
	}






	/// <summary>
	/// The Hell medal methods repeat the same pattern with the Hell prefixes.
	/// </summary>
	public static void SaveMedal_NotSeen_Lvls_Hell()
	{
		for (int i = 0; i < Medal_NotSeen_Lvls_Hell.Length; i++) {
			PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Hell" + i, Medal_NotSeen_Lvls_Hell [i]);
		}
	}
	public static void SaveMedal_NotSeen_Lvls_Hell_(int index)
	{
		PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Hell" + index.ToString(), Medal_NotSeen_Lvls_Hell[index]);
	}
	public static void LoadMedal_NotSeen_Lvls_Hell()
	{
		for (int i = 0; i < Medal_NotSeen_Lvls_Hell.Length; i++) {
			Medal_NotSeen_Lvls_Hell[i] = PlayerPrefs.GetInt ("Medal_NotSeen_Lvls_Hell" + i, Medal_NotSeen_Lvls_Hell[i]);
		}
	}



	public static void SaveMedal_AllChick_Lvls_Hell()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Hell.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Hell" + i, Medal_AllChick_Lvls_Hell [i]);
		}
	}
	public static void SaveMedal_AllChick_Lvls_Hell_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Hell" + index.ToString(), Medal_AllChick_Lvls_Hell[index]);
	}
	public static void LoadMedal_AllChick_Lvls_Hell()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Hell.Length; i++) {
			Medal_AllChick_Lvls_Hell[i] = PlayerPrefs.GetInt ("Medal_AllChick_Lvls_Hell" + i, Medal_AllChick_Lvls_Hell[i]);
		}
	}



	public static void SaveMedal_AllCoin_Lvls_Hell()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Hell.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Hell" + i, Medal_AllCoin_Lvls_Hell [i]);
		}
	}
	public static void SaveMedal_AllCoin_Lvls_Hell_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Hell" + index.ToString(), Medal_AllCoin_Lvls_Hell[index]);
	}
	public static void LoadMedal_AllCoin_Lvls_Hell()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Hell.Length; i++) {
			Medal_AllCoin_Lvls_Hell[i] = PlayerPrefs.GetInt ("Medal_AllCoin_Lvls_Hell" + i, Medal_AllCoin_Lvls_Hell[i]);
		}
	}




	/// <summary>
	/// Hell Hidden medals: five slots per medal type.
	/// </summary>
	public static void SaveMedal_NotSeen_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Medal_NotSeen_Lvls_Hell_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Hell_Hidden" + i, Medal_NotSeen_Lvls_Hell_Hidden [i]);
		}
	}
	public static void SaveMedal_NotSeen_Lvls_Hell_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Medal_NotSeen_Lvls_Hell_Hidden" + index.ToString(), Medal_NotSeen_Lvls_Hell_Hidden[index]);
	}
	public static void LoadMedal_NotSeen_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Medal_NotSeen_Lvls_Hell_Hidden.Length; i++) {
			Medal_NotSeen_Lvls_Hell_Hidden[i] = PlayerPrefs.GetInt ("Medal_NotSeen_Lvls_Hell_Hidden" + i, Medal_NotSeen_Lvls_Hell_Hidden[i]);
		}
	}



	public static void SaveMedal_AllChick_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Hell_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Hell_Hidden" + i, Medal_AllChick_Lvls_Hell_Hidden [i]);
		}
	}
	public static void SaveMedal_AllChick_Lvls_Hell_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllChick_Lvls_Hell_Hidden" + index.ToString(), Medal_AllChick_Lvls_Hell_Hidden[index]);
	}
	public static void LoadMedal_AllChick_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Medal_AllChick_Lvls_Hell_Hidden.Length; i++) {
			Medal_AllChick_Lvls_Hell_Hidden[i] = PlayerPrefs.GetInt ("Medal_AllChick_Lvls_Hell_Hidden" + i, Medal_AllChick_Lvls_Hell_Hidden[i]);
		}
	}



	public static void SaveMedal_AllCoin_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Hell_Hidden.Length; i++) {
			PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Hell_Hidden" + i, Medal_AllCoin_Lvls_Hell_Hidden [i]);
		}
	}
	public static void SaveMedal_AllCoin_Lvls_Hell_Hidden_(int index)
	{
		PlayerPrefs.SetInt ("Medal_AllCoin_Lvls_Hell_Hidden" + index.ToString(), Medal_AllCoin_Lvls_Hell_Hidden[index]);
	}
	public static void LoadMedal_AllCoin_Lvls_Hell_Hidden()
	{
		for (int i = 0; i < Medal_AllCoin_Lvls_Hell_Hidden.Length; i++) {
			Medal_AllCoin_Lvls_Hell_Hidden[i] = PlayerPrefs.GetInt ("Medal_AllCoin_Lvls_Hell_Hidden" + i, Medal_AllCoin_Lvls_Hell_Hidden[i]);
		}
	}



	/// <summary>
	/// Removes every PlayerPrefs key the application has stored, not only those listed in this
	/// class. The static fields keep their current values, and loaded stays true, so
	/// LoadAllOfSingletonData will not reread storage. Any later Save call writes those in-memory
	/// values back.
	/// </summary>
	public static void DeleteAllData(){

		PlayerPrefs.DeleteAll ();
		Debug.Log ("Delete all data");
	}







	public static int unlockLevelMode = 0;
	public static void SaveUnlockLevelMode(){
		PlayerPrefs.SetInt ("unlockLevelMode", unlockLevelMode);
	}
	public static void LoadUnlockLevelMode(){
		// The current value is the default, so unlockLevelMode stays at its in-memory value, 0 at
		// launch, until a value is stored.
		unlockLevelMode = PlayerPrefs.GetInt ("unlockLevelMode", unlockLevelMode);
	}



	/// <summary>
	/// Stored as an int under the key InfiniteLife. Its Load keeps the current value when the key
	/// is missing.
	/// </summary>
	public static int InfiniteLife = 0;
	public static void SaveInfiniteLife(){
		PlayerPrefs.SetInt ("InfiniteLife", InfiniteLife);
	}
	public static void LoadInfiniteLife(){
		InfiniteLife = PlayerPrefs.GetInt ("InfiniteLife", InfiniteLife);
	}





	/// <summary>
	/// The three Level_Page values are persisted independently and each Load keeps its current
	/// value when the key is missing. LoadAllData does not call these Loads.
	/// </summary>
	public static int Level_Page_Easy = 0;
	public static void SaveLevel_Page_Easy(){
		PlayerPrefs.SetInt ("Level_Page_Easy", Level_Page_Easy);
	}
	public static void LoadLevel_Page_Easy(){
		Level_Page_Easy = PlayerPrefs.GetInt ("Level_Page_Easy", Level_Page_Easy);
	}


	public static int Level_Page_Hard = 0;
	public static void SaveLevel_Page_Hard(){
		PlayerPrefs.SetInt ("Level_Page_Hard", Level_Page_Hard);
	}
	public static void LoadLevel_Page_Hard(){
		Level_Page_Hard = PlayerPrefs.GetInt ("Level_Page_Hard", Level_Page_Hard);
	}



	public static int Level_Page_Hell = 0;
	public static void SaveLevel_Page_Hell(){
		PlayerPrefs.SetInt ("Level_Page_Hell", Level_Page_Hell);
	}
	public static void LoadLevel_Page_Hell(){
		Level_Page_Hell = PlayerPrefs.GetInt ("Level_Page_Hell", Level_Page_Hell);
	}






	/// <summary>
	/// Seven slots, one per hero, matching the seven heroes that LoadAllData walks for upgrade
	/// levels. Keys run from HeroUnlocked0 to HeroUnlocked6.
	/// </summary>
	public static int[] HeroUnlocked = new int[ 7 ];
	public static void SaveHeroUnlocked()
	{	
		for (int i = 0; i < HeroUnlocked.Length; i++) {
			PlayerPrefs.SetInt ("HeroUnlocked" + i, HeroUnlocked [i]);
		}
	}
	public static void SaveHeroUnlocked_(int index)
	{	
		PlayerPrefs.SetInt ("HeroUnlocked" + index.ToString(), HeroUnlocked [index]);
	}
	public static void LoadHeroUnlocked()
	{
		// Hero 0 is unlocked after every load. The null branch builds 1,0,0,0,0,0,0 and writes all
		// seven keys, overwriting stored values. The normal branch forces slot 0 to 1 and writes
		// only HeroUnlocked0, so the read loop returns the 1 just written for slot 0 and the
		// stored values for the other slots.
		if (HeroUnlocked == null) {
			HeroUnlocked = new int[ 7 ];
			for (int i = 0; i < HeroUnlocked.Length; i++) {
				if (i == 0) {
					HeroUnlocked [i] = 1;
				} else {
					HeroUnlocked [i] = 0;
				}
			}
			SaveHeroUnlocked ();
		} else {
			HeroUnlocked [0] = 1;
			SaveHeroUnlocked_ (0);
		}


		for (int i = 0; i < HeroUnlocked.Length; i++) {
			HeroUnlocked[i] = PlayerPrefs.GetInt ("HeroUnlocked" + i , HeroUnlocked[i]);
		}
	}



	/// <summary>
	/// Persisted under MaxDistance_Paukour; its Load keeps the current value when the key is
	/// missing.
	/// </summary>
	public static int MaxDistance_Paukour = 0;
	public static void SaveMaxDistance_Paukour(){
		PlayerPrefs.SetInt ("MaxDistance_Paukour" , MaxDistance_Paukour);
	}
	public static void LoadMaxDistance_Paukour(){
		MaxDistance_Paukour = PlayerPrefs.GetInt ("MaxDistance_Paukour"  , MaxDistance_Paukour);
	}



	/// <summary>
	/// Persisted under MaxRound_Cannon; its Load keeps the current value when the key is missing.
	/// </summary>
	public static int MaxRound_Cannon = 0;
	public static void SaveMaxRound_Cannon(){
		PlayerPrefs.SetInt ("MaxRound_Cannon" , MaxRound_Cannon);
	}
	public static void LoadMaxRound_Cannon(){
		MaxRound_Cannon = PlayerPrefs.GetInt ("MaxRound_Cannon"  , MaxRound_Cannon);
	}





	/// <summary>
	/// 93 slots, stored as Score_All0 through Score_All92.
	/// </summary>
	public static int[] Score_All = new int [ 93 ];  
	public static void SaveScore_All(){
		 
		for (int i = 0; i < Score_All.Length; i++) {
			PlayerPrefs.SetInt ("Score_All" + i.ToString (), Score_All [i]);

		}
	}
	public static void LoadScore_All(){
		// A null or empty array is rebuilt with 93 zeros and saved immediately, which replaces any
		// stored scores before they are read.
		if (Score_All == null || Score_All.Length == 0) {
			Score_All = new int [ 93 ];
			for (int i = 0; i < Score_All.Length; i++) {
				Score_All [i] = 0;
			}
			SaveScore_All ();
		}
		for (int i = 0; i < Score_All.Length; i++) {
			// Read without a default, so a missing key sets the slot to 0 rather than keeping the
			// in-memory score.
			Score_All [i] = PlayerPrefs.GetInt ("Score_All" + i.ToString ()  );
		}
	}

	/// <summary>
	/// Writes one score; the index must be 0..92.
	/// </summary>
	public static void SaveScore_All_(int index){
		PlayerPrefs.SetInt ("Score_All" + index.ToString (), Score_All [index]);
	}

	public static void LoadScore_All_(int index){
		// Reloads a single score, reading 0 when its key is missing.
		Score_All[index] = PlayerPrefs.GetInt ("Score_All" + index.ToString ()  );
	}


	 
	public static int Facebook_Logged = 0;
	public static void SaveFacebook_Logged(){
		PlayerPrefs.SetInt ("Facebook_Logged" , Facebook_Logged);
	}
	public static void LoadFacebook_Logged(){
		// Read without a default, so a missing key resets the value to 0. Facebook_Shared below
		// loads the same way.
		Facebook_Logged = PlayerPrefs.GetInt ("Facebook_Logged"     );
	}




	public static int Facebook_Shared = 0;
	public static void SaveFacebook_Shared(){
		PlayerPrefs.SetInt ("Facebook_Shared" , Facebook_Shared);
	}
	public static void LoadFacebook_Shared(){
		Facebook_Shared = PlayerPrefs.GetInt ("Facebook_Shared"     );
	}



	/// <summary>
	/// Guards LoadAllOfSingletonData so storage is read only once per session.
	/// </summary>
	static bool loaded = false;
	public static void LoadAllOfSingletonData()
	{

		// The flag is set only after all three loaders return. If one throws, loaded stays false
		// and the next call starts again from LoadAllData.
		if (!loaded) {
			LoadAllData ();
			Singleton_Achievement.LoadAllData ();
			Singleton_GameCurrency.LoadAllData ();
			loaded = true;
		
		}
	}

	/// <summary>
	/// Reads every persisted value in this class except the three selectedCurrent values and the
	/// three Level_Page values. It is not guarded by loaded, so a direct call rereads storage. It
	/// also writes HeroUnlocked0, and writes further keys if any guarded array is null or empty.
	/// </summary>
	public static void LoadAllData()
	{
 
		// The bound of 7 matches the 7-element LevelOfHeroInfo the hero loaders allocate and the
		// length of HeroUnlocked. Changing the hero count means changing all of them together.
		for (int i = 0; i < 7; i++)
		{
			LoadMoveSpeedLevelOfHero(i);
			LoadCoolDownLevelOfHero (i);
			LoadSkillPowerLevelOfHero (i);
		}

		LoadHeroUnlocked ();
		LoadSelectedHeroIndex ();



		// Loads the stars for all difficulties, Hidden arrays included, but does not compute the
		// StarNum totals. Those are filled only when a CaculateStarNum method runs.
		LoadStar_a_Lvls_Easy ();
		LoadStar_b_Lvls_Easy ();
		LoadStar_c_Lvls_Easy ();

		LoadStar_a_Lvls_Easy_Hidden ();
		LoadStar_b_Lvls_Easy_Hidden ();
		LoadStar_c_Lvls_Easy_Hidden ();



		LoadStar_a_Lvls_Hard ();
		LoadStar_b_Lvls_Hard ();
		LoadStar_c_Lvls_Hard ();

		LoadStar_a_Lvls_Hard_Hidden ();
		LoadStar_b_Lvls_Hard_Hidden ();
		LoadStar_c_Lvls_Hard_Hidden ();





		LoadStar_a_Lvls_Hell ();
		LoadStar_b_Lvls_Hell ();
		LoadStar_c_Lvls_Hell ();

		LoadStar_a_Lvls_Hell_Hidden ();
		LoadStar_b_Lvls_Hell_Hidden ();
		LoadStar_c_Lvls_Hell_Hidden ();





		LoadMedal_NotSeen_Lvls_Easy ();
		LoadMedal_AllChick_Lvls_Easy ();
		LoadMedal_AllCoin_Lvls_Easy ();

		LoadMedal_NotSeen_Lvls_Easy_Hidden ();
		LoadMedal_AllChick_Lvls_Easy_Hidden ();
		LoadMedal_AllCoin_Lvls_Easy_Hidden ();





		LoadMedal_NotSeen_Lvls_Hard ();
		LoadMedal_AllChick_Lvls_Hard ();
		LoadMedal_AllCoin_Lvls_Hard ();

		LoadMedal_NotSeen_Lvls_Hard_Hidden ();
		LoadMedal_AllChick_Lvls_Hard_Hidden ();
		LoadMedal_AllCoin_Lvls_Hard_Hidden ();





		LoadMedal_NotSeen_Lvls_Hell ();
		LoadMedal_AllChick_Lvls_Hell ();
		LoadMedal_AllCoin_Lvls_Hell ();

		LoadMedal_NotSeen_Lvls_Hell_Hidden ();
		LoadMedal_AllChick_Lvls_Hell_Hidden ();
		LoadMedal_AllCoin_Lvls_Hell_Hidden ();




		// Unlock state loads keep the current values for missing keys: -1 for the unlockedLvl
		// values and zeros for the Hidden arrays.
		LoadUnlockLevelMode ();
		LoadUnlockedLvlEasy ();
		LoadUnlockedLvlHard ();
		LoadUnlockedLvlHell ();

		LoadunlockedLvl_EasyHidden ();
		LoadunlockedLvl_HardHidden ();
		LoadunlockedLvl_HellHidden ();

		LoaditemSkillNumber ();
		LoadInfiniteLife ();
		LoadselectedItemSkillIndex ();

		LoadMaxRound_Cannon ();
		LoadMaxDistance_Paukour ();

		// Scores load last among the progress data. Missing keys read as 0 here rather than
		// keeping in-memory values.
		LoadScore_All ();

		LoadFacebook_Logged ();
		LoadFacebook_Shared ();


		// A missing key reads as 0, as in LoadFirstChargePackReceived.
		LoadFirstChargePackReceived ();

	}
}
