// Stands in for the video ads of the iOS native plugin: Show plays the video at once and, on the next
// frame (the plugin answers through its own event object), reports it watched to the callback given.
using System;
using UnityEngine;

public class IOSVideoAd : MonoBehaviour
{
	public static int Loaded, Shown;
	static IOSVideoAd events;
	Action watched;

	public static void Load()
	{
		Loaded++;
	}

	public static void Show(Action onWatched)
	{
		Shown++;
		if (!events)
		{
			events = new GameObject("IOSVideoAd").AddComponent<IOSVideoAd>();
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
