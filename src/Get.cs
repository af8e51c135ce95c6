using UnityEngine;

/// <summary>
/// What a lucky-draw prize gives: coins, diamonds or one of the item skills.
/// </summary>
[System.Serializable]
public class Get{
	public GetThing getthing;
	/// <summary>
	/// Serialized by integer value, so new members belong at the end.
	/// </summary>
	public enum GetThing{
		Coin,
		Diamond,
		Item_Ballon,
		Item_Bomb,
		Item_Doll,
		Item_Farty,
		Item_HourGlass,
		Item_Invisiable,
		Item_Rocket
	}
}
