using UnityEngine;

/// <summary>
/// A normal lucky-draw prize: what it gives and how many.
/// </summary>
[System.Serializable]
public class Regular{
	public Get getThing = new Get();
	public int getNumber;
}
