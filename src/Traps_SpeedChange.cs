using UnityEngine;

/// <summary>
/// Speed zone read by CharacterSystem. Without a direction it multiplies the speed by SpeedRate
/// while a chick is inside. With NeedDierction the rate depends on how the chick faces
/// SpeedUpDirection: within 45° it gets 1 + SpeedRate, sideways 1, against it SpeedRate.
/// A zone with b_onEnable off drops its effect.
/// </summary>
public class Traps_SpeedChange : MonoBehaviour
{
	public TrapsBase trapBase = new TrapsBase();
	public float SpeedRate = 0.5f;
	public bool NeedDierction;
	public Vector3 SpeedUpDirection = Vector3.forward;
	public bool b_onEnable = true;
}
