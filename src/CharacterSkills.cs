using UnityEngine;

/// <summary>
/// A hero's skills: its own skill, looked up in List_Skill by name.
/// </summary>
[System.Serializable]
public class CharacterSkills
{
    public SkillEnumName MainSkillName = new SkillEnumName();
}
