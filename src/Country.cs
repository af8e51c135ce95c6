using UnityEngine;

/// <summary>
/// The English-market country that picks the price columns. none means not chosen yet; the shop
/// then falls back to Malaysia.
/// </summary>
[System.Serializable]
public class Country{
	public country EnglishCountryList;
	/// <summary>
	/// Serialized by integer value, so new members belong at the end.
	/// </summary>
	public enum country{
		none,
		Malaysia,
		Indonesia,
		Philippines,
		Singapore,
		Canada
	}
}
