using UnityEngine;

/// <summary>
/// A two-point portal. Its Traps_PointA pad sends the line of chicks (or an animal) to PointB after
/// waitTime. b_in_Passing_Positive is set once the leader has passed, so the followers pass at once;
/// b_in_Passing_Reverse marks a pass from B back to A until the last of the line has arrived.
/// </summary>
public class Traps_Portal_Main : MonoBehaviour
{
	public TrapsBase trapBase = new TrapsBase();

	public GameObject PointA;
	public GameObject PointB;

	public float waitTime = 1f;

	public GameObject startingVFX;
	public GameObject portalingVFX;
	public GameObject arrivalingVFX;

	[HideInInspector]
	public bool b_in_Passing_Positive;
	[HideInInspector]
	public bool b_in_Passing_Reverse;
}
