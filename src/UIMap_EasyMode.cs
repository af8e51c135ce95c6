using UnityEngine;

/// <summary>
/// The Easy map's level buttons. UIMenu_Center reaches it through instance when the Easy tab opens.
/// </summary>
public class UIMap_EasyMode : MonoBehaviour {

	public static UIMap_EasyMode instance;

	void Awake()
	{
		// Set in Awake so UIMenu_Center can refresh the buttons from its own Start.
		instance = this;
	}

	/// <summary>
	/// The code does not show what a refresh changes on the level buttons: the tab's lock
	/// is UIMenu_Center's, each button's stars are its UIStars_Display's, and no level is locked on
	/// its own (the level panel pages to and starts any level of the mode). So this changes nothing.
	/// </summary>
	public void Refresh_EasyButtons()
	{
	}
}
