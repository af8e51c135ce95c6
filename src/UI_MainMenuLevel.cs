/*
 * Drives the main menu. Awake hides the select panel, disables TVControl_MainMainMenu, fetches the
 * main player if missing and shows the login panel. Play sets shared data and loads Level_Main,
 * and the other methods switch the developer info and login panels.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
public class UI_MainMenuLevel : MonoBehaviour {
		
 	public GameObject SelectPanel;            
	public Camera UpCam;
	public GameObject GuoChangDongHua;  
	public GameObject GuoChangDongHua_a;
	public GameObject B_Sprite;       
  	/// <summary>
  	/// Static, so the value set by play stays visible in later scenes.
  	/// </summary>
  	public static bool UI_FirstChargePack = false;
	public GameObject Panel_DeveloperInfo;

 	public GameObject panel_LogManager;
	public GameObject panel_Logged;    
	void Awake () {
		SelectPanel.SetActive(false); 
  		GetComponent<TVControl_MainMainMenu>().enabled = false;  
 		if(!GamePlaySingletonData.MainPlayer){ 
			GamePlaySingletonData.GetMainPlayer();
		}  
		ShowLogManager();
 	}             
	void Start () {  
		Data_Singleton.b_BackFromGameToMainMenu = false;
		Panel_DeveloperInfo.SetActive(false); 
		// Turns the transition objects off and then straight back on, so they end up active.
		ResetAllBttns(); 
		GuoChangDongHua.SetActive(true);   
		GuoChangDongHua_a.SetActive(true);
		B_Sprite.SetActive(true);  
   		UpCam.enabled = true;   
	}     
	void ResetAllBttns(){ 
 		GuoChangDongHua.SetActive(false);   
		GuoChangDongHua_a.SetActive(false);
		B_Sprite.SetActive(false); 
 	}          
	public void _ButtonClick_PLAY(){
   		UI_FirstChargePack = true; 
		// The integer Range excludes its upper bound, so the value is 1 to 6.
		Data_Singleton.UI_idem_HOT = UnityEngine.Random.Range(1,7); 
		
		if(Level_Singleton._levelMode == 6){
			if(Singleton_Achievement.Unlock_SuperHero==0){
				Singleton_Achievement.Unlock_SuperHero = 1;
				Singleton_Achievement.SaveUnlock_SuperHero();
			}
		} 
		Application.LoadLevel("Level_Main");
	}                
	public void Bttn_OpenDevelperInfo(){
		Panel_DeveloperInfo.SetActive(true);
  		// UpCam stays off while the developer info is open and comes back on when it closes.
  		UpCam.enabled = false;
	}
	public void Bttn_CloseDevelperInfo(){
		Panel_DeveloperInfo.SetActive(false); 
		UpCam.enabled = true;
	} 
	
	public void ShowLogManager(){
 		panel_LogManager.SetActive(true);
		panel_Logged.SetActive(false); 
	}
	/// <summary>
	/// Puts result in the first UILabel under panel_Logged and shows the play button only when
	/// showPlayBttn is true.
	/// </summary>
	public void ShowLoggedPanel(string result,bool showPlayBttn){
  		panel_LogManager.SetActive(false);
		panel_Logged.SetActive(true);
		panel_Logged.transform.FindChild("Button_Play").gameObject.SetActive(showPlayBttn);
		panel_Logged.GetComponentInChildren<UILabel>().text = result;
	}
}
