/*
 * Drives the revive menu each time it is shown. OnEnable shows the diamond cost and restarts a
 * countdown. Update then drains a radial sprite and, once it empties, calls UI_StaticTop's decline
 * handler.
 */
using UnityEngine;

/// <summary>
/// manage the revive menu.
/// </summary>

public class UI_ReviveMenu : MonoBehaviour {

	public float countDownTime = 5f;
	public bool ignoreTimeScale = true;
	
	UISprite countDown ;
    UILabel diamondLabel;

	float startTime;
	/// <summary>
	/// Public flag; while true, Update neither drains the sprite nor declines.
	/// </summary>
	public bool ignore = false;

	UI_StaticTop uistatictop;
	void OnEnable () {
	
		countDown = transform.FindChild("CountDown_Background/CountDown").GetComponent<UISprite>();
		int diamonnCount =Singleton_GameCurrency.diamondsForRevive;
        
		if(!GamePlaySingletonData.b_normalLevel)
		{
			// The cost grows with deaths in the same level. Two earlier deaths give 2 × 3 = 6. A
			// maximum of zero disables the cap.
			diamonnCount = 2 * (Level_Singleton._deathsInSameLevel + 1);
			if(diamonnCount >=GamePlaySingletonData.MaxDiamondCost_ReviveInInfinitLvl && GamePlaySingletonData.MaxDiamondCost_ReviveInInfinitLvl !=0)
			{
				diamonnCount = GamePlaySingletonData.MaxDiamondCost_ReviveInInfinitLvl;
			}
		}

        diamondLabel = transform.FindChild("Button_Diamond/Label").GetComponent<UILabel>();
        diamondLabel.text = diamonnCount.ToString();


		ignore = false;
		startTime = ignoreTimeScale?RealTime.time : Time.time;

		if(!uistatictop)
		{
			uistatictop =(UI_StaticTop)FindObjectOfType(typeof(UI_StaticTop));
		}
	}

    void Update () 
	{
		if(ignore) return;

		float timeNow = ignoreTimeScale? RealTime.time : Time.time;
		// The fill drops linearly from 1 to 0 over countDownTime. After 2.5 of 5 seconds it is
		// 0.5.
		countDown.fillAmount = 1- (timeNow-startTime)/countDownTime;
	
		if(countDown.fillAmount <=0) uistatictop._ButtonClick_DontWantRevive();
		
	}
	
}
