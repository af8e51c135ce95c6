/*
 * On a Player-tagged entry, plays the named Animator state and replays all UITweeners on this
 * object and its children.
 */
using UnityEngine;

public class Trigger_Enter_PlayAnimation : MonoBehaviour {

	public Animator animator;
	public string clipStateName;

	// Use this for initialization
	void Start () {
		if(animator){animator.GetComponent<Animator>();}	
	}

	void OnTriggerEnter(Collider other)
	{

		if(other.tag == "Player")
		{			
			if(animator){animator.Play(clipStateName);}

			if(	transform.GetComponentInChildren<UITweener>()	){

				UITweener[] tweens = transform.GetComponentsInChildren<UITweener>();
				for(int i = 0 ;i<tweens.Length;i++){
					// Resetting first makes each repeat entry replay from the start.
					tweens[i].ResetToBeginning();
					tweens[i].Play();
				}

			}
		}

	}

}
