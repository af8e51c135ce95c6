using UnityEngine;

/// <summary>
/// A tutorial mask on the UI that stays over a world object: each frame it is put where Target
/// appears through the level camera, seen through the UI camera above it.
/// </summary>
public class Mask_FollowWorld : MonoBehaviour
{
	public Transform Target;

	Camera worldCamera;
	Camera uiCamera;

	void LateUpdate()
	{
		if(!Target)
		{
			return;
		}

		if(!worldCamera && FindObjectOfType(typeof(NewCamera_Switch)))
		{
			worldCamera = ((NewCamera_Switch)FindObjectOfType(typeof(NewCamera_Switch))).GetComponent<Camera>();
		}
		if(!uiCamera && GetComponentInParent<UIRoot>())
		{
			uiCamera = GetComponentInParent<UIRoot>().GetComponentInChildren<Camera>();
		}
		if(!worldCamera || !uiCamera)
		{
			return;
		}

		// Same point of the view in both cameras, at the mask's own depth in front of the UI camera.
		Vector3 viewPos = worldCamera.WorldToViewportPoint(Target.position);
		viewPos.z = Vector3.Dot(transform.position - uiCamera.transform.position, uiCamera.transform.forward);
		transform.position = uiCamera.ViewportToWorldPoint(viewPos);
	}
}
