using UnityEngine;

/// <summary>
/// A price in diamonds and in coins. DiamondCost and CoinCost are the prices in use; GameManager
/// copies them at start from the column of the selected language or English-market country.
/// </summary>
[System.Serializable]
public class CurrencyCost
{
    public int DiamondCost;
    public int CoinCost;

    public int DiamondCost_CHN;
    public int CoinCost_CHN;
    public int DiamondCost_ENG;
    public int CoinCost_ENG;
    public int DiamondCost_Mal;
    public int CoinCost_Mal;
    public int DiamondCost_Phi;
    public int CoinCost_Phi;
    public int DiamondCost_Ind;
    public int CoinCost_Ind;
    public int DiamondCost_Singapore;
    public int CoinCost_Singapore;
    public int DiamondCost_Thai;
    public int CoinCost_Thai;
    public int DiamondCost_Vit;
    public int CoinCost_Vit;
}
