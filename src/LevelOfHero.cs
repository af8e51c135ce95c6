using UnityEngine;

/// <summary>
/// One hero's upgrade levels. Each value indexes the matching array of the hero's
/// UpgradableAttribute (MoveSpeed_, CoolDown_, SkillPower_); Data_Singleton saves them under
/// "Hero_<i>_<Stat>Level".
/// </summary>
[System.Serializable]
public class LevelOfHero
{
	public int Level_MoveSpeed;
	public int Level_CoolDown;
	public int Level_SkillPower;
}
