// Stands in for the Vungle ads SDK: PlayAd plays the video at once and, on the next frame, reports it
// watched to the callback given (stubs/AdEvents).
using System;

public static class Vungle
{
	public static int Played;

	public static void PlayAd(Action onWatched)
	{
		Played++;
		AdEvents.ReportWatched(onWatched);
	}
}
