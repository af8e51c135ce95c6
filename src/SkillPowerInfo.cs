/*
 * Serializable skill figures: count, rocket speed, duration, range and a currency cost.
 */
using UnityEngine;

[System.Serializable]
public class SkillPowerInfo
{
    public int Number;
    public float RocketSpeed;
    public float LastTime;
    public float Range;
    public CurrencyCost Cost;
  
}
