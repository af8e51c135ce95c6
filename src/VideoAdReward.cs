using UnityEngine;

/// <summary>
/// What a watched rewarded video gives, whichever ad wrapper played it (GoogleAds_Control,
/// IOSNative_Control, Vungle_Control, Chartboost_Control).
/// </summary>
public static class VideoAdReward
{
	/// <summary>
	/// A video watched for lives gives the lives one normal level costs, saves them and closes the
	/// panel waiting for the video (UIPanel_NotEnoughLife).
	/// </summary>
	public static void GiveLives()
	{
		GameManager gm = (GameManager)Object.FindObjectOfType(typeof(GameManager));
		if (gm)
		{
			gm.GoogleAnalyticsTracking_WatchedAds();
		}
		Singleton_GameCurrency.crrtLife += Singleton_GameCurrency.lifeCostOnNormalLvl;
		Singleton_GameCurrency.Rcd_CrrtLife();
		UIPanel_NotEnoughLife panel = (UIPanel_NotEnoughLife)Object.FindObjectOfType(typeof(UIPanel_NotEnoughLife));
		if (panel)
		{
			panel.CloseBlackPanel();
			panel.ButtonClick_Close();
		}
	}

	/// <summary>
	/// A video watched for a revive continues the level, as a revive paid with diamonds does
	/// (UI_StaticTop).
	/// </summary>
	public static void Revive()
	{
		GameManager gm = (GameManager)Object.FindObjectOfType(typeof(GameManager));
		if (gm)
		{
			gm.GoogleAnalyticsTracking_WatchedAds();
			gm.GoogleAnalyticsTracking_ReviveInLvl();
		}
		UI_StaticTop statictop = (UI_StaticTop)Object.FindObjectOfType(typeof(UI_StaticTop));
		if (statictop)
		{
			statictop._Revived_ParparingContinueGame();
		}
	}
}
