/*
 * Serializable arrays of cooldown, damage and duration values beside single cooldown and power
 * fields.
 */
using UnityEngine;

[System.Serializable]
public class SkillEffectDataBase_Basic
{
	public int[] CoolDown;
	public int[] DamageSize;
	public float[] LastTime;
    
    public float coolDown;
    public float skillPower;

}
