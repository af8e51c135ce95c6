using UnityEngine;

/// <summary>
/// All the item skills, in the order of Data_Singleton.itemSkillNumber.
/// </summary>
public class List_ItemSkills : MonoBehaviour {

	public ItemSkillBase[] ItemSkills = new ItemSkillBase[0];

	/// <summary>
	/// The slot of the item whose SkillBaseData has that name; an unknown name gives 0, like
	/// List_Character.SwitchHeroIndexToListIndex.
	/// </summary>
	public int SwitchEnumNameToIndex(SkillEnumName.skillEnumName name)
	{
		int slot = 0;
		for(int i=0;i<ItemSkills.Length;i++)
		{
			SkillBaseData skill = ItemSkills[i] ? ItemSkills[i].GetComponent<SkillBaseData>() : null;
			if(skill && skill.Select_SkillEnumName.skillenumname==name)
			{
				slot = i;
				break;
			}
		}
		return slot;
	}
}
