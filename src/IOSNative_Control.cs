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
	/// The store's answer for item "1".."6" (tier + 1); the price reported is the tier's USD price.
	/// </summary>
	void IOS_PurchaseResult(string tier, bool paid)
	{
		int t = int.Parse(tier) - 1;
		MoneyDiamondRate.StoreAnswered(t, paid, Mathf.RoundToInt(Singleton_GameCurrency.Money_Diamond_Tier[t].MoneyCost_ENG * 100f));
	}


}
