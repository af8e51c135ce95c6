/*
 * Shows the Facebook login, share, failure and warning panels and forwards login and share clicks
 * to a FacebookSocial_Control found in the scene. Each time the object is enabled, the panels are
 * refreshed from Data_Singleton.Facebook_Logged and the controller is looked up if none is cached.
 * The failure and warning panels close themselves after one and three seconds through coroutines.
 */
using UnityEngine;
using System.Collections;

public class UIPanel_FacebookSocial : MonoBehaviour {
	
	//_-*************************************************************************************************************************************--
	//1.面板：facebook登入
	//2.面板：facebook分享
	//3.面板：登入失敗
	//4.面板：分享完成
	//***************************************************************************************		
	public GameObject panel_FBLogged;
	public GameObject panel_FBShared;
	public GameObject panel_FBFailed;
	public GameObject panel_FBWanning;
	public UILabel label_FBWanning;	
	
	//------------
	private FacebookSocial_Control facebooksocial;
	
	//*************************************************************************************************************************************--
	void OnEnable () {
		//自动刷新面板
		Refresh_Panel();
		// The scene is searched only while no controller is cached; if the scene has none, the
		// login and share buttons below do nothing.
		if(facebooksocial==null	&& FindObjectOfType(typeof(FacebookSocial_Control))) {
			facebooksocial=(FacebookSocial_Control)FindObjectOfType(typeof(FacebookSocial_Control));
		}	
	}
	//-------------
	public void Refresh_Panel () {
		//显示是否登入
		if (Data_Singleton.Facebook_Logged==1) {
			panel_FBLogged.SetActive(true);
		}
		else {
			panel_FBLogged.SetActive(false);	
		}
		//显示是否分享过
		panel_FBShared.SetActive(false);
	}
	//-------------			
	public void BttnClick_FacebookLogin () {
		if (facebooksocial) {
			facebooksocial.Facebook_Login();
		}	
	}
	//-------------			
	public void BttnClick_FacebookShare () {
		if (facebooksocial) {
			facebooksocial.Facebook_Share();
		}	
	}
	//-------------
	public void ShowFB_FailedPanel () {
		panel_FBFailed.SetActive(true);
		// StartCoroutine with a string finds the method by name, so renaming AutoCloseFailedPanel
		// means changing this string too.
		StartCoroutine("AutoCloseFailedPanel");	
	}
	//-------------
	IEnumerator AutoCloseFailedPanel () {
		yield return new WaitForSeconds(1);
		if (panel_FBFailed.activeSelf) {
			panel_FBFailed.SetActive(false);
		}			
	}
	//-------------
	public void ShowFB_WanningPanel (string label) {
		// The warning stays up for three seconds unless BttnClick_HideFB_WanningPanel closes it
		// first.
		panel_FBWanning.SetActive(true);
		label_FBWanning.text=label;
		StartCoroutine("AutoCloseWanningPanel");	
	}
	//-------------
	IEnumerator AutoCloseWanningPanel () {
		yield return new WaitForSeconds(3);
		if (panel_FBWanning.activeSelf) {
			panel_FBWanning.SetActive(false);
		}			
	}
	//-------------
	public void BttnClick_HideFB_WanningPanel (){
		if (panel_FBWanning.activeSelf) {
			panel_FBWanning.SetActive(false);
		}			
	}
	//-------------		

}
