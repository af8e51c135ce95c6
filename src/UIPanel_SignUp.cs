/*
 * Shows one sign-up slot per entry of List_SignUp.everyDaySignUp and lets the player claim them in
 * order, one per calendar day. On each enable it finds its UI children once, compares today (or
 * GameMainLevelControl's cheat date) with the stored latest claim date, and then shows or hides
 * each slot's Checked and Masked children. A day button calls SignUp with its slot index, which
 * grants that day's skill items or currency, advances SignedDays and stores the claim date.
 * Progress lives in static members of Singleton_GameCurrency and Data_Singleton, and a completed
 * cycle is reset on the next enable.
 */
using UnityEngine;
using System;

public class UIPanel_SignUp : MonoBehaviour {
	
	private UIPlaySound PlaySound_Checked;
	
	/// <summary>
	/// Sized from everyDaySignUp unless already assigned; every other per-day array takes its
	/// length.
	/// </summary>
	private GameObject[] Panel_Day_;
	
	private UILabel[] label_GotNum;
	private UISprite[] icon_Got;
	private UILabel[] label_days;
	
	private GameObject[] signedChecked, signedMasked;

	private GameObject warning;

	private List_SignUp list_signup;
	private GameMainLevelControl gamemainlevelCtl;

	private bool initial, b_todaySigned;
	/// <summary>
	/// Whole days from the latest claim date to today; negative means the clock is earlier than
	/// that claim.
	/// </summary>
	private int deltaDays;

	public void OnEnable()
	{
		if(!initial)
			Initials();

		CheckWhetherChecked();
		
		RefreshCheckedAndMask();
	}

	
	/// <summary>
	/// Runs once per instance; each Panel_DayN child and its Button_Sign parts must exist, since a
	/// missing child makes FindChild return null and the .gameObject or GetComponent call then
	/// throws.
	/// </summary>
	private void Initials()
	{
		gamemainlevelCtl = (GameMainLevelControl)FindObjectOfType(typeof(GameMainLevelControl));

		// Must run before the loop reads RewardsName_, which needs at least one entry per slot.
		Singleton_GameCurrency.Get_RewardsName_();

		list_signup = (List_SignUp)FindObjectOfType (typeof(List_SignUp));
		
		if(Panel_Day_ == null)
		{
			Panel_Day_ = new GameObject[list_signup.everyDaySignUp.Length];
		}

		label_GotNum = new UILabel[Panel_Day_.Length];
		label_days = new UILabel[Panel_Day_.Length];
		icon_Got = new UISprite[Panel_Day_.Length];
		signedChecked = new GameObject[Panel_Day_.Length];
		signedMasked = new GameObject[Panel_Day_.Length];
		
		warning = transform.FindChild("warning").gameObject;
		warning.SetActive(false);
		
		PlaySound_Checked = GetComponent<UIPlaySound>();
		
		for(int i=0;i<Panel_Day_.Length;i++)
		{
			Panel_Day_[i] = transform.FindChild("Panel_Day"+(i+1).ToString()).gameObject;
			label_GotNum[i] = Panel_Day_[i].transform.FindChild("Button_Sign/Label_Number").GetComponent<UILabel>();
			// Shows the reward amount with a plus sign, so an amount of 5 reads "+5".
			label_GotNum[i].text = "+"+list_signup.everyDaySignUp[i].Get_SignUp.ToString();
			label_days[i] = Panel_Day_[i].transform.FindChild("Button_Sign/Label_Days").GetComponent<UILabel>();
			icon_Got[i] = Panel_Day_[i].transform.FindChild("Button_Sign/Sprite_JL").GetComponent<UISprite>();
			signedChecked[i] = Panel_Day_[i].transform.FindChild("Button_Sign/Checked").gameObject;
			signedMasked[i] = Panel_Day_[i].transform.FindChild("Button_Sign/Masked").gameObject;

			icon_Got[i].spriteName = Singleton_GameCurrency.RewardsName_[i];

			// Button_Resign is optional; when present it is hidden.
			if(Panel_Day_[i].transform.FindChild("Button_Resign"))
			{
				Panel_Day_[i].transform.FindChild("Button_Resign").gameObject.SetActive(false);
			}
		}

		initial = true;
	}

