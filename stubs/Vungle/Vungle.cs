// Stands in for the Vungle ads SDK: PlayAd plays the video at once and, on the next frame (the SDK
// answers through its own event object), reports it watched to the callback given.
using System;
using UnityEngine;

public class Vungle : MonoBehaviour
{
	public static int Played;
	static Vungle events;
	Action watched;

	public static void PlayAd(Action onWatched)
	{
		Played++;
		if (!events)
		{
			events = new GameObject("Vungle").AddComponent<Vungle>();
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
