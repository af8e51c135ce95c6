using UnityEngine;

/// <summary>
/// All the heroes' own skills.
/// </summary>
public class List_Skill : MonoBehaviour {

	public SkillBaseData[] AllOfSkills = new SkillBaseData[0];

	/// <summary>
	/// The slot of the skill with that name; an unknown name gives 0, like
	/// List_Character.SwitchHeroIndexToListIndex.
	/// </summary>
	public int SwitchEnumNameToIndex(SkillEnumName.skillEnumName name)
	{
		int index = 0;
		for(int i=0;i<AllOfSkills.Length;i++)
		{
			if(AllOfSkills[i] && AllOfSkills[i].Select_SkillEnumName.skillenumname==name)
			{
				index = i;
				break;
			}
		}
		return index;
	}
}
