using UnityEngine;
using System.Collections;

public class Trigger_To_Passing : MonoBehaviour {

	public GameObject passVFX;
	public GameObject passSFX;
	public float timer;

	public Vector3 passPoint = new Vector3(0,300,0);

	void Start() {

		// Overrides the inspector value: the exit point is always 300 units straight above this
		// trigger.
		passPoint = new Vector3(transform.position.x,transform.position.y+300,transform.position.z);

	}
	
	void OnTriggerEnter(Collider other){

		if(other.GetComponent<PlayerManager>()){

			CharacterSystem tempcs = other.GetComponent<CharacterSystem>();
			// Pins the player's target to the portal so it stays put during the delay.
			tempcs.characterstatus.myTarget.transform.position = transform.position;

			if(passVFX){
				Instantiate(passVFX,transform.position,Quaternion.identity);
			}
			if(passSFX){
				Instantiate(passSFX,transform.position,Quaternion.identity);
			}

			// The main player moves only after timer seconds; other characters below move at once.
			StartCoroutine( "waitTime_Portal" , tempcs);

		}
		else if(other.GetComponent<CharacterStatus>()){

			if(passVFX){
				Instantiate(passVFX,transform.position,Quaternion.identity);
			}
			if(passSFX){
				Instantiate(passSFX,transform.position,Quaternion.identity);
			}
			
			// Moves the parent, so the character must have a parent transform.
			other.transform.parent.position = new Vector3(passPoint.x ,passPoint.y,passPoint.z);

			if(other.GetComponent<CharacterSystem>().FollowedTarget_AsParent)
			{
				
				CharacterSystem ScipPassAIPlayer = other.GetComponent<CharacterSystem>().FollowedTarget_AsParent.GetComponent<CharacterSystem>();
				if(ScipPassAIPlayer)
				{
					ScipPassAIPlayer.PassPortalState(this.transform);
				}
			}else{
				// With no followed target, reaching the portal ends the level.
				GamePlaySingletonData.MainPlayerSystem.FinishLevel();
			}
		}
	}


	IEnumerator waitTime_Portal(CharacterSystem othersystem){

		yield return new WaitForSeconds(timer);

		othersystem.transform.parent.position = new Vector3(passPoint.x ,passPoint.y,passPoint.z);
		// The next line overwrites this, leaving the target exactly at passPoint.
		othersystem.characterstatus.myTarget.transform.position = new Vector3(passPoint.x,othersystem.characterstatus.myTarget.transform.position.y,passPoint.z);
		othersystem.characterstatus.myTarget.transform.position = passPoint;

		if(othersystem.FollowedTarget_AsParent){
			CharacterSystem myChildman = othersystem.FollowedTarget_AsParent.GetComponent<CharacterSystem>();

			if(myChildman){
				myChildman.PassPortalState(this.transform);
			}
		}else{
			GamePlaySingletonData.MainPlayerSystem.FinishLevel();
		}
	}

}