	private void CheckWhetherChecked()
	{
		warning.SetActive(false);
		// The stored value must be a string DateTime.Parse accepts, as written by SignUp.
		DateTime latestSignUpDay = DateTime.Parse(Singleton_GameCurrency.signUp_LatestDayValue);
		
		DateTime today = DateTime.Today;
		if(gamemainlevelCtl.Cheat)
			today = DateTime.Parse(gamemainlevelCtl.cheatTodayDate);
		
		// Days takes only the whole-day part, so a stored date two days before today gives 2.
		deltaDays = today.Subtract(latestSignUpDay).Days;
		// A claim date saved today means today's reward is taken, also after a reopening; the first
		// claim's today set by GameMainLevelControl is not saved.
		b_todaySigned = deltaDays == 0 && PlayerPrefs.HasKey("signUp_LatestDayValue");
		
		// A finished cycle is reset before the slots are drawn, so the same enable already shows a
		// fresh row.
		if(Singleton_GameCurrency.SignedDays >= list_signup.everyDaySignUp.Length)
		{
			ResetAllSignUp();
		}
		else if(deltaDays < 0)
		{
			warning.SetActive(true);
		}
	}
	
	/// <summary>
	/// Slots below SignedDays are checked, the next slot is open when at least a day has passed and
	/// nothing was claimed today, and the rest are masked; with SignedDays 2 and deltaDays 1, slots
	/// 0 and 1 are checked, slot 2 is open and later slots are masked.
	/// </summary>
	private void RefreshCheckedAndMask()
	{
		for(int i=0;i<list_signup.everyDaySignUp.Length;i++)
		{
			if(i < Singleton_GameCurrency.SignedDays)
			{
				signedChecked[i].SetActive(true);
				signedMasked[i].SetActive(false);
			}
			else if(i == Singleton_GameCurrency.SignedDays && !b_todaySigned && deltaDays > 0)
			{
				signedChecked[i].SetActive(false);
				signedMasked[i].SetActive(false);
			}
			else
			{
				signedChecked[i].SetActive(false);
				signedMasked[i].SetActive(true);

				// With no day passed and none signed today, slot 0 is unmasked whenever any slot
				// reaches this branch, not only slot i.
				if(deltaDays == 0 && !b_todaySigned)
				{
					signedMasked[0].SetActive(false);
				}
			}
		}
	}

	private void ResetAllSignUp()
	{
		// Reachable from the button before Initials has run, so the control is looked up here if
		// still unset.
		if(!gamemainlevelCtl)
		{
			gamemainlevelCtl = (GameMainLevelControl)FindObjectOfType(typeof(GameMainLevelControl));
		}

		gamemainlevelCtl.GetNewSignUpThing ();

		Singleton_GameCurrency.Rec_RewardsName_();
		// The null check covers the same case, when the icons have not been found yet.
		for(int i=0;icon_Got != null && i<icon_Got.Length;i++)
			icon_Got[i].spriteName = Singleton_GameCurrency.RewardsName_[i];
		Singleton_GameCurrency.Rec_SignUpDays_ ();
		Singleton_GameCurrency.SignedDays = 0;
		Singleton_GameCurrency.Rcd_SignedDays();
	}

	public void Button_ReSignUp_ResetAll()
	{
		ResetAllSignUp();
	}

	/// <summary>
	/// Buttons Day1 to Day7 pass indexes 0 to 6; an index past the slot count would throw.
	/// </summary>
	public void ButtonClick_SignUp_Day1()
	{
		SignUp(0);
	}
	public void ButtonClick_SignUp_Day2()
	{
		SignUp(1);
	}
	public void ButtonClick_SignUp_Day3()
	{
		SignUp(2);
	}
	public void ButtonClick_SignUp_Day4()
	{
		SignUp(3);
	}
	public void ButtonClick_SignUp_Day5()
	{
		SignUp(4);
	}
	public void ButtonClick_SignUp_Day6()
	{
		SignUp(5);
	}
	public void ButtonClick_SignUp_Day7()
	{
		SignUp(6);
	}

