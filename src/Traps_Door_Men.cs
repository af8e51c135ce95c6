/*
 * Plays a door's child tween forward when b_UpState is true and backward when false.
 */
using UnityEngine;

public class Traps_Door_Men : MonoBehaviour
{
	private UITweener uitween;
	public bool b_UpState 			= true;

	// Use this for initialization
	void Start ()
	{
		uitween = transform.GetComponentInChildren<UITweener>();
	}

	public void SwitchCurrentState()
	{
		b_UpState = !b_UpState;
		PlayUITween();
	}

	public void PlayUITween()
	{
		// Fetched here too, since Traps_Door_Open may call this before Start runs.
		if (!uitween)
		{
			uitween = transform.GetComponentInChildren<UITweener>();
		}
		if (b_UpState)
		{
			uitween.Play();
		}
		else
		{
			uitween.PlayReverse();
		}
	}
}
