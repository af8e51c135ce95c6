/*
 * Checks saved progress. After a fresh start and a full load, only the default unlocks, currency
 * and achievement values exist. Values written through each store's save call read back the same
 * after Fresh.Restart. The second test writes to all three stores: Data_Singleton,
 * Singleton_GameCurrency and Singleton_Achievement.
 */
using UnityEngine;
using Xunit;

// Saved progress: what a fresh install starts with, and what a new run of the program loads back.
public class SaveDataTests
{
	[Fact]
	public void FreshInstallHasOnlyHeroZeroAndNoLevels()
	{
		Fresh.Start();
		// Loads the saved values into the static fields, so the asserts below read what a fresh
		// install starts with.
		Data_Singleton.LoadAllOfSingletonData();

		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0 }, Data_Singleton.HeroUnlocked);
		Assert.Equal(-1, Data_Singleton.unlockedLvl_Easy);
		Assert.Equal(-1, Data_Singleton.unlockedLvl_Hard);
		Assert.Equal(-1, Data_Singleton.unlockedLvl_Hell);
		Assert.Equal(0, Data_Singleton.selectedHeroIndex);
		Assert.Equal(0, Singleton_Achievement.GuidToHeroUpgrade);
		Assert.DoesNotContain(1, Singleton_Achievement.Achievement_Get);
		Assert.Equal(0, Singleton_GameCurrency.SignedDays);
	}

	// What the game saves comes back after a restart, in all three stores.
	[Fact]
	public void SavedProgressIsLoadedAfterRestart()
	{
		Fresh.Start();
		Data_Singleton.LoadAllOfSingletonData();
		Data_Singleton.unlockedLvl_Easy = 7;
		// Each field change is paired with its save call, because the test expects only saved
		// values to survive the restart.
		Data_Singleton.SaveUnlockedLvlEasy();
		Data_Singleton.HeroUnlocked[3] = 1;
		Data_Singleton.SaveHeroUnlocked_(3);
		// Hero 3's move-speed level is saved as 2, which the assert on
		// LevelOfHeroInfo[3].Level_MoveSpeed reads back.
		Data_Singleton.SaveMoveSpeedLevelOfHero(3, 2);
		Data_Singleton.Star_b_Lvls_Hard[4] = 1;
		Data_Singleton.SaveStar_b_Lvls_Hard_(4);
		Singleton_GameCurrency.crrtCoin = 120;
		Singleton_GameCurrency.Rcd_CrrtCoin();
		Singleton_GameCurrency.SignedDays = 3;
		Singleton_GameCurrency.Rcd_SignedDays();
		Singleton_Achievement.GuidToBuyItem = 1;
		Singleton_Achievement.SaveGuidToBuyItem();
		Singleton_Achievement.Kill_By_Fire = 1;
		Singleton_Achievement.SaveKill_By_Fire();
		Singleton_Achievement.NoChick_NoCoin[40] = 1;
		Singleton_Achievement.SaveNoChick_NoCoin_(40);
		// Achievement 10 is expected to read 1 in Achievement_Get after the restart.
		AchievementManager.Detect_Achv_NoTracking(10, true);

		Fresh.Restart();
		Assert.Equal(7, Data_Singleton.unlockedLvl_Easy);
		Assert.Equal(1, Data_Singleton.HeroUnlocked[3]);
		Assert.Equal(2, Data_Singleton.LevelOfHeroInfo[3].Level_MoveSpeed);
		Assert.Equal(1, Data_Singleton.Star_b_Lvls_Hard[4]);
		Assert.Equal(120, Singleton_GameCurrency.crrtCoin);
		Assert.Equal(3, Singleton_GameCurrency.SignedDays);
		Assert.Equal(1, Singleton_Achievement.GuidToBuyItem);
		Assert.Equal(1, Singleton_Achievement.Kill_By_Fire);
		Assert.Equal(1, Singleton_Achievement.NoChick_NoCoin[40]);
		Assert.Equal(1, Singleton_Achievement.Achievement_Get[10]);
	}
}
