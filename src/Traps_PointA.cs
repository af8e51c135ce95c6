/*
 * Acts as the entry pad of a portal whose settings and state live on the parent Traps_Portal_Main.
 * In normal mode, a player who stops on this pad, or an animal that touches it, starts a timed
 * teleport to PointB that is cancelled if they leave first. Once a teleport has run,
 * b_in_Passing_Positive lets following characters jump straight across. While b_in_Passing_Reverse
 * is set, the pad only plays arrival effects and clears that flag when an animal or the holder of
 * the last cube in the line arrives.
 */
using UnityEngine;
using System.Collections;

public class Traps_PointA : MonoBehaviour
{
	private Traps_Portal_Main portalMain;

	// Use this for initialization
	void Start () 
	{
		// Found once at Start and read by every trigger handler, so the pad must sit under a
		// Traps_Portal_Main.
		portalMain = transform.GetComponentInParent<Traps_Portal_Main>();
	}

	void OnTriggerEnter(Collider other)
	{

		////////////////////////////////////////////////////////////////////////////////// 大逆轉.
		if (portalMain.b_in_Passing_Reverse)
		{
			if (portalMain.trapBase.Target_On_Chick && other.GetComponent<CharacterStatus>())
			{
				if (portalMain.arrivalingVFX)
				{
					Instantiate(portalMain.arrivalingVFX , other.transform.position , Quaternion.identity);
				}

				// Only the character owning the last cube in the line clears the mode, so earlier
				// members keep it active as they arrive.
				if (GamePlaySingletonData.theLastCubeInLine.GetComponentInParent<CharacterStatus>().gameObject == other.gameObject)
				{
					portalMain.b_in_Passing_Reverse = false;
				}
			}
			if (portalMain.trapBase.Target_On_Animal && other.GetComponent<Animal_Status>())
			{	
				if (portalMain.arrivalingVFX)
				{
					Instantiate(portalMain.arrivalingVFX , other.transform.position , Quaternion.identity);
				}		
				portalMain.b_in_Passing_Reverse = false;
			}
		}
		else if (!portalMain.b_in_Passing_Reverse)
		{   ////////////////////////////////////////////////////////////////////////////// 踏上之後的續發咪.
			if (portalMain.trapBase.Target_On_Chick)
			{
				if (other.GetComponent<PlayerManager>())
				{
					CharacterSystem heroSystem 		= other.GetComponent<CharacterSystem>();
					// Exact float comparison of x and z: the player's myTarget must sit on this
					// pad's spot, so merely brushing the collider does nothing.
					if (heroSystem.characterstatus.myTarget.transform.position.x == transform.position.x)
					{
						if (heroSystem.characterstatus.myTarget.transform.position.z == transform.position.z)
						{
							if (portalMain.startingVFX)
							{
								Instantiate(portalMain.startingVFX , transform.position , Quaternion.identity);
							}
							// Started by name so that OnTriggerExit can stop it by the same name.
							StartCoroutine("waitTime_Portal" , heroSystem);
						}
					}
				}
				else if (other.GetComponent<CharacterStatus>() && portalMain.b_in_Passing_Positive)
				{
					if (portalMain.portalingVFX)
					{
						Instantiate(portalMain.portalingVFX , transform.position , Quaternion.identity);
					}

					// Followers move at once; only their parent's x and z change, keeping its
					// height.
					other.transform.parent.position = new Vector3(
					                                              portalMain.PointB.transform.position.x , 
					                                              other.transform.parent.position.y , 
					                                              portalMain.PointB.transform.position.z);
				}
			}
			if (portalMain.trapBase.Target_On_Animal && other.GetComponent<Animal_Status>())
			{
				Animal_Status animal	= other.GetComponent<Animal_Status>();
				// The animal's targetBase is snapped onto this pad before the wait starts.
				animal.targetBase.transform.position	= transform.position;
				if (portalMain.startingVFX)
				{
					Instantiate(portalMain.startingVFX , transform.position , Quaternion.identity);
				}
				StartCoroutine("waitTime_Portal_Animal" , animal);
			}
		}
	}

	///******************************************************************************* 和人類的傳送.
	IEnumerator waitTime_Portal(CharacterSystem heroSystem)
	{
		yield return new WaitForSeconds(portalMain.waitTime);

		// Set before the player moves, so followers reaching the pad afterwards teleport
		// instantly.
		portalMain.b_in_Passing_Positive = true;

		if (portalMain.portalingVFX)
		{
			Instantiate(portalMain.portalingVFX , transform.position , Quaternion.identity);
		}

		heroSystem.transform.parent.position = new Vector3(
		                                                    portalMain.PointB.transform.position.x ,
		                                                    heroSystem.transform.parent.position.y , 
		                                                    portalMain.PointB.transform.position.z);
		// myTarget gets the same x and z, so the character and its target both end up on PointB.
		heroSystem.characterstatus.myTarget.transform.position = 
											new Vector3( 
											            portalMain.PointB.transform.position.x ,
			                                            heroSystem.characterstatus.myTarget.transform.position.y , 
			                                             portalMain.PointB.transform.position.z);



		if (FindObjectOfType(typeof(NewCamera_Switch)))
		{
			((NewCamera_Switch)FindObjectOfType(typeof(NewCamera_Switch))).RefreshCameraPosition();
		}
		
		if (heroSystem.FollowedTarget_AsParent)
		{
			CharacterSystem followerChick = heroSystem.FollowedTarget_AsParent.GetComponent<CharacterSystem>();
			if (followerChick)
			{
				// Hands this pad's transform to the CharacterSystem on FollowedTarget_AsParent,
				// when one exists.
				followerChick.PassPortalState(transform);
			}
		}
	}


	IEnumerator waitTime_Portal_Animal(Animal_Status animal)
	{
		yield return new WaitForSeconds(portalMain.waitTime);

		if (portalMain.portalingVFX)
		{
			Instantiate(portalMain.portalingVFX , transform.position , Quaternion.identity);
		}

		portalMain.b_in_Passing_Positive = true;
		animal.transform.parent.position = new Vector3(
		                                               portalMain.PointB.transform.position.x , 
		                                               animal.transform.parent.position.y , 
		                                               portalMain.PointB.transform.position.z);

		// targetBase follows the animal to PointB, keeping its own height.
		animal.targetBase.transform.position = new Vector3(
		                                                   portalMain.PointB.transform.position.x ,
		                                                   animal.targetBase.transform.position.y , 
		                                                   portalMain.PointB.transform.position.z);

	}

	void OnTriggerExit(Collider other)
	{
		if (portalMain.trapBase.Target_On_Chick)
		{
			if (other.GetComponent<PlayerManager>())
			{
				// Stopping by name ends every such coroutine this pad started, so any
				// PlayerManager leaving cancels a pending teleport.
				StopCoroutine("waitTime_Portal");
			}
		}
		if (portalMain.trapBase.Target_On_Animal)
		{
			if (other.GetComponent<Animal_Status>())
			{
				StopCoroutine("waitTime_Portal_Animal");
			}
		}
	}

}
