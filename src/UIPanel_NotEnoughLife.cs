/*
 * Sells extra lives for diamonds or through a rewarded video. Each enable fills one cost label and
 * one reward label per tier of Singleton_GameCurrency.liftTier. The two buy buttons spend tiers 0
 * and 1, record the new totals and close the panel, or open the shop when diamonds fall short.
 * Starting an ad covers the screen with blackPanel, which a seven-second timeout replaces with
 * loadFailedPanel unless CloseBlackPanel is called first.
 */
using UnityEngine;
using System.Collections;

public class UIPanel_NotEnoughLife : MonoBehaviour 
{
	public UIPanel_Shop shop;

	private UILabel[] label_diamondCost;
	private UILabel[] label_lifeGet;

	public GameObject blackPanel;
	public GameObject loadFailedPanel;

	/// <summary>
	/// Set by Inz so the arrays are built and both overlays hidden once, not on every enable.
	/// </summary>
	private bool initials;

	private void Inz()
	{
		label_diamondCost=new UILabel[Singleton_GameCurrency.liftTier.Length];
		label_lifeGet=new UILabel[Singleton_GameCurrency.liftTier.Length];

		initials=true;

		if(blackPanel)
		{
			blackPanel.SetActive(false);
		}

		if(loadFailedPanel)
		{
			loadFailedPanel.SetActive(false);
		}
	}


	void OnEnable()
	{
		if(!initials)
		{
			Inz();
		}

		for(int i=0;i<Singleton_GameCurrency.liftTier.Length;i++)
		{
			// Buttons are numbered from 1 while tiers count from 0, so tier 0 reads
			// Button_BuyLife1/Label_Cost; the panel needs one such button per tier.
			label_diamondCost[i]=transform.FindChild("Button_BuyLife"+(i+1).ToString()+"/Label_Cost").GetComponent<UILabel>();

			label_lifeGet[i]=transform.FindChild("Button_BuyLife"+(i+1).ToString()+"/Background/Icon/Label_Cost").GetComponent<UILabel>();

			label_diamondCost[i].text=Singleton_GameCurrency.liftTier[i].diamondCost.ToString();
			label_lifeGet[i].text=Singleton_GameCurrency.liftTier[i].lifeGet.ToString();

		}
	}



	public void ButtonClick_CostDiamond()
	{
		// Example: with 10 diamonds and a tier-0 cost of 6, the balance drops to 4, goes to
		// Rcd_CrrtDiamond, and the tier's lifeGet is granted; a balance equal to the cost also
		// succeeds.
		if(Singleton_GameCurrency.crrtDiamond>=Singleton_GameCurrency.liftTier[0].diamondCost)
		{
			Singleton_GameCurrency.crrtDiamond-=Singleton_GameCurrency.liftTier[0].diamondCost;
			
			Singleton_GameCurrency.Rcd_CrrtDiamond();

			SuccessAddLife(Singleton_GameCurrency.liftTier[0].lifeGet);
		}
		else
		{
			print("Not enough diamond");

			// Under a UI_StaticTop the shop opens through it; otherwise the shop field is
			// activated directly, so it must be assigned for that case.
			if(GetComponentInParent<UI_StaticTop>())
			{
				GetComponentInParent<UI_StaticTop>().ButtonClick_OpenShop();
			}
			else
			{
				shop.gameObject.SetActive(true);
			}
		}
	}



	public void ButtonClick_CostDiamond2()
	{
		if(Singleton_GameCurrency.crrtDiamond>=Singleton_GameCurrency.liftTier[1].diamondCost)
		{
			Singleton_GameCurrency.crrtDiamond-=Singleton_GameCurrency.liftTier[1].diamondCost;
			
			Singleton_GameCurrency.Rcd_CrrtDiamond();
			
			SuccessAddLife(Singleton_GameCurrency.liftTier[1].lifeGet);
		}
		else
		{
			print("Not enough diamond");

			if(GetComponentInParent<UI_StaticTop>())
			{
				GetComponentInParent<UI_StaticTop>().ButtonClick_OpenShop();
			}
			else
			{
				shop.gameObject.SetActive(true);
			}
		}
	}



