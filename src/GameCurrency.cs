using UnityEngine;

/// <summary>
/// The kind of a daily sign-up reward.
/// </summary>
[System.Serializable]
public class GameCurrency{
	public gameCurrency game_Currency;
	/// <summary>
	/// Money is the coin reward under its other name (GameMainLevelControl reads Money, UIPanel_SignUp
	/// reads Coin), so both have the same value.
	/// </summary>
	public enum gameCurrency{
		Diamond,
		Life,
		Coin,
		Money = Coin
	}
}
