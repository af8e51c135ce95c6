using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The achievement rules, one test per group: each detector marks its number only when the data
// its call site has just changed shows the rule.
public class AchievementTests
{
	static bool Earned(int i) { return Singleton_Achievement.Achievement_Get[i] == 1; }

	static void Start()
	{
		Fresh.Start();
		Data_Singleton.LoadAllOfSingletonData();
	}

	// 6: a hero bought; hero 0, which every player has, does not count.
	[Fact]
	public void HeroUnlockEarns6()
	{
		Start();
		AchievementManager.Detect_Achv_6();
		Assert.False(Earned(6));
		Data_Singleton.HeroUnlocked[2] = 1;
		AchievementManager.Detect_Achv_6();
		Assert.True(Earned(6));
	}

	// An earned number is reported, complete, to Game Center in the iOS build alone.
	[Fact]
	public void EarnedNumberReachesGameCenterInTheIOSBuild()
	{
		Fresh.Map();
		Social.Achievements.Clear();
		Data_Singleton.HeroUnlocked[2] = 1;
		AchievementManager.Detect_Achv_6();
		GamePlaySingletonData.SDKTrigger.b_IOSNative = false;
		AchievementManager.Detect_Achv_NoTracking(9, true);
		Assert.Equal(new Dictionary<string, double> { ["6"] = 100 }, Social.Achievements);
	}

	// 40: as many days signed (or played) as the sign-up calendar has.
	[Fact]
	public void FullSignUpCalendarEarns40()
	{
		Start();
		new GameObject("List_SignUp").AddComponent<List_SignUp>().everyDaySignUp = new SignUpInfo[7];
		AchievementManager.Detect_Achv_40(6);
		Assert.False(Earned(40));
		AchievementManager.Detect_Achv_40(7);
		Assert.True(Earned(40));
	}

	// 45: a bomb used, by the saved count.
	[Fact]
	public void BombUseEarns45()
	{
		Start();
		AchievementManager.Detect_Achv_45();
		Assert.False(Earned(45));
		Singleton_Achievement.SkillUse_Bomb++;
		AchievementManager.Detect_Achv_45();
		Assert.True(Earned(45));
	}

	// The event-only numbers: true right after the event earns it, the map's re-check does not.
	[Fact]
	public void EventOnlyNumbersNeedTheEvent()
	{
		Start();
		AchievementManager.Detect_Achv_NoTracking(38, false);
		Assert.False(Earned(38));
		AchievementManager.Detect_Achv_NoTracking(38, true);
		Assert.True(Earned(38));
	}

	// The numbers whose rule the code does not show check nothing, whatever is kept:
	// every level, star and record done, a fire death, the super hero, heroes upgraded.
	[Fact]
	public void UntiedNumbersCheckNothing()
	{
		Start();
		Data_Singleton.unlockedLvl_Easy = Data_Singleton.unlockedLvl_Hard = Data_Singleton.unlockedLvl_Hell = 26;
		foreach (FieldInfo f in typeof(Data_Singleton).GetFields().Concat(typeof(Singleton_Achievement).GetFields()))
			if (f.FieldType == typeof(int[]) && !f.Name.StartsWith("Achievement_"))
				System.Array.Fill((int[])f.GetValue(null), 1);
		foreach (LevelOfHero hero in Data_Singleton.LevelOfHeroInfo)
			hero.Level_MoveSpeed = hero.Level_CoolDown = hero.Level_SkillPower = 5;
		Singleton_Achievement.Kill_By_Fire = Singleton_Achievement.Unlock_SuperHero = 1;
		Data_Singleton.CaculateStarNum_Easy();

		foreach (MethodInfo m in typeof(AchievementManager).GetMethods())
			if (m.Name.StartsWith("Detect_Achv_") && m.GetParameters().Length == 0 && m.Name != "Detect_Achv_6" && m.Name != "Detect_Achv_45")
				m.Invoke(null, null);
		AchievementManager.Detect_HeroBeatUpLvL("Hero", 0);
		AchievementManager.Detect_Achv_NoTracking(15, false);
		Assert.DoesNotContain(1, Singleton_Achievement.Achievement_Get);
	}

	// The per-level records (no item used, no chick and coin): the 93 levels of the three modes
	// and the super hero level each have their own slot.
	[Fact]
	public void EachLevelHasItsOwnRecordSlot()
	{
		Fresh.Start();
		Application.SceneBuilder = name => true;
		var slots = new HashSet<int>();
		for (int mode = 1; mode <= 3; mode++)
			for (int i = 1; i <= 26; i++)
				foreach (string scene in i % 5 == 0 ? new[] { "", "_1" } : new[] { "" })
				{
					Engine.LoadNow("Level_" + mode + "_" + i + scene);
					slots.Add(Level_Singleton._levelAllIndex);
				}
		Engine.LoadNow("Level_6_1");
		slots.Add(Level_Singleton._levelAllIndex);
		Assert.Equal(94, slots.Count);
		Assert.True(slots.Max() < Singleton_Achievement.NoItemUse_BeatUp.Length);
	}
}
