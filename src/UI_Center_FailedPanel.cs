/*
 * Sets up the failed-level panel when it starts: it shows an interstitial ad if one is due,
 * matches Chinese or English labels to the selected language, shows the exit and restart buttons,
 * and starts a delayed coroutine. The button handlers restore time scale and load the main menu,
 * one also flagging the item purchase menu.
 */
using UnityEngine;
using System.Collections;

public class UI_Center_FailedPanel : MonoBehaviour {
	public GameObject ExitBttn;
	public GameObject RestartBttn;
	// Use this for initialization
	void Start () {
		ShowAds();

		UILabel[] tLabels = transform.GetComponentsInChildren<UILabel>();

		for(int i = 0; i < tLabels.Length; i++){
			// Labels with other names are left alone; every language but Chinese gets the English
			// labels.
			if(GamePlaySingletonData.selectedLangue == SystemLanguage.Chinese){
				if(tLabels[i].name == "Label_CHN"){
					tLabels[i].gameObject.SetActive(true);
					
				}else if(tLabels[i].name == "Label_ENG"){
					tLabels[i].gameObject.SetActive(false);
				}
				
			}else {
				
				if(tLabels[i].name == "Label_CHN"){
					tLabels[i].gameObject.SetActive(false);
					
				}else if(tLabels[i].name == "Label_ENG"){
					tLabels[i].gameObject.SetActive(true);
				}
			}
		}
		
		ExitBttn.SetActive(true);
		RestartBttn.SetActive(true);

		GamePlaySingletonData.RefreshLanguageUILabel(transform);
		
		StartCoroutine( SetMetadataToEveryplay() );
		
	}


	IEnumerator SetMetadataToEveryplay(){
		yield return new WaitForSeconds(0.5f);
		string levelName = "Level ";
		
		// Mode values here are zero-based; other values keep plain "Level ".
		switch(Level_Singleton._levelMode){
		case 0:
			levelName = "Easy Mode " + levelName;
			break;
		case 1:
			levelName = "Hard Mode " + levelName;
			break;
		case 2:
			levelName = "Hell Mode " + levelName;
			break;
			
		}
	}



	void ShowAds(){
		// The counter is cleared before the ad shows, so it shows once per nonzero value.
		if(FindObjectOfType(typeof(Chartboost_Control)) && Data_Singleton.AdInterstitialIndex != 0){
			Data_Singleton.AdInterstitialIndex = 0;
			((Chartboost_Control)FindObjectOfType(typeof(Chartboost_Control))).ShowInterstitial();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Bttn_Exit()
	{
		// Time scale persists across scene loads, so it is reset before leaving.
		Time.timeScale = 1.0f;
		Data_Singleton.b_BackFromGameToMainMenu = true;
		Application.LoadLevel("Level_Main");	
	}
	public void Bttn_ExitToPurchasItem()
	{
		Time.timeScale = 1.0f;
		Data_Singleton.b_BackFromGameToMainMenu = true;
		
		Data_Singleton.b_ShowItemPurchasMenu = true;
		Application.LoadLevel("Level_Main");	
		
	}

}
