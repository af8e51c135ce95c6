// Stands in for the Chartboost ads SDK: an interstitial plays at once and is counted; a rewarded video
// plays at once and, on the next frame, is reported watched to the callback given (stubs/AdEvents).
using System;

public static class Chartboost
{
	public static int InterstitialsShown, RewardedVideosShown;

	public static void ShowInterstitial()
	{
		InterstitialsShown++;
	}

	public static void ShowRewardedVideo(Action onWatched)
	{
		RewardedVideosShown++;
		AdEvents.ReportWatched(onWatched);
	}
}
