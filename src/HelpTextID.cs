using UnityEngine;

/// <summary>
/// Names a help text; UI_Help shows the GameManager.helpText entry with the same id.
/// </summary>
[System.Serializable]
public class HelpTextID{
	public int id;
}
