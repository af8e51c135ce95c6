// Stands in for the event object through which the ad SDKs (stubs/GoogleMobileAds, Chartboost, Vungle,
// IOSNative) answer: a video played now is reported watched to its callback on the next frame.
using System;
using UnityEngine;

public class AdEvents : MonoBehaviour
{
	static AdEvents events;
	Action watched;

	public static void ReportWatched(Action onWatched)
	{
		if (!events)
		{
			events = new GameObject("AdEvents").AddComponent<AdEvents>();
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
