/*
 * While a layer-16 collider is inside this trigger, the _b_EnemyAround flag is set on a
 * CharacterSystem found under this object's parent, and it is cleared when such a collider leaves.
 */
using UnityEngine;

public class DetectEnemyAround_Sphere : MonoBehaviour {
	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.layer == 16 && transform.parent != null) {
			if(transform.parent.GetComponentInChildren<CharacterSystem>()) 
				transform.parent.GetComponentInChildren<CharacterSystem>()._b_EnemyAround = true;
		}

	}
	
	/// <summary>
	/// This reruns every physics step, so if another layer-16 collider is still inside after one
	/// exits, the flag is set true again.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if(other.gameObject.layer == 16 && transform.parent != null) {
			if(transform.parent.GetComponentInChildren<CharacterSystem>()) 
				transform.parent.GetComponentInChildren<CharacterSystem>()._b_EnemyAround = true;
		}
	}

	void OnTriggerExit(Collider other) {
		if(other.gameObject.layer == 16 && transform.parent != null) {
			if(transform.parent.GetComponentInChildren<CharacterSystem>()) 
				transform.parent.GetComponentInChildren<CharacterSystem>()._b_EnemyAround = false;
		}
	}
}
