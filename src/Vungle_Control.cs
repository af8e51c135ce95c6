using UnityEngine;

/// <summary>
/// Vungle rewarded video: PlayAds(false) plays one for lives (UIPanel_NotEnoughLife), PlayAds(true) one
/// for a revive (UI_StaticTop). A watched video gives what it was played for.
/// </summary>
public class Vungle_Control : MonoBehaviour {

	public void PlayAds(bool flag)
	{
		if (flag)
		{
			Vungle.PlayAd(Revive);
		}
		else
		{
			Vungle.PlayAd(GiveLives);
		}
	}

	/// <summary>
	/// Gives the lives one normal level costs, saves them and closes the panel waiting for the video.
	/// </summary>
	void GiveLives()
	{
		GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
		if (gm)
		{
			gm.GoogleAnalyticsTracking_WatchedAds();
		}
		Singleton_GameCurrency.crrtLife += Singleton_GameCurrency.lifeCostOnNormalLvl;
		Singleton_GameCurrency.Rcd_CrrtLife();
		UIPanel_NotEnoughLife panel = (UIPanel_NotEnoughLife)FindObjectOfType(typeof(UIPanel_NotEnoughLife));
		if (panel)
		{
			panel.CloseBlackPanel();
			panel.ButtonClick_Close();
		}
	}

	/// <summary>
	/// Continues the level from the revive menu, as a revive paid with diamonds does.
	/// </summary>
	void Revive()
	{
		GameManager gm = (GameManager)FindObjectOfType(typeof(GameManager));
		if (gm)
		{
			gm.GoogleAnalyticsTracking_WatchedAds();
			gm.GoogleAnalyticsTracking_ReviveInLvl();
		}
		UI_StaticTop statictop = (UI_StaticTop)FindObjectOfType(typeof(UI_StaticTop));
		if (statictop)
		{
			statictop._Revived_ParparingContinueGame();
		}
	}
}
