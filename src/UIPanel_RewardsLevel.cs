/*
 * Drives the reward-level and difficulty-lock area of the level menu. Inz finds the lock panels
 * and wires press-and-hold handlers that fill a shared info label, with one flag per held button.
 * Update shows the info panel while any flag is set and recomputes both reward-level cooldowns
 * from stored timestamps each frame, writing them to Singleton_GameCurrency where
 * UIPanel_RewardLevelInfo reads them. RefreshTipsNewDay sets which locks, timers and tips are
 * visible, and RefreshHelpPanel, run on Start, advances the saved guide flags and opens the help
 * panel at set points of progress. Inz must run before either refresh, since both use the fields
 * it fills.
 */
using UnityEngine;

public class UIPanel_RewardsLevel : MonoBehaviour 
{
	private UILabel label_leftTime_Cannon, label_leftTime_Paukour;
	private GameObject Panel_Locked_Running,Panel_Locked_Cannon,
	Panel_LockHardMode,Panel_LockHellMode,
	Button_UnlockHardMode,Button_UnlockHellMode,
	Button_UnlockCannonLvl,Button_UnlockPaukourLvl;
	
	/// <summary>
	/// Assigned in the inspector; lit when a reward level's cooldown has run out on the free
	/// version.
	/// </summary>
	public GameObject TipsNewDay_Running, TipsNewDay_Cannon;

	private UIPanel panel_UnlockInfo;
	private UILabel label_UnlockInfo;

	private UI_MainLevel_Help uihelp;

	/// <summary>
	/// One flag per lock button, true from press until release.
	/// </summary>
	private bool unlockHard_pressing,unlockHell_pressing,unlockCannon_pressing,unlockPaukour_pressing;

	/// <summary>
	/// Nothing here sets this, so Inz runs on every enable as well as in Start.
	/// </summary>
	private bool initials;

	void Start () 
	{
		if(!initials)
		{
			Inz();
		}

		RefreshTipsNewDay();

		RefreshHelpPanel();
	}


	void OnEnable()
	{
		if(!initials)
		{
			Inz();
		}

		RefreshTipsNewDay();
	}


	private void Inz()
	{
		uihelp=(UI_MainLevel_Help)FindObjectOfType(typeof(UI_MainLevel_Help));

		Panel_Locked_Running=transform.FindChild("Panel_Locked_Running").gameObject;

		Panel_Locked_Cannon=transform.FindChild("Panel_Locked_Cannon").gameObject;
		
		Panel_LockHardMode=transform.FindChild("Panel_Locked_Hard").gameObject;
		
		Panel_LockHellMode=transform.FindChild("Panel_Locked_Hell").gameObject;
		
		Button_UnlockHardMode=transform.FindChild("Panel_Locked_Hard/Locked").gameObject;
		
		Button_UnlockHellMode=transform.FindChild("Panel_Locked_Hell/Locked").gameObject;
		
		Button_UnlockCannonLvl=transform.FindChild("Panel_Locked_Cannon/Locked").gameObject;
		
		Button_UnlockPaukourLvl=transform.FindChild("Panel_Locked_Running/Locked").gameObject;
		
		
		
		// onPress is assigned rather than added to, so repeated Inz calls leave one handler per
		// button.
		UIEventListener.Get(Button_UnlockHardMode).onPress=ShowUnlockInfo_HardMode;
		
		UIEventListener.Get(Button_UnlockHellMode).onPress=ShowUnlockInfo_HelldMode;
		
		UIEventListener.Get(Button_UnlockCannonLvl).onPress=ShowUnlockInfo_CannonLvl;
		
		UIEventListener.Get(Button_UnlockPaukourLvl).onPress=ShowUnlockInfo_PaukourLvl;
		
		panel_UnlockInfo=transform.FindChild("Panel_UnlockInfo").GetComponent<UIPanel>();
		
		label_UnlockInfo=transform.FindChild("Panel_UnlockInfo/Label_UnlockInfo").GetComponent<UILabel>();
		
		// Starts hidden; Update enables it only while a lock button is held.
		panel_UnlockInfo.enabled=false;
		
		label_leftTime_Cannon=transform.FindChild("Button_RewardsLevel_Cannon/Panel_LeftTime/Label_LeftTime").GetComponent<UILabel>();
		
		label_leftTime_Paukour=transform.FindChild("Button_RewardsLevel_Running/Panel_LeftTime/Label_LeftTime").GetComponent<UILabel>();
		
	}


