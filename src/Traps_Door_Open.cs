/*
 * At Start, sets every listed door to its configured starting state and plays it there. Each time
 * the main player enters this trigger, it flips all of them, so repeated entries toggle them back
 * and forth.
 */
using UnityEngine;

public class Traps_Door_Open : MonoBehaviour
{
	public Door[] door;

	// Use this for initialization
	void Start () 
	{
		for (int i = 0; i < door.Length; i++)
		{
			for (int j = 0; j < door[i].doors.Length; j++)
			{
				door[i].doors[j].b_UpState = door[i].initialState_Up;
				door[i].doors[j].PlayUITween();	
			}
		}	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.GetInstanceID() == GamePlaySingletonData.MainPlayer.gameObject.GetInstanceID())
		{
			for (int i = 0; i < door.Length; i++)
			{
				for (int j = 0; j < door[i].doors.Length; j++)
				{
					door[i].doors[j].SwitchCurrentState();
				}
			}
		}
	}
}
