using UnityEngine;

/// <summary>
/// One group of door pieces switched together by a Traps_Door_Open pad, and whether they start up.
/// </summary>
[System.Serializable]
public class Door
{
	public Traps_Door_Men[] doors = new Traps_Door_Men[0];
	public bool initialState_Up;
}
