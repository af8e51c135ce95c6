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

	public void ShowRewardedVideo(bool forRevive)
	{
		if (forRevive)
		{
			Chartboost.ShowRewardedVideo(VideoAdReward.Revive);
		}
		else
		{
			Chartboost.ShowRewardedVideo(VideoAdReward.GiveLives);
		}
	}
}