	private void SignUp(int index)
	{
		// No claim on a day already claimed or while the clock is behind the last claim.
		if((b_todaySigned)||(deltaDays < 0))
			return;

		// Only the next unclaimed slot is accepted; a click on any other slot grants nothing.
		if(Singleton_GameCurrency.SignedDays == index)
		{
			PlaySound_Checked.Play();
			signedChecked[index].SetActive(true);
			signedChecked[index].GetComponentInChildren<TweenScale>().PlayForward();
			
			Singleton_GameCurrency.SignUpDays_[index] = 1;
			Singleton_GameCurrency.Rec_SignUpDays_();
			
			//得到奖励, 检查每天签到获得的奖励是否为技能道具
			if(list_signup.everyDaySignUp[index].Enable_Get_SkillItem)
			{
				// The reward names do not map to item slots in order: JN_003 adds to slot 3 while
				// JN_005 adds to slot 2.
				if(Singleton_GameCurrency.RewardsName_[index] == "JN_001")
				{
					Data_Singleton.itemSkillNumber[0]+= list_signup.everyDaySignUp[index].Get_SignUp;
					Data_Singleton.SaveitemSkillNumber_(0);
				}
				else if(Singleton_GameCurrency.RewardsName_[index] == "JN_002")
				{
					Data_Singleton.itemSkillNumber[1]+= list_signup.everyDaySignUp[index].Get_SignUp;
					Data_Singleton.SaveitemSkillNumber_(1);
				}
				else if(Singleton_GameCurrency.RewardsName_[index] == "JN_003")//换位置
				{
					Data_Singleton.itemSkillNumber[3]+= list_signup.everyDaySignUp[index].Get_SignUp;
					Data_Singleton.SaveitemSkillNumber_(3);
				}
				else if(Singleton_GameCurrency.RewardsName_[index] == "JN_004")//帮助一次
				{
					Data_Singleton.itemSkillNumber[4]+= list_signup.everyDaySignUp[index].Get_SignUp;
					Data_Singleton.SaveitemSkillNumber_(4);
				}
				else if(Singleton_GameCurrency.RewardsName_[index] == "JN_005")//炸弹
				{
					Data_Singleton.itemSkillNumber[2]+= list_signup.everyDaySignUp[index].Get_SignUp;
					Data_Singleton.SaveitemSkillNumber_(2);
				}
				else if(Singleton_GameCurrency.RewardsName_[index] == "JN_007")//额外步数
				{
					Data_Singleton.itemSkillNumber[5]+= list_signup.everyDaySignUp[index].Get_SignUp;
					Data_Singleton.SaveitemSkillNumber_(5);
				}
				else if(Singleton_GameCurrency.RewardsName_[index] == "JN_008")//额外步数
				{
					Data_Singleton.itemSkillNumber[6]+= list_signup.everyDaySignUp[index].Get_SignUp;
					Data_Singleton.SaveitemSkillNumber_(6);
				}
			}
			else
			{
				// Each currency branch adds the day's amount and then calls the matching Rcd_
				// method.
				if(list_signup.everyDaySignUp[index].Currency_SignUp.game_Currency == GameCurrency.gameCurrency.Diamond)
				{
					Singleton_GameCurrency.crrtDiamond += list_signup.everyDaySignUp[index].Get_SignUp;
					Singleton_GameCurrency.Rcd_CrrtDiamond();
				}
				if(list_signup.everyDaySignUp[index].Currency_SignUp.game_Currency == GameCurrency.gameCurrency.Life)
				{
					Singleton_GameCurrency.crrtLife += list_signup.everyDaySignUp[index].Get_SignUp;
					Singleton_GameCurrency.Rcd_CrrtLife();
				}
				if(list_signup.everyDaySignUp[index].Currency_SignUp.game_Currency == GameCurrency.gameCurrency.Coin)
				{
					Singleton_GameCurrency.crrtCoin += list_signup.everyDaySignUp[index].Get_SignUp;
					Singleton_GameCurrency.Rcd_CrrtCoin();
				}
			}
			
			Singleton_GameCurrency.SignedDays++;
			Singleton_GameCurrency.Rcd_SignedDays();
			
			// Written with ToString so CheckWhetherChecked can parse it back; in cheat mode the
			// cheat date replaces it.
			Singleton_GameCurrency.signUp_LatestDayValue = DateTime.Today.ToString();
			if(gamemainlevelCtl.Cheat)
			{
				Singleton_GameCurrency.signUp_LatestDayValue = gamemainlevelCtl.cheatTodayDate;
			}
			Singleton_GameCurrency.Rcd_signUp_LatestDayValue();
			
			// Blocks a second claim during this same opening, before deltaDays is recomputed.
			b_todaySigned = true;
		}

		// Checked after every click that passes the guard, also when the index did not match.
		if(Singleton_GameCurrency.SignedDays >= list_signup.everyDaySignUp.Length)
		{
			AchievementManager.Detect_Achv_40(Singleton_GameCurrency.SignedDays);
		}
	}
}
