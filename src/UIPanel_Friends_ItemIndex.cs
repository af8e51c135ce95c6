/*
 * Per-row helper on each friend list item: it caches the row's Button_Send and Button_Recieve
 * children when enabled and lets UIPanel_Friends show or hide them. Its index field holds the
 * row's slot, which UIPanel_Friends sets on cloned rows.
 */
using UnityEngine;

public class UIPanel_Friends_ItemIndex : MonoBehaviour {
	
	//_-*************************************************************************************************************************************--
	//Panel_Friends脚本的item上的脚本，用于管理内部 按钮。
	//*************************************************************************************************************************************--
	public int index;	
	private GameObject buttonSend,buttonReceive;//按钮	

	//*************************************************************************************************************************************--
	void OnEnable () {
		// Lookups run only while the cache is empty. The show and hide methods need this to have
		// run at least once, or the GameObject fields are null.
		if (!buttonSend) {
			buttonSend=transform.FindChild("Button_Send").gameObject;				
		}
		if (!buttonReceive) {
			buttonReceive=transform.FindChild("Button_Recieve").gameObject;				
		}				
	}
	//------------------
	public void Show_SendButton () {//由Panel_Friends调用
		buttonSend.SetActive(true);				
	}
	public void Hide_SendButton () {//由Panel_Friends调用
		buttonSend.SetActive(false);				
	}
	//------------------
	public void Show_ReceiveButton () {//由Panel_Friends调用
		buttonReceive.SetActive(true);					
	}
	public void Hide_ReceiveButton () {//由Panel_Friends调用
		buttonReceive.SetActive(false);					
	}
	
}
