using UnityEngine;

/// <summary>
/// Vungle rewarded video: PlayAds(false) plays one for lives (UIPanel_NotEnoughLife), PlayAds(true) one
/// for a revive (UI_StaticTop). A watched video gives what it was played for.
/// </summary>
public class Vungle_Control : MonoBehaviour {

	public void PlayAds(bool forRevive)
	{
		if (forRevive)
		{
			Vungle.PlayAd(VideoAdReward.Revive);
		}
		else
		{
			Vungle.PlayAd(VideoAdReward.GiveLives);
		}
	}
}
