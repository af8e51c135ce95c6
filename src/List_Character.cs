/*
 * When a GameManagerSpawner on this object or a parent has b_CheatVersion set, Start writes full
 * progress into Data_Singleton and Singleton_Achievement. That progress is every hero unlocked at
 * its top upgrade levels, every level and hidden level unlocked, and every star flag set to 1.
 * Each value is stored in the static field first and then passed to its matching save call, index
 * by index. Characters holds the hero data in inspector order, and SwitchHeroIndexToListIndex maps
 * a saved hero index to its slot in that array. ReleaseAllHero repeats only the hero part and can
 * be called without the cheat flag.
 */
using UnityEngine;

public class List_Character : MonoBehaviour {
		
	void Awake () {
	
	}
	
	// Use this for initialization
	void Start () {
		// GetComponentInParent also checks this object itself, so a spawner on the same object
		// counts; with none found, Start does nothing.
		if(transform.GetComponentInParent<GameManagerSpawner>())
		{
			GameManagerSpawner gms = transform.GetComponentInParent<GameManagerSpawner>();
			// Only the cheat flag enables the writes below; without it, Start leaves saved data
			// untouched.
			if(gms.b_CheatVersion)
			{
				// Called before the loop reads HeroUnlocked.Length, so the loop bound is taken
				// only after loading.
				Data_Singleton.LoadHeroUnlocked();
				// Here i is the saved hero index; the upgrade arrays come from the Characters
				// entry whose ChrBaseAttri.Index equals i.
				for(int i=0;i<Data_Singleton.HeroUnlocked.Length;i++)
				{
					Data_Singleton.HeroUnlocked[i] = 1;	
					Data_Singleton.SaveHeroUnlocked_(i);
					
					// The stored level is the last valid index of the attribute array: with five
					// MoveSpeed_ entries the level becomes 4. An empty array would give -1.
					Data_Singleton.LevelOfHeroInfo[i].Level_MoveSpeed = Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.MoveSpeed_.Length - 1;
					
					Data_Singleton.LevelOfHeroInfo[i].Level_CoolDown = Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.CoolDown_.Length -1;
					
					Data_Singleton.LevelOfHeroInfo[i].Level_SkillPower = Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.SkillPower_.Length - 1;
					// The save calls receive the same Length - 1 values, so the stored levels
					// match the in-memory ones just set.
					Data_Singleton.SaveMoveSpeedLevelOfHero(i,Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.MoveSpeed_.Length - 1);
					Data_Singleton.SaveCoolDownLevelOfHero(i,Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.CoolDown_.Length - 1);
					Data_Singleton.SaveSkillPowerLevelOfHero(i,Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.SkillPower_.Length - 1);
				}
			
				// The unlock mode is stored as a fixed value and each difficulty is unlocked up to its
				// last level, maxLevelIndex, not read from saved progress.
				Data_Singleton.unlockLevelMode = 2;
				Data_Singleton.SaveUnlockLevelMode();
				Data_Singleton.unlockedLvl_Easy = Level_Singleton.maxLevelIndex;
				Data_Singleton.SaveUnlockedLvlEasy();
				Data_Singleton.unlockedLvl_Hard = Level_Singleton.maxLevelIndex;
				Data_Singleton.SaveUnlockedLvlHard();
				Data_Singleton.unlockedLvl_Hell = Level_Singleton.maxLevelIndex;
				Data_Singleton.SaveUnlockedLvlHell();
				// Each hidden-level flag is set to 1 and saved right after it is written; each
				// difficulty's array is walked with its own length.
				for(int i=0;i<Data_Singleton.unlockedLvl_EasyHidden.Length;i++)
				{
					Data_Singleton.unlockedLvl_EasyHidden[i] = 1;
					Data_Singleton.SaveunlockedLvl_EasyHidden_(i);
				}
				for(int i=0;i<Data_Singleton.unlockedLvl_HardHidden.Length;i++)
				{
					Data_Singleton.unlockedLvl_HardHidden[i] = 1;
					Data_Singleton.SaveunlockedLvl_HardHidden_(i);
				}
				for(int i=0;i<Data_Singleton.unlockedLvl_HellHidden.Length;i++)
				{
					Data_Singleton.unlockedLvl_HellHidden[i] = 1;
					Data_Singleton.SaveunlockedLvl_HellHidden_(i);
				}
				
				// The loop runs over the Easy length but also indexes the Hard and Hell arrays, so
				// those must be at least as long as the Easy star array.
				for(int i=0;i<Data_Singleton.Star_a_Lvls_Easy.Length;i++)
				{
					
					Data_Singleton.Star_a_Lvls_Easy[i] = 1;
					Data_Singleton.SaveStar_a_Lvls_Easy_(i);
					
					Data_Singleton.Star_a_Lvls_Hard[i] = 1;
					Data_Singleton.SaveStar_a_Lvls_Hard_(i);
					
					Data_Singleton.Star_a_Lvls_Hell[i] = 1;
					Data_Singleton.SaveStar_a_Lvls_Hell_(i);
					
				}
				// Same rule for the hidden arrays: Hard and Hell hidden stars are indexed up to
				// the Easy hidden length.
				for(int i=0;i<Data_Singleton.Star_a_Lvls_Easy_Hidden.Length;i++)
				{
					
					Data_Singleton.Star_a_Lvls_Easy_Hidden[i] = 1;
					Data_Singleton.SaveStar_a_Lvls_Easy_Hidden_(i);
					
					Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
					Data_Singleton.SaveStar_a_Lvls_Hard_Hidden_(i);
					
					Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
					Data_Singleton.SaveStar_a_Lvls_Hell_Hidden_(i);
					
				}
				
				{
					
					// The b stars follow the a-star pattern, with Hard and Hell entries bounded by
					// the Easy length.
					for(int i=0;i<Data_Singleton.Star_b_Lvls_Easy.Length;i++)
					{
						
						Data_Singleton.Star_b_Lvls_Easy[i] = 1;
						Data_Singleton.SaveStar_b_Lvls_Easy_(i);
						
						Data_Singleton.Star_b_Lvls_Hard[i] = 1;
						Data_Singleton.SaveStar_b_Lvls_Hard_(i);
						
						Data_Singleton.Star_b_Lvls_Hell[i] = 1;
						Data_Singleton.SaveStar_b_Lvls_Hell_(i);
						
					}
					for(int i=0;i<Data_Singleton.Star_b_Lvls_Easy_Hidden.Length;i++)
					{
						
						Data_Singleton.Star_b_Lvls_Easy_Hidden[i] = 1;
						Data_Singleton.SaveStar_b_Lvls_Easy_Hidden_(i);
						
						Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
						Data_Singleton.SaveStar_b_Lvls_Hard_Hidden_(i);
						
						Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
						Data_Singleton.SaveStar_b_Lvls_Hell_Hidden_(i);
						
					}
				}
				
				
				{
					
					for(int i=0;i<Data_Singleton.Star_c_Lvls_Easy.Length;i++)
					{
						
						Data_Singleton.Star_c_Lvls_Easy[i] = 1;
						Data_Singleton.SaveStar_c_Lvls_Easy_(i);
						
						Data_Singleton.Star_c_Lvls_Hard[i] = 1;
						Data_Singleton.SaveStar_c_Lvls_Hard_(i);
						
						Data_Singleton.Star_c_Lvls_Hell[i] = 1;
						Data_Singleton.SaveStar_c_Lvls_Hell_(i);
						
					}
					for(int i=0;i<Data_Singleton.Star_c_Lvls_Easy_Hidden.Length;i++)
					{
						
						Data_Singleton.Star_c_Lvls_Easy_Hidden[i] = 1;
						Data_Singleton.SaveStar_c_Lvls_Easy_Hidden_(i);
						
						Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
						Data_Singleton.SaveStar_c_Lvls_Hard_Hidden_(i);
						
						Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
						Data_Singleton.SaveStar_c_Lvls_Hell_Hidden_(i);
						
					}
				}

				{
					
					// This loop is bounded by the Hard length while also writing Hell entries at
					// the same index. Together with the Easy-bounded and Hell-bounded loops, it
					// needs all three star arrays of a kind to have the same length. Entries
					// already set above are written and saved again with the same value.
					for(int i=0;i<Data_Singleton.Star_a_Lvls_Hard.Length;i++)
					{
						
						Data_Singleton.Star_a_Lvls_Hard[i] = 1;
						Data_Singleton.SaveStar_a_Lvls_Hard_(i);
						
						Data_Singleton.Star_a_Lvls_Hard[i] = 1;
						Data_Singleton.SaveStar_a_Lvls_Hard_(i);
						
						Data_Singleton.Star_a_Lvls_Hell[i] = 1;
						Data_Singleton.SaveStar_a_Lvls_Hell_(i);
						
					}
					for(int i=0;i<Data_Singleton.Star_a_Lvls_Hard_Hidden.Length;i++)
					{
						
						Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
						Data_Singleton.SaveStar_a_Lvls_Hard_Hidden_(i);
						
						Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
						Data_Singleton.SaveStar_a_Lvls_Hard_Hidden_(i);
						
						Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
						Data_Singleton.SaveStar_a_Lvls_Hell_Hidden_(i);
						
					}
					
					{
						
						for(int i=0;i<Data_Singleton.Star_b_Lvls_Hard.Length;i++)
						{
							
							Data_Singleton.Star_b_Lvls_Hard[i] = 1;
							Data_Singleton.SaveStar_b_Lvls_Hard_(i);
							
							Data_Singleton.Star_b_Lvls_Hard[i] = 1;
							Data_Singleton.SaveStar_b_Lvls_Hard_(i);
							
							Data_Singleton.Star_b_Lvls_Hell[i] = 1;
							Data_Singleton.SaveStar_b_Lvls_Hell_(i);
							
						}
						for(int i=0;i<Data_Singleton.Star_b_Lvls_Hard_Hidden.Length;i++)
						{
							
							Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
							Data_Singleton.SaveStar_b_Lvls_Hard_Hidden_(i);
							
							Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
							Data_Singleton.SaveStar_b_Lvls_Hard_Hidden_(i);
							
							Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
							Data_Singleton.SaveStar_b_Lvls_Hell_Hidden_(i);
							
						}
					}
					
					
					{
						
						for(int i=0;i<Data_Singleton.Star_c_Lvls_Hard.Length;i++)
						{
							
							Data_Singleton.Star_c_Lvls_Hard[i] = 1;
							Data_Singleton.SaveStar_c_Lvls_Hard_(i);
							
							Data_Singleton.Star_c_Lvls_Hard[i] = 1;
							Data_Singleton.SaveStar_c_Lvls_Hard_(i);
							
							Data_Singleton.Star_c_Lvls_Hell[i] = 1;
							Data_Singleton.SaveStar_c_Lvls_Hell_(i);
							
						}
						for(int i=0;i<Data_Singleton.Star_c_Lvls_Hard_Hidden.Length;i++)
						{
							
							Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
							Data_Singleton.SaveStar_c_Lvls_Hard_Hidden_(i);
							
							Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
							Data_Singleton.SaveStar_c_Lvls_Hard_Hidden_(i);
							
							Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
							Data_Singleton.SaveStar_c_Lvls_Hell_Hidden_(i);
							
						}
					}
					
					{
						
						// This loop is bounded by the Hell length while also writing Hard entries,
						// so the Hard arrays must be at least as long as the Hell arrays.
						for(int i=0;i<Data_Singleton.Star_a_Lvls_Hell.Length;i++)
						{
							
							Data_Singleton.Star_a_Lvls_Hell[i] = 1;
							Data_Singleton.SaveStar_a_Lvls_Hell_(i);
							
							Data_Singleton.Star_a_Lvls_Hard[i] = 1;
							Data_Singleton.SaveStar_a_Lvls_Hard_(i);
							
							Data_Singleton.Star_a_Lvls_Hell[i] = 1;
							Data_Singleton.SaveStar_a_Lvls_Hell_(i);
							
						}
						for(int i=0;i<Data_Singleton.Star_a_Lvls_Hell_Hidden.Length;i++)
						{
							
							Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
							Data_Singleton.SaveStar_a_Lvls_Hell_Hidden_(i);
							
							Data_Singleton.Star_a_Lvls_Hard_Hidden[i] = 1;
							Data_Singleton.SaveStar_a_Lvls_Hard_Hidden_(i);
							
							Data_Singleton.Star_a_Lvls_Hell_Hidden[i] = 1;
							Data_Singleton.SaveStar_a_Lvls_Hell_Hidden_(i);
							
						}
						
						{
							
							for(int i=0;i<Data_Singleton.Star_b_Lvls_Hell.Length;i++)
							{
								
								Data_Singleton.Star_b_Lvls_Hell[i] = 1;
								Data_Singleton.SaveStar_b_Lvls_Hell_(i);
								
								Data_Singleton.Star_b_Lvls_Hard[i] = 1;
								Data_Singleton.SaveStar_b_Lvls_Hard_(i);
								
								Data_Singleton.Star_b_Lvls_Hell[i] = 1;
								Data_Singleton.SaveStar_b_Lvls_Hell_(i);
								
							}
							for(int i=0;i<Data_Singleton.Star_b_Lvls_Hell_Hidden.Length;i++)
							{
								
								Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
								Data_Singleton.SaveStar_b_Lvls_Hell_Hidden_(i);
								
								Data_Singleton.Star_b_Lvls_Hard_Hidden[i] = 1;
								Data_Singleton.SaveStar_b_Lvls_Hard_Hidden_(i);
								
								Data_Singleton.Star_b_Lvls_Hell_Hidden[i] = 1;
								Data_Singleton.SaveStar_b_Lvls_Hell_Hidden_(i);
								
							}
						}
						
						
						{
							
							for(int i=0;i<Data_Singleton.Star_c_Lvls_Hell.Length;i++)
							{
								
								Data_Singleton.Star_c_Lvls_Hell[i] = 1;
								Data_Singleton.SaveStar_c_Lvls_Hell_(i);
								
								Data_Singleton.Star_c_Lvls_Hard[i] = 1;
								Data_Singleton.SaveStar_c_Lvls_Hard_(i);
								
								Data_Singleton.Star_c_Lvls_Hell[i] = 1;
								Data_Singleton.SaveStar_c_Lvls_Hell_(i);
								
							}
							for(int i=0;i<Data_Singleton.Star_c_Lvls_Hell_Hidden.Length;i++)
							{
								
								Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
								Data_Singleton.SaveStar_c_Lvls_Hell_Hidden_(i);
								
								Data_Singleton.Star_c_Lvls_Hard_Hidden[i] = 1;
								Data_Singleton.SaveStar_c_Lvls_Hard_Hidden_(i);
								
								Data_Singleton.Star_c_Lvls_Hell_Hidden[i] = 1;
								Data_Singleton.SaveStar_c_Lvls_Hell_Hidden_(i);
								
							}
						}
					}
				}
				
				// The achievement and guide flags are each set to 1 and saved, after all level and
				// star data.
				Singleton_Achievement.Played_1stHiddenLevel = 1;
				Singleton_Achievement.SavePlayed_1stHiddenLevel();
				
				Singleton_Achievement.GuidToHeroUpgrade = 1;
				Singleton_Achievement.SaveGuidToHeroUpgrade();

				Singleton_Achievement.GuidToRewardsLevel = 1;
				Singleton_Achievement.SaveGuidToRewardsLevel();

				Singleton_Achievement.GuidToHardUnlock = 1;
				Singleton_Achievement.SaveGuidToHardUnlock();

				Singleton_Achievement.GuidToHellUnlock = 1;
				Singleton_Achievement.SaveGuidToHellUnlock();
				
				Singleton_Achievement.GuidToBuyItem = 1;
				Singleton_Achievement.SaveGuidToBuyItem();

				Singleton_Achievement.GuidToSelectItem = 1;
				Singleton_Achievement.SaveGuidToSelectItem();
			}
		}
	
	}
	
