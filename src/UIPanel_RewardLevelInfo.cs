/*
 * Shows, on the free version, whether the selected reward level is on cooldown: each frame it
 * either displays the remaining time and the diamond price to start anyway, or shows the plain
 * Play button with a zeroed clock.
 */
using UnityEngine;

public class UIPanel_RewardLevelInfo : MonoBehaviour 
{

	private UILabel label_CountDown;
	private GameObject StartToPlay;
	private UILabel lable_StartRewardLvl;

	private bool initials;

	void OnEnable()
	{
		// Nothing here sets initials, so the child lookups repeat on every enable.
		if(!initials)
		{
			Inz();
		}
	}

	private void Inz()
	{
		// Lookups happen only on the free version; Update returns before touching these fields
		// otherwise.
		if(GamePlaySingletonData.b_FreeVersion)
		{
			label_CountDown=transform.FindChild("Panel/Panel/Panel_Button/Button_Play_ForRelease/Animation/Background_Time/Label_CountDown").GetComponent<UILabel>();

			StartToPlay=transform.FindChild("Panel/Panel/Panel_Button/Button_Play_ForRelease/Animation/Play").gameObject;

			lable_StartRewardLvl=transform.FindChild("Panel/Panel/Panel_Button/Button_Play_ForRelease/Animation/Play_Rwd").GetComponent<UILabel>();
		}
	}


	void Update()
	{
		if(!GamePlaySingletonData.b_FreeVersion)
		{
			return;
		}

		// Mode 5 reads the cannon timer and mode 4 the running timer; any other mode leaves the UI
		// as it is.
		if(Data_Singleton.selectedCurrentLevelMode==5)
		{
			// Example: with 3600 seconds per play and 1200 left, the countdown and price show; at
			// 0, below 0 or exactly 3600 the Play button shows instead.
			if(Singleton_GameCurrency.leftTime_PlayCannonLvl<Singleton_GameCurrency.secondsPerPlay_Cannon
			   &&Singleton_GameCurrency.leftTime_PlayCannonLvl>0)
			{
				label_CountDown.text=ConvertCenter.Convert_Second_To_String(Singleton_GameCurrency.leftTime_PlayCannonLvl);

				StartToPlay.SetActive(false);

				lable_StartRewardLvl.gameObject.SetActive(true);

				lable_StartRewardLvl.text=Singleton_GameCurrency.diamondCostOnInfinitLvl.ToString();
			}
			else
			{
				label_CountDown.text="00:00:00";

				StartToPlay.SetActive(true);

				lable_StartRewardLvl.gameObject.SetActive(false);
			}

		}

		else if(Data_Singleton.selectedCurrentLevelMode==4)
		{
			if(Singleton_GameCurrency.leftTime_PlayPaukourLvl<Singleton_GameCurrency.secondsPerPlay_Paukour
			   &&Singleton_GameCurrency.leftTime_PlayPaukourLvl>0)
			{
				label_CountDown.text=ConvertCenter.Convert_Second_To_String(Singleton_GameCurrency.leftTime_PlayPaukourLvl);
	
			
				StartToPlay.SetActive(false);

				lable_StartRewardLvl.gameObject.SetActive(true);

				lable_StartRewardLvl.text=Singleton_GameCurrency.diamondCostOnInfinitLvl.ToString();
			}
			else
			{
				label_CountDown.text="00:00:00";
			
				StartToPlay.SetActive(true);

				lable_StartRewardLvl.gameObject.SetActive(false);
			}
		}
	}

	

	

}
