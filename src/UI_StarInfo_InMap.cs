/*
 * Shows the star total for one difficulty mode, read from Data_Singleton.
 */
using UnityEngine;

/// <summary>
/// Star info in map scene.
/// </summary>

public class UI_StarInfo_InMap : MonoBehaviour {

	/// <summary>
	/// 0, 1 and 2 select Easy, Hard and Hell. Any other value leaves starNum unchanged.
	/// </summary>
	public int LevelMode;
	int starNum;
    UILabel starNumLabel;
	
	void OnEnable () {
	
		starNumLabel = transform.FindChild("Label").GetComponent<UILabel>();
        
		
		if(LevelMode ==0) starNum = Data_Singleton.StarNum_Easy;
		else if (LevelMode ==1) starNum = Data_Singleton.StarNum_Hard;
		else if (LevelMode ==2) starNum = Data_Singleton.StarNum_Hell;
		
	}
	void Update () {

		// The count is re-read every frame, so the label follows changes made elsewhere.
		if(LevelMode ==0) starNum = Data_Singleton.StarNum_Easy;
		else if (LevelMode ==1) starNum = Data_Singleton.StarNum_Hard;
		else if (LevelMode ==2) starNum = Data_Singleton.StarNum_Hell;

		starNumLabel.text = starNum.ToString();
	}
	
	
}
