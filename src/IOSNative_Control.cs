using UnityEngine;

// for init
public class IOSNative_Control : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Keeps this object alive across scene loads so the store, leaderboard and ad hooks stay
		// reachable from later scenes.
		DontDestroyOnLoad (this.gameObject);
	}

	// Use this for initialization
	void Start () {
		// Runs once after Awake, so ad loading starts when the object first enters play.
		IOS_LoadAds();
	}

	//IOS_NATIVE

	public void IOS_BuyItem(string tier)
	{
		IOSStore.BuyProduct(tier, IOS_PurchaseResult);
	}

	public void IOS_LoadAllFromGameCenter()
	{
		Social.localUser.Authenticate(null);
	}

	public void IOS_ShowAchievement()
	{
		// Game Center shows the achievements to a logged-in player only.
		if (!Social.localUser.authenticated)
		{
			IOS_LoadAllFromGameCenter();
		}
		Social.ShowAchievementsUI();
	}

	public void IOS_ShowLeaderboard()
	{
	}

	public void IOS_SubmitAchievement(float progress, string achvID)
	{
		Social.ReportProgress(achvID, progress, null);
	}


	public void IOS_SubmitLeaderboard(int score, string leaderboardID)
	{
	}

	public void IOS_SendChallenge(string achvID)
	{
	}

	public void IOS_StartAds()
	{
		IOSVideoAd.Show(VideoAdReward.GiveLives);
	}



	public void IOS_LoadAds()
	{
		IOSVideoAd.Load();
	}

	public void IOS_ShowAds()
	{
		IOSVideoAd.Show(VideoAdReward.Revive);
	}

	/// <summary>
	/// The store's answer for item "1".."6" (tier + 1): paid credits the tier's diamonds, saves them
	/// and reports the purchase to analytics; unpaid credits nothing and shows the shop's warning.
	/// </summary>
	void IOS_PurchaseResult(string tier, bool paid)
	{
		if (!paid)
		{
			UIPanel_Shop shop = (UIPanel_Shop)FindObjectOfType(typeof(UIPanel_Shop));
			if (shop)
			{
				shop.openPanel_Warning("Purchase Failed");
			}
			return;
		}

		MoneyDiamondRate rate = Singleton_GameCurrency.Money_Diamond_Tier[int.Parse(tier) - 1];
		Singleton_GameCurrency.crrtDiamond += rate.DiamondGet;
		Singleton_GameCurrency.Rcd_CrrtDiamond();

		GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
		if (gm)
		{
			gm.GoogleAnalyticsTracking_PurchasedDiamond(Mathf.RoundToInt(rate.MoneyCost_ENG * 100f), GamePlaySingletonData.selectedEnglishCountry.EnglishCountryList.ToString(), "USD");
		}
	}


}
