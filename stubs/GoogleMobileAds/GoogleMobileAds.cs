// Stands in for the Google Mobile Ads SDK's rewarded video: ShowRewardedVideo plays the video at once
// and, on the next frame, reports it watched to the callback given (stubs/AdEvents).
using System;

public static class GoogleMobileAds
{
	public static int Shown;

	public static void ShowRewardedVideo(Action onWatched)
	{
		Shown++;
		AdEvents.ReportWatched(onWatched);
	}
}