	void ShowUnlockInfo_HardMode(GameObject button, bool ispressing)
	{
		// Text changes only on press; on release the flag clears and Update hides the panel,
		// leaving the last text in place.
		unlockHard_pressing=ispressing;

		if(ispressing)
		{
			label_UnlockInfo.text=GamePlaySingletonData.Descrip_UnlockHardMode;
		}
	}

	void ShowUnlockInfo_HelldMode(GameObject button, bool ispressing)
	{	
		unlockHell_pressing=ispressing;

		if(ispressing)
		{
			label_UnlockInfo.text=GamePlaySingletonData.Descrip_UnlockHellMode;
		}
	}

	void ShowUnlockInfo_CannonLvl(GameObject button, bool ispressing)
	{
		unlockCannon_pressing=ispressing;

		if(ispressing)
		{
			label_UnlockInfo.text=GamePlaySingletonData.Descrip_UnlockCannonLvl;
		}
	}

	void ShowUnlockInfo_PaukourLvl(GameObject button, bool ispressing)
	{
		unlockPaukour_pressing=ispressing;

		if(ispressing)
		{
			label_UnlockInfo.text=GamePlaySingletonData.Descrip_UnlockPaukourLvl;
		}
	}


	void Update()
	{
		if(!unlockHard_pressing&&!unlockHell_pressing&&!unlockCannon_pressing&&!unlockPaukour_pressing)
		{
			panel_UnlockInfo.enabled=false;
		}
		else
		{
			panel_UnlockInfo.enabled=true;
		}


		Caculate_LeftTime_Of_InfiniteLvl();
	}


	void Caculate_LeftTime_Of_InfiniteLvl()
	{
		
		System.DateTime dt_now=System.DateTime.Now;
		
		
		
		//////////////////////////CannonLvl/////////////////////////
		System.DateTime dt_cannon=System.DateTime.Parse(Singleton_GameCurrency.systemTime_PlayCannonLvl);
		
		// Remaining seconds are seconds per play minus seconds since the stored play time.
		// Example: 86400 per play and a play 3600 seconds ago leaves 82800; once more than 86400
		// have passed the value goes negative, which the checks below treat as expired.
		int passTime_cannon=(int)dt_now.Subtract(dt_cannon).TotalSeconds;
		
		Singleton_GameCurrency.leftTime_PlayCannonLvl=Singleton_GameCurrency.secondsPerPlay_Cannon-passTime_cannon;
		
		label_leftTime_Cannon.text=ConvertCenter.Convert_Second_To_String(Singleton_GameCurrency.leftTime_PlayCannonLvl);
		
		
		////////////////////////Paukour////////////////////////
		System.DateTime dt_paukour=System.DateTime.Parse(Singleton_GameCurrency.systemTime_PlayPaukourLvl);
		
		int passTime_paukour=(int)dt_now.Subtract(dt_paukour).TotalSeconds;
		
		Singleton_GameCurrency.leftTime_PlayPaukourLvl=Singleton_GameCurrency.secondsPerPlay_Paukour-passTime_paukour;
		
		
		label_leftTime_Paukour.text=ConvertCenter.Convert_Second_To_String(Singleton_GameCurrency.leftTime_PlayPaukourLvl);



		// Mirrors the unlocked branch of RefreshTipsNewDay; skipped while GuidToRewardsLevel is 0,
		// so that method's hidden state stays.
		if(Singleton_Achievement.GuidToRewardsLevel!=0)
		{
			// On the free version an expired timer swaps the countdown for the new-day tip; other
			// versions hide both.
			if(Singleton_GameCurrency.leftTime_PlayPaukourLvl<=0 && GamePlaySingletonData.b_FreeVersion)
			{
				TipsNewDay_Running.SetActive(true);
				
				label_leftTime_Paukour.gameObject.SetActive(false);
			}
			else
			{
				TipsNewDay_Running.SetActive(false);
				
				if(GamePlaySingletonData.b_FreeVersion)
				{
					label_leftTime_Paukour.gameObject.SetActive(true);
				}
				else
				{
					label_leftTime_Paukour.gameObject.SetActive(false);
				}
			}
			
			
			if(Singleton_GameCurrency.leftTime_PlayCannonLvl<=0 && GamePlaySingletonData.b_FreeVersion)
			{
				TipsNewDay_Cannon.SetActive(true);
				
				label_leftTime_Cannon.gameObject.SetActive(false);
			}
			else
			{
				TipsNewDay_Cannon.SetActive(false);
				
				if(GamePlaySingletonData.b_FreeVersion)
				{
					label_leftTime_Cannon.gameObject.SetActive(true);
				}
				else
				{
					label_leftTime_Cannon.gameObject.SetActive(false);
				}
				
			}
		}
	}





