using UnityEngine;

/// <summary>
/// The level camera. It follows the hero, keeping the offset it has to the hero in the scene when
/// zoomed in, and zoomOutRate times that offset when zoomed out (walking input waits for zoom-in in
/// normal levels). It holds still once the hero is in the finish zone.
/// </summary>
public class NewCamera_Switch : MonoBehaviour
{
	public float zoomOutRate = 2f;
	public float followSpeed = 5f;

	[HideInInspector]
	public bool _IntoFinishZone;

	bool b_OffsetKnown;
	Vector3 offset_ZoomIn;

	void Start()
	{
		GamePlaySingletonData.b_cameraZoomIn = true;
	}

	void LateUpdate()
	{
		if(!GamePlaySingletonData.MainPlayer)
		{
			return;
		}

		if(!b_OffsetKnown)
		{
			offset_ZoomIn = transform.position - GamePlaySingletonData.MainPlayer.transform.position;
			b_OffsetKnown = true;
		}

		if(_IntoFinishZone)
		{
			return;
		}

		transform.position = Vector3.Lerp(transform.position, FollowPosition(), Time.deltaTime * followSpeed);
	}

	Vector3 FollowPosition()
	{
		Vector3 offset = GamePlaySingletonData.b_cameraZoomIn ? offset_ZoomIn : offset_ZoomIn * zoomOutRate;
		return GamePlaySingletonData.MainPlayer.transform.position + offset;
	}

	public void ZoomInOrOut()
	{
		GamePlaySingletonData.b_cameraZoomIn = !GamePlaySingletonData.b_cameraZoomIn;
	}

	/// <summary>
	/// Jumps to the hero at once, after a teleport.
	/// </summary>
	public void RefreshCameraPosition()
	{
		if(GamePlaySingletonData.MainPlayer && b_OffsetKnown)
		{
			transform.position = FollowPosition();
		}
	}

	/// <summary>
	/// Called as the pause, summary, death and fail panels open and as the pause panel closes. The
	/// code does not show what the camera changes then, so these change nothing.
	/// </summary>
	public void _Show_Panel_when_Pause()
	{
	}

	public void _Hide_Panel_when_Pause()
	{
	}
}
