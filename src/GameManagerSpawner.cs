using UnityEngine;

/// <summary>
/// Parent of the data lists. In a cheat (test) build, List_Character unlocks and maxes every hero
/// and marks the guides done when it starts.
/// </summary>
public class GameManagerSpawner : MonoBehaviour {

	public bool b_CheatVersion = false;
}
