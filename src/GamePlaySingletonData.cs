using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Play-session state shared by every scene: the build's switches, the language and English-market
/// country, which kind of level is loaded, the main player, and the alert, death, finish and freeze
/// flags of the level. Nothing here is saved.
/// </summary>
public class GamePlaySingletonData
{
	/// <summary>
	/// The build's switches. The values are those of the iOS build, the one that
	/// Data_Singleton.b_runPlatform_iphone describes: the free version (diamonds, shop, lives, ads)
	/// selling through the iOS store, without cheat buttons. The other builds set them otherwise.
	/// </summary>
	public static bool b_FreeVersion = true;
	public static bool b_AllowCheatButton = false;

	/// <summary>
	/// Which SDK the build sells and advertises through: ASEAN carrier billing, Google Play or iOS.
	/// </summary>
	public static class SDKTrigger
	{
		public static bool b_AseanDCB = false;
		public static bool b_GoogleIAP = false;
		public static bool b_IOSNative = true;
	}

	public static SystemLanguage selectedLangue = Application.systemLanguage;
	public static Country selectedEnglishCountry = new Country();

	// Why a locked mode or reward level is locked, shown while its lock is held
	// (UIPanel_RewardsLevel); the gates are those of UIMenu_Center and UIPanel_RewardsLevel.
	public static string Descrip_UnlockHardMode = "Clear Easy level 15 to unlock Hard mode.";
	public static string Descrip_UnlockHellMode = "Clear Hard level 15 to unlock Hell mode.";
	public static string Descrip_UnlockCannonLvl = "Clear Easy level 2 to unlock the cannon level.";
	public static string Descrip_UnlockPaukourLvl = "Clear Easy level 2 to unlock the running level.";

	/// <summary>
	/// The most a revive costs in the reward levels; 0 means no cap.
	/// </summary>
	public static int MaxDiamondCost_ReviveInInfinitLvl = 0;

	// The kind of level loaded; UI_StaticTop.Awake sets exactly one.
	public static bool b_normalLevel;
	public static bool b_cannonLevel;
	public static bool b_paukourLevel;
	public static Cannon_Main cannonmain;
	public static OilBucket_Main oilbucketmain;

	static GameObject mainPlayer;
	/// <summary>
	/// The hero (the object with the PlayerManager). When the one held is gone, for example after a
	/// scene change, it is looked up again.
	/// </summary>
	public static GameObject MainPlayer
	{
		get
		{
			if (!mainPlayer)
				GetMainPlayer();
			return mainPlayer;
		}
	}
	public static CharacterSystem MainPlayerSystem
	{
		get { return MainPlayer ? MainPlayer.GetComponent<CharacterSystem>() : null; }
	}

	public static void GetMainPlayer()
	{
		PlayerManager player = (PlayerManager)UnityEngine.Object.FindObjectOfType(typeof(PlayerManager));
		mainPlayer = player ? player.gameObject : null;
	}

	/// <summary>
	/// The chicks of the level: every object with a CharacterSystem, the hero's included.
	/// </summary>
	public static GameObject[] AllChicks
	{
		get
		{
			UnityEngine.Object[] chicks = UnityEngine.Object.FindObjectsOfType(typeof(CharacterSystem));
			GameObject[] all = new GameObject[chicks.Length];
			for (int i = 0; i < chicks.Length; i++)
				all[i] = ((CharacterSystem)chicks[i]).gameObject;
			return all;
		}
	}
	/// <summary>
	/// The live bombs and decoy chicks (BulletBase keeps them); none before the first is deployed.
	/// </summary>
	public static GameObject[] Bombs = new GameObject[0];
	public static GameObject[] DollChicks = new GameObject[0];
	/// <summary>
	/// The "Cube" of the last chick in the line, which a freed chick follows.
	/// </summary>
	public static Transform theLastCubeInLine;

	public static bool _b_whetherCountTime;
	public static bool b_Animal_See_Player;
	public static bool b_Animal_See_Doll;
	public static bool b_Chick_Dying;
	public static bool b_Chick_Dead;
	public static bool b_Chick_Dying_InPaukour;
	public static bool b_LevelFinished;
	public static bool b_GameTimeInFreeze;
	public static bool b_cameraZoomIn;

	/// <summary>
	/// Shows each "Label_CHN" under root in Chinese and each "Label_ENG" in every other language,
	/// and hides the other one, as UI_Center_FailedPanel does.
	/// </summary>
	public static void RefreshLanguageUILabel(Transform root)
	{
		UILabel[] labels = root.GetComponentsInChildren<UILabel>(true);
		for (int i = 0; i < labels.Length; i++)
		{
			if (labels[i].name == "Label_CHN")
				labels[i].gameObject.SetActive(selectedLangue == SystemLanguage.Chinese);
			else if (labels[i].name == "Label_ENG")
				labels[i].gameObject.SetActive(selectedLangue != SystemLanguage.Chinese);
		}
	}

	static List<Behaviour> frozen = new List<Behaviour>();

	/// <summary>
	/// The hourglass: shows its effect on the HUD and stops the animals until
	/// Recover_From_FreezeAllScene. Traps stop on b_GameTimeInFreeze, which the caller sets.
	/// </summary>
	public static void FreezeAllScene()
	{
		UI_StaticTop hud = (UI_StaticTop)UnityEngine.Object.FindObjectOfType(typeof(UI_StaticTop));
		if (hud)
			hud.Show_VFX_HourGlass();
		FreezeOrReset_AllMonster();
	}

	public static void Recover_From_FreezeAllScene()
	{
		UI_StaticTop hud = (UI_StaticTop)UnityEngine.Object.FindObjectOfType(typeof(UI_StaticTop));
		if (hud)
			hud.Hide_VFX_HourGlass();
		for (int i = 0; i < frozen.Count; i++)
		{
			if (frozen[i])
				frozen[i].enabled = true;
		}
		frozen.Clear();
	}

	/// <summary>
	/// Stops every animal where it stands: all of its scripts (its state and its navigation) are
	/// switched off. Used at the finish line and by the hourglass.
	/// </summary>
	public static void FreezeOrReset_AllMonster()
	{
		UnityEngine.Object[] animals = UnityEngine.Object.FindObjectsOfType(typeof(Animal_Status));
		for (int i = 0; i < animals.Length; i++)
		{
			MonoBehaviour[] scripts = ((Animal_Status)animals[i]).GetComponents<MonoBehaviour>();
			for (int j = 0; j < scripts.Length; j++)
			{
				if (scripts[j].enabled)
				{
					scripts[j].enabled = false;
					frozen.Add(scripts[j]);
				}
			}
		}
	}
}
