// Stands in for the video ads of the iOS native plugin: Show plays the video at once and, on the next
// frame, reports it watched to the callback given (stubs/AdEvents).
using System;

public static class IOSVideoAd
{
	public static int Loaded, Shown;

	public static void Load()
	{
		Loaded++;
	}

	public static void Show(Action onWatched)
	{
		Shown++;
		AdEvents.ReportWatched(onWatched);
	}
}
