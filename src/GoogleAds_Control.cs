using UnityEngine;

/// <summary>
/// Google rewarded video: StartAds plays one for lives (UIPanel_NotEnoughLife), ShowAds one for a
/// revive (UI_StaticTop). A watched video gives what it was played for.
/// </summary>
public class GoogleAds_Control : MonoBehaviour {

	public void StartAds()
	{
		GoogleMobileAds.ShowRewardedVideo(VideoAdReward.GiveLives);
	}

	public void ShowAds()
	{
		GoogleMobileAds.ShowRewardedVideo(VideoAdReward.Revive);
	}
}