	void SuccessAddLife(int delta)
	{
		// Adds the lives, records the new total, then hides this panel.
		Singleton_GameCurrency.crrtLife+=delta;

		Singleton_GameCurrency.Rcd_CrrtLife();

		ButtonClick_Close();
	}


	void Failed()
	{}


	public void CloseLoadFailedPanel()
	{
		if(loadFailedPanel&&loadFailedPanel.activeSelf)
		{
			loadFailedPanel.SetActive(false);
		}
	}


	void ShowBlackPanel()
	{
		if(blackPanel)
		{
			blackPanel.SetActive(true);

			StartCoroutine("waitToClose");
		}
	}


	IEnumerator waitToClose()
	{
		// CloseBlackPanel stops this coroutine, so the failure notice appears only if the cover is
		// still active when the seven seconds run out.
		yield return new WaitForSeconds(7f);

		if(blackPanel.activeSelf)
		{
			CloseBlackPanel();

			if(loadFailedPanel)
			{
				loadFailedPanel.SetActive(true);
			}
		}

		StartCoroutine("AutoCloseFailedPanel");
	}


	IEnumerator AutoCloseFailedPanel()
	{
		// One second after this starts, the failure notice is hidden if it is still up.
		yield return new WaitForSeconds(1f);

		if(loadFailedPanel&&loadFailedPanel.activeSelf)
		{
			loadFailedPanel.SetActive(false);
		}
	}


	public void ButtonClick_WatchAD()
	{
		print("Watch AD");

		// Ad networks are tried in a fixed order. Google Ads is always chosen when present; the
		// others are skipped if they were the last network used, so repeated taps rotate between
		// them, unless that network is the only one.
		if(FindObjectOfType(typeof(GoogleAds_Control)))
		{
            // Index 0 marks Google Ads; the other branches record 2, 3 or 4 so the next tap skips
            // the network just used.
            Data_Singleton.AdVideoIndex = 0;
            GoogleAds_Control googleAds=(GoogleAds_Control)FindObjectOfType(typeof(GoogleAds_Control));

			googleAds.StartAds();

			ShowBlackPanel();
		}

		else if(FindObjectOfType(typeof(IOSNative_Control)) && Data_Singleton.AdVideoIndex!=2)
		{
            Data_Singleton.AdVideoIndex = 2;

            IOSNative_Control iOS=(IOSNative_Control)FindObjectOfType(typeof(IOSNative_Control));

			iOS.IOS_StartAds();
			
			ShowBlackPanel();
		}

		else if(FindObjectOfType(typeof(Vungle_Control)) && Data_Singleton.AdVideoIndex!=3)
		{
            Data_Singleton.AdVideoIndex = 3;

            Vungle_Control vungle=(Vungle_Control)FindObjectOfType(typeof(Vungle_Control));
			
			vungle.PlayAds(false);
			
			ShowBlackPanel();
		}

        else if (FindObjectOfType(typeof(Chartboost_Control)) && Data_Singleton.AdVideoIndex != 4)
        {
            Data_Singleton.AdVideoIndex = 4;

            Chartboost_Control chartboost = (Chartboost_Control)FindObjectOfType(typeof(Chartboost_Control));

            chartboost.ShowRewardedVideo(false);

            ShowBlackPanel();
        }

        else if (Data_Singleton.AdVideoIndex != -1)
        {
            // No branch matched, so the last-used marker is cleared and the method runs once more;
            // that call cannot reach this branch again, and the return keeps the tap from being
            // tracked twice.
            Data_Singleton.AdVideoIndex = -1;
            ButtonClick_WatchAD();
            return;
        }


		// The tap is reported to GameManager whenever one exists, whether or not an ad started.
		if(FindObjectOfType(typeof(GameManager)))
		{
			GameManager gm=(GameManager)FindObjectOfType(typeof(GameManager));

			gm.GoogleAnalyticsTracking_PressWatchAds();
		}
	}


	public void CloseBlackPanel()
	{
		blackPanel.SetActive(false);

		StopCoroutine("waitToClose");
	}


	public void ButtonClick_AskFriend()
	{
		print("ask friend");
	}



	public void ButtonClick_Close()
	{		
		gameObject.SetActive(false);
	}


}
