// Stands in for the Chartboost ads SDK: an interstitial plays at once and is counted; a rewarded video
// plays at once and, on the next frame (the SDK answers through its own event object), is reported
// watched to the callback given.
using System;
using UnityEngine;

public class Chartboost : MonoBehaviour
{
	public static int InterstitialsShown, RewardedVideosShown;
	static Chartboost events;
	Action watched;

	public static void ShowInterstitial()
	{
		InterstitialsShown++;
	}

	public static void ShowRewardedVideo(Action onWatched)
	{
		RewardedVideosShown++;
		if (!events)
		{
			events = new GameObject("Chartboost").AddComponent<Chartboost>();
			DontDestroyOnLoad(events.gameObject);
		}
		events.watched = onWatched;
	}

	void Update()
	{
		Action report = watched;
		watched = null;
		if (report != null)
			report();
	}
}
