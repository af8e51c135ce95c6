using UnityEngine;

// for init
public class IOSNative_Control : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Keeps this object alive across scene loads so the store, leaderboard and ad hooks stay
		// reachable from later scenes.
		DontDestroyOnLoad (this.gameObject);
	}

	// Use this for initialization
	void Start () {
		// Runs once after Awake, so ad loading starts when the object first enters play.
		IOS_LoadAds();
	}

	//IOS_NATIVE

	public void IOS_BuyItem(string tier)
	{
	}

	public void IOS_LoadAllFromGameCenter()
	{

	}

	public void IOS_ShowAchievement()
	{
	}

	public void IOS_ShowLeaderboard()
	{
	}

	public void IOS_SubmitAchievement(float progress, string achvID)
	{
	}


	public void IOS_SubmitLeaderboard(int score, string leaderboardID)
	{
	}

	public void IOS_SendChallenge(string achvID)
	{
	}

	public void IOS_StartAds()
	{
	}



	public void IOS_LoadAds()
	{
		
	}

	public void IOS_ShowAds()
	{

	}


}
