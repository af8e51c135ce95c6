using UnityEngine;

/// <summary>
/// One help card shown at the start of a level: a title (Name_*) and a text per language, and an
/// icon sprite (by the icon's name) or else a prefab shown in its place.
/// </summary>
[System.Serializable]
public class HelpText{
	public HelpTextID ID = new HelpTextID();
	public Texture2D icon;
	public GameObject prefab;

	public string Name_CHN;
	public string CHN;
	public string Name_ENG;
	public string ENG;
	public string Name_Vitnam;
	public string Vitnam;
	public string Name_Thai;
	public string Thai;
}
