using UnityEngine;

/// <summary>
/// Marks the map's new-player help data. UIMenu_Center looks it up; nothing reads it.
/// </summary>
public class List_NewPlayerHelp : MonoBehaviour {

}
