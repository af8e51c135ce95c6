using UnityEngine;

/// <summary>
/// Chartboost ads: the interstitial of the fail panel (UI_Center_FailedPanel), and the rewarded video,
/// ShowRewardedVideo(false) for lives (UIPanel_NotEnoughLife), ShowRewardedVideo(true) for a revive
/// (UI_StaticTop). A watched video gives what it was played for.
/// </summary>
public class Chartboost_Control : MonoBehaviour {

	public void ShowInterstitial()
	{
		Chartboost.ShowInterstitial();
	}

	public void ShowRewardedVideo(bool flag)
	{
		if (flag)
		{
			Chartboost.ShowRewardedVideo(Revive);
		}
		else
		{
			Chartboost.ShowRewardedVideo(GiveLives);
		}
	}

	/// <summary>
	/// Gives the lives one normal level costs, saves them and closes the panel waiting for the video.
	/// </summary>
	void GiveLives()
	{
		GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
		if (gm)
		{
			gm.GoogleAnalyticsTracking_WatchedAds();
		}
		Singleton_GameCurrency.crrtLife += Singleton_GameCurrency.lifeCostOnNormalLvl;
		Singleton_GameCurrency.Rcd_CrrtLife();
		UIPanel_NotEnoughLife panel = (UIPanel_NotEnoughLife)FindObjectOfType(typeof(UIPanel_NotEnoughLife));
		if (panel)
		{
			panel.CloseBlackPanel();
			panel.ButtonClick_Close();
		}
	}

	/// <summary>
	/// Continues the level from the revive menu, as a revive paid with diamonds does.
	/// </summary>
	void Revive()
	{
		GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
		if (gm)
		{
			gm.GoogleAnalyticsTracking_WatchedAds();
			gm.GoogleAnalyticsTracking_ReviveInLvl();
		}
		UI_StaticTop statictop = (UI_StaticTop)FindObjectOfType(typeof(UI_StaticTop));
		if (statictop)
		{
			statictop._Revived_ParparingContinueGame();
		}
	}
}
