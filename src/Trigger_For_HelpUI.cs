/*
 * Shows the help panel when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Trigger_For_HelpUI : MonoBehaviour {

	public GameObject help_Panel;

	void OnTriggerEnter(Collider other)
	{
	
		if(other.tag == "Player"){

			help_Panel.SetActive(true);


		}
	
	}

}
