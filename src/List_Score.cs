/*
 * Start copies the inspector-set score values into the static fields of Level_Singleton, so code
 * that reads those fields afterwards sees these values.
 */
using UnityEngine;

public class List_Score : MonoBehaviour {
	
	public int score_Per_DumbChick = 30;
	public int score_Per_Coin = 20;
	public int score_Per_Second = 1;
	
	public string _______EarnScoreOnceTime_____="__________Check whether earn, Get score Once Time ____________";
	
	/// <summary>
	/// The one-time bonuses below are copied the same way as the per-event scores above.
	/// </summary>
	public int score_Not_Seen_By_Animal = 100;//no animal saw U
	public int score_Save_All_DumbChick = 50;//rescue all animal
	public int score_Got_All_Coin = 50;//got all coin

	void Start () {
		Level_Singleton.score_Per_DumbChick = score_Per_DumbChick;
		Level_Singleton.score_Per_Coin = score_Per_Coin;
		Level_Singleton.score_Per_Second = score_Per_Second;
		Level_Singleton.score_Not_Seen_By_Animal = score_Not_Seen_By_Animal;
		Level_Singleton.score_Save_All_DumbChick = score_Save_All_DumbChick;
		Level_Singleton.score_Got_All_Coin = score_Got_All_Coin;
	}
}
