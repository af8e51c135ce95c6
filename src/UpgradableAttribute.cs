/*
 * Serializable starting level plus arrays of move speed, cooldown and skill power entries.
 */
using UnityEngine;

[System.Serializable]
public class UpgradableAttribute
{
    public int initialLevel;
    public  UpgradableInfo[] MoveSpeed_;
    public UpgradableInfo[] CoolDown_;
    public SkillPowerInfo[] SkillPower_;

}
