/*
 * Serializable pair of a numeric value and its currency cost.
 */
using UnityEngine;


[System.Serializable]
public class UpgradableInfo
{
    public float  Value;
    public CurrencyCost Cost;
}
