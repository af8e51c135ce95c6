using UnityEngine;

/// <summary>
/// TV / game-pad navigation of the main menu, the counterpart of TVControl_GameMenu. The menu turns
/// it off when it wakes, so it holds nothing.
/// </summary>
public class TVControl_MainMainMenu : MonoBehaviour {

}