	public void RefreshHelpPanel()
	{
		if(Singleton_Achievement.GuidToRewardsLevel==0 || Singleton_Achievement.GuidToHeroUpgrade==0)
		{
			// Players already past level 2 in easy mode get both guides marked done and saved, so
			// neither branch below can match.
			if(Data_Singleton.unlockedLvl_Easy>2)
			{
				Singleton_Achievement.GuidToHeroUpgrade=1;
				Singleton_Achievement.SaveGuidToHeroUpgrade();

				Singleton_Achievement.GuidToRewardsLevel=1;
				Singleton_Achievement.SaveGuidToRewardsLevel();
			}


			// After that promotion only unlockedLvl_Easy == 2 still fits this range, on the first
			// secondary level in mode 1, so the first help step shows there.
			if(Singleton_Achievement.GuidToHeroUpgrade==0 
			   && Singleton_Achievement.GuidToRewardsLevel==0
			   && Data_Singleton.unlockedLvl_Easy>=2
			   && Data_Singleton.unlockedLvl_Easy<5
			   && Level_Singleton._levelMode==1
			   && Level_Singleton._currentLevelSecondaryIndex==0)
			{
				if(uihelp)
				{
					Singleton_Achievement.b_showingHelpPanel=true;

					uihelp.OpenHelpPanel();
				}
			}

			else if(Singleton_Achievement.GuidToHeroUpgrade==1
			   && Singleton_Achievement.GuidToRewardsLevel==0
			        && uihelp)
			{
				Singleton_Achievement.b_showingHelpPanel=true;

				uihelp.OpenHelpPanel();

				PlayTweenAnimation(Panel_Locked_Running);

				PlayTweenAnimation(Panel_Locked_Cannon);

				if(GamePlaySingletonData.b_FreeVersion)
				{
					TipsNewDay_Cannon.SetActive(true);
					
					TipsNewDay_Running.SetActive(true);
				}
			}
		}




		// These blocks are independent, so one call can open the help panel more than once, for
		// example at level 5 with easy progress of 15 or more.
		if(Singleton_Achievement.Played_1stHiddenLevel==0
		   && Level_Singleton._currentLevelIndex==5
		   && Level_Singleton._levelMode==1
		   && Level_Singleton._currentLevelSecondaryIndex==0
		   && Data_Singleton.unlockedLvl_Easy>=5)
		{
			// Reaching the first hidden level also closes out both earlier guides.
			if(Singleton_Achievement.GuidToRewardsLevel==0
			   || Singleton_Achievement.GuidToHeroUpgrade==0)
			{
				Singleton_Achievement.GuidToHeroUpgrade=1;
				Singleton_Achievement.SaveGuidToHeroUpgrade();
				
				Singleton_Achievement.GuidToRewardsLevel=1;
				Singleton_Achievement.SaveGuidToRewardsLevel();
			}
			
			if(uihelp)
			{
				Singleton_Achievement.b_showingHelpPanel=true;
				
				uihelp.OpenHelpPanel();
			}
		}




		if(Singleton_Achievement.GuidToHardUnlock==0 && Data_Singleton.unlockedLvl_Easy>=15)
		{
			// Marking the hidden level played keeps the level-5 block from firing on later calls
			// once the hard-mode guide is due.
			if(Singleton_Achievement.Played_1stHiddenLevel==0)
			{
				Singleton_Achievement.Played_1stHiddenLevel=1;

				Singleton_Achievement.SavePlayed_1stHiddenLevel();
			}
			
			if(uihelp)
			{
				Singleton_Achievement.b_showingHelpPanel=true;

				uihelp.OpenHelpPanel();

				PlayTweenAnimation(Panel_LockHardMode);
			}
		}



		// Same pattern for hell mode, keyed on hard-mode progress; nothing here changes
		// GuidToHellUnlock.
		if(Singleton_Achievement.GuidToHellUnlock==0 && Data_Singleton.unlockedLvl_Hard>=15)
		{
			if(uihelp)
			{
				Singleton_Achievement.b_showingHelpPanel=true;

				uihelp.OpenHelpPanel();

				PlayTweenAnimation(Panel_LockHellMode);
			}
		}
	}





