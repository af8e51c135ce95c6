using UnityEngine;

/// <summary>
/// A rare lucky-draw prize, drawn with UIPanel_LuckyDraw.rateRate: what it gives and how many.
/// </summary>
[System.Serializable]
public class Rare{
	public Get getThing = new Get();
	public int getNumber;
}