	/// <summary>
	/// Unlocks every hero at its top upgrade levels with the same loop as the cheat branch in
	/// Start, but without the b_CheatVersion check or the preceding LoadHeroUnlocked call. It still
	/// does nothing unless a GameManagerSpawner is found on this object or a parent.
	/// </summary>
	public void ReleaseAllHero()
	{
		if(transform.GetComponentInParent<GameManagerSpawner>())
		{
			GameManagerSpawner gms = transform.GetComponentInParent<GameManagerSpawner>();
			{
				for(int i=0;i<Data_Singleton.HeroUnlocked.Length;i++)
				{
					Data_Singleton.HeroUnlocked[i] = 1;	
					Data_Singleton.SaveHeroUnlocked_(i);
					
					Data_Singleton.LevelOfHeroInfo[i].Level_MoveSpeed = Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.MoveSpeed_.Length - 1;
					
					Data_Singleton.LevelOfHeroInfo[i].Level_CoolDown = Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.CoolDown_.Length -1;
					
					Data_Singleton.LevelOfHeroInfo[i].Level_SkillPower = Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.SkillPower_.Length - 1;
					Data_Singleton.SaveMoveSpeedLevelOfHero(i,Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.MoveSpeed_.Length - 1);
					Data_Singleton.SaveCoolDownLevelOfHero(i,Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.CoolDown_.Length - 1);
					Data_Singleton.SaveSkillPowerLevelOfHero(i,Characters[SwitchHeroIndexToListIndex(i)].ChrAttri.SkillPower_.Length - 1);
				}
			}
		}
	}
	
	/// <summary>
	/// A linear search for the first Characters entry whose ChrBaseAttri.Index equals heroindex. If
	/// none matches, the result is 0, the same as a match in the first slot, so an unknown hero
	/// index reads the first character's data. With duplicate indices the earliest entry wins.
	/// Example: entries with indices 2, 0, 1 map hero 1 to slot 2.
	/// </summary>
	public int SwitchHeroIndexToListIndex(int heroindex)
	{
		int listIndex = 0;
		for(int i=0;i<Characters.Length;i++)
		{
			if(Characters[i].ChrBaseAttri.Index==heroindex)
			{
				listIndex = i;
				break;
			}
		}
		return listIndex;
	}
	
	public string ListName;
	/// <summary>
	/// Hero data in inspector order, which need not follow hero index; both methods above reach an
	/// entry through SwitchHeroIndexToListIndex.
	/// </summary>
	public CharacterBasicInfo[] Characters;
};
