using UnityEngine;

/// <summary>
/// Inspector tuning values for lives, currency and shop rates.
/// </summary>
public class List_ExchangeRate : MonoBehaviour {
	
	/// <summary>
	/// Label strings like this one only act as headings in the inspector.
	/// </summary>
	public string name1 = "------- Initial Info ----------";
	
	public bool UseLifeSystem;
	
	public int initialLife;
	public int initialCoin;
	public int initialDiamond;
	public string name2 = "------- Life system === power system ----------";
	
	
	/// <summary>
	/// The comment for each field sits below it.
	/// </summary>
	public int SecondsPerLife = 3;
	//how much have to wait for get 1 life for Cannon game
	
	public int SecondsPerPlay_Cannon = 14400;
	//how much have to wait for play this game again after game over for Cannon game
	
	public int SecondsPerPlay_Paukour = 14400;
	//how much have to wait for play this game again after game over for Pakour game
	
	public int MaxLife = 10;
	//player can not has more than this value
	
	public int LifeCostOnNormalLvl = 10;
	//when player is playing common level for cannon game,how much life get per second when pull game
	
	public int LifeCostOnInfinitLvl = 20;
	//when player is playing infinit level for cannon game,how much life get per second when pull game

	public Tier_DiamondLife[] lifeTier;
	
	/// <summary>
	/// The number of diamonds needed to buy one life.
	/// </summary>
	public int DiamondsPerLife;
	//use how much diamond buy 1 life
	public int DiamondsForRevive;
	//use how much diamond revive game
	
	public string name3 = "------- Shop Info ----------";
	/// <summary>
	/// The number of diamonds spent to play an infinite level.
	/// </summary>
	public int DiamondCostOnInfinitLvl = 2;	
	
	
	public MoneyDiamondRate[] Money_Diamond_Tier;	
	//money and diamond exchange rate
}
/// <summary>
/// One purchase tier: diamondCost diamonds give lifeGet lives.
/// </summary>
[System.Serializable]
public class Tier_DiamondLife{
	public int diamondCost;
	public int lifeGet;
}
[System.Serializable]
public class SuggestionHeroInLevel{
	public int HeroIndex;
	public int LevelMode;
	public int LevelIndex;
}
