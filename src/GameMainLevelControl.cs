/*
 * On start, this component finds the sign-up and exchange-rate lists in the scene and copies their
 * settings into the static Singleton_GameCurrency state. On the very first play, it also seeds the
 * starting coin, diamond and life values. In the free version, it restores life for the seconds
 * elapsed since a stored time and, half a second later, decides whether to open the sign-up
 * window. On that path's first run, it also assigns each day's reward name. Separately, the
 * lucky-draw play count is reset whenever the stored draw day differs from today.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class GameMainLevelControl : MonoBehaviour {
	
	//*****用于測试GameMainLevel的签到
	public bool Cheat;
	public string cheatTodayDate = "2015/07/19 12:00:00 AM";
	
	//用于装载所有关于签到步骤的列表
	private List_SignUp list_signUp;
	//用于装载所有关于汇率的数值列表
    private List_ExchangeRate list_exchangeRate;
	UIPanel_SignUp signUpPanel;
	
	/// <summary>
	/// Caches the scene's list and panel components, which the later steps read from.
	/// </summary>
	void Inz()
	{
		list_signUp  =  (List_SignUp)FindObjectOfType(typeof(List_SignUp));
		list_exchangeRate	= 	(List_ExchangeRate)FindObjectOfType(typeof(List_ExchangeRate));
		signUpPanel			=	(UIPanel_SignUp)FindObjectOfType(typeof(UIPanel_SignUp));
		
		if(Singleton_GameCurrency.SignUpDays_ == null)
		{
			// The array is only allocated when none exists yet, with one slot per daily sign-up
			// entry.
			Singleton_GameCurrency.SignUpDays_ = new int[list_signUp. everyDaySignUp.Length];
		}
	}
	
	void OnGUI()
	{
	}
	
	void Start()
	{
		// Inz must run first because both initializers read list_signUp and list_exchangeRate.
		Inz();
		
		//基本的签到系统初始化。
		InitialSignUpSystem();
		//初始化幸运抽奖系统。
		InitialLuckyDrawSystem();
	}
	
	//基本的签到系统初始化。
	void InitialSignUpSystem()
	{
		//游戏初次打开时，给予初始的金币、鑽石、体力，并重设签到记数。
		if(Singleton_GameCurrency.gameFirstPlay == 0)
		{
			// gameFirstPlay of 0 marks a player who has never started the game, so the list's
			// starting values are assigned and then saved by the Rcd_ calls.
			Singleton_GameCurrency.crrtCoin		=	list_exchangeRate.initialCoin;
			Singleton_GameCurrency.crrtDiamond	=	list_exchangeRate.initialDiamond;
			Singleton_GameCurrency.crrtLife		=	list_exchangeRate.initialLife;
			Singleton_GameCurrency.Rcd_CrrtLife();
			Singleton_GameCurrency.Rcd_CrrtDiamond();
			Singleton_GameCurrency.Rcd_CrrtCoin();
			// A new int array starts all zero, so no day counts as claimed.
			Singleton_GameCurrency.SignUpDays_	=	new int[list_signUp. everyDaySignUp.Length];
		}
		//把体力系统与汇率的设定值，传给Singleton_GameCurrency。
		Singleton_GameCurrency.UseLifeSystem			= list_exchangeRate.UseLifeSystem;
		Singleton_GameCurrency.secondsPerLife    		= list_exchangeRate.SecondsPerLife;
		Singleton_GameCurrency.secondsPerPlay_Cannon	= list_exchangeRate.SecondsPerPlay_Cannon;
		Singleton_GameCurrency.secondsPerPlay_Paukour	= list_exchangeRate.SecondsPerPlay_Paukour;
		Singleton_GameCurrency.maxLife					= list_exchangeRate.MaxLife;
		//鑽石復活
		Singleton_GameCurrency.diamondsForRevive		=	list_exchangeRate.DiamondsForRevive;
		Singleton_GameCurrency.diamondCostOnInfinitLvl	= 	list_exchangeRate.DiamondCostOnInfinitLvl;	//无限等级復活使用鑽石數量
		Singleton_GameCurrency.lifeCostOnNormalLvl		= 	list_exchangeRate.LifeCostOnNormalLvl;		//一般等级需使用体力数量
		Singleton_GameCurrency.lifeCostOnInfinitLvl		= 	list_exchangeRate.LifeCostOnInfinitLvl;		//无限等级需使用体力数量
		Singleton_GameCurrency.liftTier					= 	list_exchangeRate.lifeTier;					//体力规制數量
		// The singleton gets its own array of the same length rather than the list's array object.
		Singleton_GameCurrency.Money_Diamond_Tier		= new MoneyDiamondRate[list_exchangeRate.Money_Diamond_Tier.Length];
		for(int a = 0; a < list_exchangeRate.Money_Diamond_Tier.Length; a ++)
		{	Singleton_GameCurrency.Money_Diamond_Tier[a] = list_exchangeRate.Money_Diamond_Tier[a];	}
		
		//只有在免死亡金牌的免費機種下，我們才會運行游戏中回复体力的功能。
		//因為，Android裝的免死亡金牌機種，會將體力數量=2147483647(int的上限)，導致這個系統無法正確評估體力。
		if(GamePlaySingletonData.b_FreeVersion == true)
		{
			//打開遊戲起0.5秒，檢查是否開啟簽到窗口
			StartCoroutine("waitToShowSignUp");
			
			//Singleton_GameCurrency.systemTime_DeadTimeValue為上次記錄的遊戲機器時間，
			//在此處和目前的遊戲機器時間，做時間差的計算
			DateTime now = DateTime.Now;
			DateTime deadTime = DateTime.Parse( Singleton_GameCurrency.systemTime_DeadTimeValue );
			if(Cheat == true)
			{	now = DateTime.Parse(cheatTodayDate);		}
			//將以上兩個遊戲機器時間做秒數差的計算
			int secondsAway = ( int ) now.Subtract ( deadTime ).TotalSeconds;
			//計算該時間差，可以回復多少的体力。
			int newlife = Mathf.Max(0, secondsAway / Singleton_GameCurrency.secondsPerLife);
			//只有在玩家體力不到達可回復体力上限數量的狀況下，才會計算體力的回复。
			if(Singleton_GameCurrency.crrtLife >= Singleton_GameCurrency.maxLife) return;
			// Example: life 4, maxLife 5 and 3 recovered gives 7, which the next check clamps to
			// 5.
			Singleton_GameCurrency.crrtLife += newlife;
			//體力回復上限
			if(Singleton_GameCurrency.crrtLife > Singleton_GameCurrency.maxLife)
					Singleton_GameCurrency.crrtLife = Singleton_GameCurrency.maxLife;
		}
	}
	
	//初始化幸運抽奖系统。
	void InitialLuckyDrawSystem()
	{
		// lastPlayDay is compared with a date-only value, so a stored string with a time of day never
		// equals today and resets the count on every start.
		DateTime lastPlayDay = DateTime.Parse(Singleton_GameCurrency.systemTime_PlayLuckyDraw);
		DateTime today = DateTime.Today;
		if(Cheat == true)
		{	today = DateTime.Parse(cheatTodayDate);		}
		
		UI_MainLevel UImainlevel	=	(UI_MainLevel)FindObjectOfType(typeof(UI_MainLevel));
		
		//如果上次玩幸运抽奖的时间不是今天，就将可玩次数初始化，用以总是让第一次玩幸运抽奖的次数必免费
		if(lastPlayDay != today)
		{
			// Zeroing the count and saving today's date string means the reset happens at most
			// once per day.
			Singleton_GameCurrency.playTimes_LuckyDraw = 0;
			Singleton_GameCurrency.Rcd_playTimes_LuckyDraw();
			Singleton_GameCurrency.systemTime_PlayLuckyDraw = today.ToString();
			Singleton_GameCurrency.Rcd_systemTime_PlayLuckyDraw();
		}
	}
	
	//打開遊戲起0.5秒，檢查是否開啟簽到窗口
	IEnumerator waitToShowSignUp()
	{
		// The window check runs once after this delay.
		yield return new WaitForSeconds(0.5f);
		WhetherOpenSignUpWindow();
	}
	//用于检查是否开启签到窗口。
	void WhetherOpenSignUpWindow()
	{
		// While the help panel is showing, the window is not opened on this start.
		if(Singleton_Achievement.b_showingHelpPanel == true)		return;
		DateTime today	= DateTime.Today;
		DateTime lastSignUpDay;
		if(Cheat == true)
		{	today	= DateTime.Parse(cheatTodayDate);		}
		
		UI_MainLevel UImainlevel	=	(UI_MainLevel)FindObjectOfType(typeof(UI_MainLevel));
		
		//1.gameFirstPlay=1时，若上次签到日期为空或为预设值，或已过了一天以上，则开启签到窗口
		//2.游戏初次打开时，gameFirstPlay=0，重设签到资料，把gameFirstPlay改为1，并开启签到窗口
		if(Singleton_GameCurrency.gameFirstPlay == 1)
		{
			//(主要用于初次进入游戏的处理)
			if(Singleton_GameCurrency.signUp_LatestDayValue == string.Empty 
				|| Singleton_GameCurrency.signUp_LatestDayValue == null
				|| Singleton_GameCurrency.signUp_LatestDayValue == "2015/07/01 12:00:00 AM")
			{
				// This stores the real DateTime.Today even when Cheat is on, and opens the window
				// without a day check.
				Singleton_GameCurrency.signUp_LatestDayValue	=	DateTime.Today.ToString();
				UImainlevel.ButtonClick_OpenSignUp();
			}
			else
			{
				lastSignUpDay = DateTime.Parse(Singleton_GameCurrency.signUp_LatestDayValue);
				// Days is whole days, truncated toward zero, so any today that is one or more calendar
				// days after lastSignUpDay gives a positive value, and a clock moved back gives zero or less.
				int daysSinceSignUp	=	today.Subtract(lastSignUpDay).Days;
				if(daysSinceSignUp > 0)
				{
					UImainlevel.ButtonClick_OpenSignUp();
				}
			}
			
		}
		else if(Singleton_GameCurrency.gameFirstPlay == 0)
		{
			//由于日历的长度可能会被加大，因此，签到次数的清空，要重新给到该阵列。
			Singleton_GameCurrency.SignUpDays_	=	new int[list_signUp. everyDaySignUp.Length];
			//首次启动游戏时，要存入第一次启动游戏的时候，并记录下来
			Singleton_GameCurrency.signUp_1stDayValue_ReleaseVersion = DateTime.Today.ToString();
			// Setting and saving gameFirstPlay as 1 routes every later start through the branch
			// above.
			Singleton_GameCurrency.gameFirstPlay = 1;
			Singleton_GameCurrency.Rcd_gameFirstPlay();
			
			GetNewSignUpThing();
			
			// The panel is looked up again because the reference cached in Inz may be missing, and
			// the reset runs only if a panel is found.
			if(FindObjectOfType(typeof(UIPanel_SignUp)))
			{
				signUpPanel	=	(UIPanel_SignUp)FindObjectOfType(typeof(UIPanel_SignUp));
			}
			if(signUpPanel)
			{
				signUpPanel.Button_ReSignUp_ResetAll();
			}
			
			UImainlevel.ButtonClick_OpenSignUp();
		}
	}
	
	//得到进入游戏后的新签到奖励。
	public void GetNewSignUpThing()
	{
		//进行新的技能包挑选动作
		List_ItemSkills list_itemSkill	=	(List_ItemSkills)FindObjectOfType(typeof(List_ItemSkills));
		
		for(int a = 0; a < Singleton_GameCurrency.SignUpDays_.Length; a ++)
		{
			//设定签到系统：未获得（不是预设阵列）。
			Singleton_GameCurrency.SignUpDays_[a]	=	0;
			//记录技能包的签到结果给与系统。
			if(list_signUp.everyDaySignUp[a].Enable_Get_SkillItem == true)
			{
				// The int overload of Random.Range excludes the upper bound, so each entry in
				// Pick_SkillItem is equally likely.
				int pick = UnityEngine.Random.Range(0, list_signUp.everyDaySignUp[a].Pick_SkillItem.Length);
				// The chosen skill's enum name is turned into an index into ItemSkills, and the
				// name of that prefab's icon becomes the reward name.
				int	itemIndex	=	list_itemSkill.SwitchEnumNameToIndex
				(list_signUp.everyDaySignUp[a].Pick_SkillItem[pick].skillenumname);
				Singleton_GameCurrency.RewardsName_[a]	=
				list_itemSkill. ItemSkills[itemIndex]. GetComponent<ItemSkillBase>().ItemSkill_BasicAttribute.Icon.name;
			}
			//记录货币的签到结果给与系统。
			else if(list_signUp.everyDaySignUp[a].Currency_SignUp.game_Currency == GameCurrency.gameCurrency.Life)
			{
				Singleton_GameCurrency.RewardsName_[a] = "ZH_082";
			}
			else if(list_signUp.everyDaySignUp[a].Currency_SignUp.game_Currency == GameCurrency.gameCurrency.Diamond)
			{
				Singleton_GameCurrency.RewardsName_[a] = "XJ_11";
			}
			else if((int)list_signUp.everyDaySignUp[a].Currency_SignUp.game_Currency == (int)GameCurrency.gameCurrency.Money)
			{
				Singleton_GameCurrency.RewardsName_[a] = "XJ_10";
			}
		}
		//将更新的签到结果登入系统
		Singleton_GameCurrency.Rec_RewardsName_();
	}
}
