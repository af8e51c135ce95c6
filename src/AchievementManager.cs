using UnityEngine;

/// <summary>
/// Achievement detectors, called right after the action they watch and all together when the map
/// opens. A detector marks its achievement earned when its rule holds: Achievement_Get is set to 1
/// and saved, the new-achievement tip shows on the screen that is up, and the iOS build reports it to
/// Game Center. The code shows the rule of only some numbers; a detector whose rule it does
/// not show checks nothing.
/// </summary>
public class AchievementManager
{
	static void Achieve(int index)
	{
		if (Singleton_Achievement.Achievement_Get[index] == 1)
			return;
		Singleton_Achievement.Achievement_Get[index] = 1;
		Singleton_Achievement.SaveAchievement_Get_(index);

		UI_MainLevel map = (UI_MainLevel)UnityEngine.Object.FindObjectOfType(typeof(UI_MainLevel));
		if (map)
			map.Show_AchvTips(index.ToString(), "New achievement");
		UI_StaticTop hud = (UI_StaticTop)UnityEngine.Object.FindObjectOfType(typeof(UI_StaticTop));
		if (hud)
			hud.Show_AchvTips(index.ToString(), "New achievement");

		// The iOS build reports it, complete, to Game Center, whose list IOS_ShowAchievement opens.
		IOSNative_Control ios = GamePlaySingletonData.SDKTrigger.b_IOSNative ? (IOSNative_Control)UnityEngine.Object.FindObjectOfType(typeof(IOSNative_Control)) : null;
		if (ios)
			ios.IOS_SubmitAchievement(100, index.ToString());
	}

	/// <summary>
	/// Achievements without a count: true is passed right after the action happened (9 a hero
	/// chosen, 10 items bought, 11 the cannon level or 12 the running level paid and started,
	/// 38 the cannon level or 39 the running level finished), which earns it. false only re-checks,
	/// and there is nothing kept to check.
	/// </summary>
	public static void Detect_Achv_NoTracking(int achievementIndex, bool happened)
	{
		if (happened)
			Achieve(achievementIndex);
	}

	/// <summary>
	/// A hero bought: any hero besides hero 0, which every player has.
	/// </summary>
	public static void Detect_Achv_6()
	{
		for (int i = 1; i < Data_Singleton.HeroUnlocked.Length; i++)
		{
			if (Data_Singleton.HeroUnlocked[i] == 1)
			{
				Achieve(6);
				return;
			}
		}
	}

	/// <summary>
	/// Signed up every day of the sign-up calendar, the test UIPanel_SignUp makes before calling.
	/// </summary>
	public static void Detect_Achv_40(int signedDays)
	{
		List_SignUp signUp = (List_SignUp)UnityEngine.Object.FindObjectOfType(typeof(List_SignUp));
		if (signUp && signedDays >= signUp.everyDaySignUp.Length)
			Achieve(40);
	}

	/// <summary>
	/// A bomb used (Singleton_Achievement.SkillUse_Bomb).
	/// </summary>
	public static void Detect_Achv_45()
	{
		if (Singleton_Achievement.SkillUse_Bomb > 0)
			Achieve(45);
	}

	// Called together after a level of Easy (0, 3, 35), Hard (1, 4, 36) or Hell (2, 5, 37, 46) is
	// beaten, once its stars, unlocked level and per-level records are saved, or together after a
	// hero is chosen (7, 8), or only when the map opens. The code does not show which of
	// that data each one counts, nor how much; and no detector is called where Kill_By_Fire,
	// Unlock_SuperHero or a hero's levels change. So they check nothing.
	public static void Detect_Achv_0(){}
	public static void Detect_Achv_1(){}
	public static void Detect_Achv_2(){}
	public static void Detect_Achv_3(){}
	public static void Detect_Achv_4(){}
	public static void Detect_Achv_5(){}
	public static void Detect_Achv_7(){}
	public static void Detect_Achv_8(){}
	public static void Detect_Achv_13(){}
	public static void Detect_Achv_14(){}
	public static void Detect_Achv_16(){}
	public static void Detect_Achv_17(){}
	public static void Detect_Achv_18(){}
	public static void Detect_Achv_19(){}
	public static void Detect_Achv_20(){}
	public static void Detect_Achv_21(){}
	public static void Detect_Achv_22(){}
	public static void Detect_Achv_23(){}
	public static void Detect_Achv_24(){}
	public static void Detect_Achv_25(){}
	public static void Detect_Achv_26(){}
	public static void Detect_Achv_27(){}
	public static void Detect_Achv_28(){}
	public static void Detect_Achv_29(){}
	public static void Detect_Achv_30(){}
	public static void Detect_Achv_31(){}
	public static void Detect_Achv_32(){}
	public static void Detect_Achv_33(){}
	public static void Detect_Achv_34(){}
	public static void Detect_Achv_35(){}
	public static void Detect_Achv_36(){}
	public static void Detect_Achv_37(){}
	public static void Detect_Achv_43(){}
	public static void Detect_Achv_44(){}
	public static void Detect_Achv_46(){}
	public static void Detect_Achv_47(){}
	public static void Detect_Achv_48(){}
	public static void Detect_Achv_49(){}

	/// <summary>
	/// Called when a level is beaten, with the hero's object name and the level's slot, before its
	/// records are set; the code does not show which achievement it feeds, and nothing is
	/// kept per hero.
	/// </summary>
	public static void Detect_HeroBeatUpLvL(string heroName, int levelAllIndex){}
}
