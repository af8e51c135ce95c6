/*
 * Teleports characters entering this trigger to a point 300 units above it. A PlayerManager holder
 * is moved after a delay of timer seconds via a coroutine; other CharacterStatus holders move at
 * once. Each path then passes the portal on to the followed target's CharacterSystem, or finishes
 * the level when there is no followed target.
 */
using UnityEngine;
using System.Collections;

public class Trigger_To_Passing : MonoBehaviour {

	public GameObject passVFX;
	public GameObject passSFX;
	public float timer;

	public Vector3 passPoint = new Vector3(0,300,0);

	void Start() {

		// Replaces the default with a point 300 above this trigger; a trigger at y 10 gives 310.
		passPoint = new Vector3(transform.position.x,transform.position.y+300,transform.position.z);

	}
	
	void OnTriggerEnter(Collider other){

		if(other.GetComponent<PlayerManager>()){

			CharacterSystem heroSystem = other.GetComponent<CharacterSystem>();
			// Moves the hero's target onto the portal before the delayed teleport.
			heroSystem.characterstatus.myTarget.transform.position = transform.position;

			if(passVFX){
				Instantiate(passVFX,transform.position,Quaternion.identity);
			}
			if(passSFX){
				Instantiate(passSFX,transform.position,Quaternion.identity);
			}

			StartCoroutine( "waitTime_Portal" , heroSystem);

		}
		else if(other.GetComponent<CharacterStatus>()){

			if(passVFX){
				Instantiate(passVFX,transform.position,Quaternion.identity);
			}
			if(passSFX){
				Instantiate(passSFX,transform.position,Quaternion.identity);
			}
			
			// Moves the collider's parent rather than its own object, so the hierarchy holding it
			// goes up.
			other.transform.parent.position = new Vector3(passPoint.x ,passPoint.y,passPoint.z);

			if(other.GetComponent<CharacterSystem>().FollowedTarget_AsParent)
			{
				
				CharacterSystem follower = other.GetComponent<CharacterSystem>().FollowedTarget_AsParent.GetComponent<CharacterSystem>();
				if(follower)
				{
					follower.PassPortalState(this.transform);
				}
			}else{
				GamePlaySingletonData.MainPlayerSystem.FinishLevel();
			}
		}
	}


	IEnumerator waitTime_Portal(CharacterSystem heroSystem){

		yield return new WaitForSeconds(timer);

		// Mirrors the immediate path: lift the parent, then place the target at the pass point.
		heroSystem.transform.parent.position = new Vector3(passPoint.x ,passPoint.y,passPoint.z);
		heroSystem.characterstatus.myTarget.transform.position = new Vector3(passPoint.x,heroSystem.characterstatus.myTarget.transform.position.y,passPoint.z);
		heroSystem.characterstatus.myTarget.transform.position = passPoint;

		if(heroSystem.FollowedTarget_AsParent){
			CharacterSystem follower = heroSystem.FollowedTarget_AsParent.GetComponent<CharacterSystem>();

			if(follower){
				follower.PassPortalState(this.transform);
			}
		}else{
			GamePlaySingletonData.MainPlayerSystem.FinishLevel();
		}
	}

}
