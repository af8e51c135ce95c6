/*
 * Hides this panel and sets the time scale back to 1, resuming normal speed.
 */
using UnityEngine;

public class Panel_HelpHide : MonoBehaviour {

	public void destorySelf_n_ResetTimeScale() {
		
		if(Time.timeScale != 1.0f){
			Time.timeScale = 1.0f;
		}
		
		this.gameObject.SetActive (false);
		
	}
	
}