	void RefreshTipsNewDay()
	{
		// Until the reward-level guide is done both reward levels stay behind their locks with no
		// timers or tips.
		if(Singleton_Achievement.GuidToRewardsLevel==0)
		{
			Panel_Locked_Running.SetActive(true);
			
			Panel_Locked_Cannon.SetActive(true);
			
			TipsNewDay_Cannon.SetActive(false);
			
			TipsNewDay_Running.SetActive(false);
			
			label_leftTime_Cannon.gameObject.SetActive(false);
			
			label_leftTime_Paukour.gameObject.SetActive(false);
		}
		else
		{
			Panel_Locked_Running.SetActive(false);
			
			Panel_Locked_Cannon.SetActive(false);
			
			if(Singleton_GameCurrency.leftTime_PlayPaukourLvl<=0 && GamePlaySingletonData.b_FreeVersion)
			{
				TipsNewDay_Running.SetActive(true);
				
				label_leftTime_Paukour.gameObject.SetActive(false);
			}
			else
			{
				TipsNewDay_Running.SetActive(false);
				
				if(GamePlaySingletonData.b_FreeVersion)
				{
					label_leftTime_Paukour.gameObject.SetActive(true);
				}
				else
				{
					label_leftTime_Paukour.gameObject.SetActive(false);
				}
			}
			
			
			if(Singleton_GameCurrency.leftTime_PlayCannonLvl<=0 && GamePlaySingletonData.b_FreeVersion)
			{
				TipsNewDay_Cannon.SetActive(true);
				
				label_leftTime_Cannon.gameObject.SetActive(false);
			}
			else
			{
				TipsNewDay_Cannon.SetActive(false);
				
				if(GamePlaySingletonData.b_FreeVersion)
				{
					label_leftTime_Cannon.gameObject.SetActive(true);
				}
				else
				{
					label_leftTime_Cannon.gameObject.SetActive(false);
				}
			}
		}
		
		
		// The hard lock shows at 15 easy levels while its guide flag is 0 and hides once the flag
		// is 1; with the flag 0 and fewer levels, or any other value, it keeps its current state.
		if(Singleton_Achievement.GuidToHardUnlock==0 && Data_Singleton.unlockedLvl_Easy>=15)
		{
			Panel_LockHardMode.SetActive(true);
		}
		else if(Singleton_Achievement.GuidToHardUnlock==1)
		{
			Panel_LockHardMode.SetActive(false);
		}
		
		
		if(Singleton_Achievement.GuidToHellUnlock==0 && Data_Singleton.unlockedLvl_Hard>=15)
		{
			Panel_LockHellMode.SetActive(true);
		}
		else if(Singleton_Achievement.GuidToHellUnlock==1)
		{
			Panel_LockHellMode.SetActive(false);
		}
	}



	void PlayTweenAnimation(GameObject panel)
	{
		// Rewinds every tween under the panel and plays it from the start, so a repeat call
		// restarts the animation.
		if(panel.GetComponentInChildren<UITweener>())
		{
			UITweener[] tweens=panel.GetComponentsInChildren<UITweener>();
			
			for(int i=0;i<tweens.Length;i++)
			{
				tweens[i].ResetToBeginning();
				tweens[i].Play();
			}
		}
	}

}
