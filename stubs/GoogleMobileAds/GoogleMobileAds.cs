// Stands in for the Google Mobile Ads SDK's rewarded video: ShowRewardedVideo plays the video at once
// and, on the next frame (the SDK answers through its own event object), reports it watched to the
// callback given.
using System;
using UnityEngine;

public class GoogleMobileAds : MonoBehaviour
{
	public static int Shown;
	static GoogleMobileAds events;
	Action watched;

	public static void ShowRewardedVideo(Action onWatched)
	{
		Shown++;
		if (!events)
		{
			events = new GameObject("GoogleMobileAds").AddComponent<GoogleMobileAds>();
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
