/*
 * Kills characters and dazes animals entering this trigger, according to trapBase's flags.
 */
using UnityEngine;

public class Traps_NormalDamage : MonoBehaviour
{
	public TrapsBase trapBase;
	public float DizzyTime;

	void OnTriggerEnter(Collider other)
	{
		if (trapBase.Target_On_Chick)
		{
			// The main player dies unless in super mode or reviving; being caged does not spare
			// it.
			if (other.gameObject.GetInstanceID() == GamePlaySingletonData.MainPlayer.GetInstanceID() && !other.GetComponent<CharacterSystem>()._b_InSuperMode && !other.GetComponent<CharacterSystem>()._b_InRevive )
			{
				other.GetComponent<CharacterStatus>().MainJI_Die();
			} 
			else if (other.GetComponent<CharacterStatus>() && !other.GetComponent<CharacterSystem>()._b_InCage && !other.GetComponent<CharacterSystem>()._b_InSuperMode && !other.GetComponent<CharacterSystem>()._b_InRevive)
			{
				// Any other character that is not caged, in super mode or reviving takes the main
				// player down with it.
				GamePlaySingletonData.MainPlayer.GetComponent<CharacterStatus>().MainJI_Die();
				other.GetComponent<CharacterStatus>().MainJI_Die();
			}
		}

		if (trapBase.Target_On_Animal)
		{
			if (other.GetComponent<Animal_Status>())
			{
				other.GetComponent<Animal_Status>().ApplyDizzy(DizzyTime);
			}
		}
	}
}
