/*
 * Wraps one serializable enum field listing skill kinds, with names prefixed by chick, monster,
 * item or scene.
 */
using UnityEngine;

[System.Serializable]
public class SkillEnumName{
	public skillEnumName skillenumname;
	/// <summary>
	/// Members number from 0 in declaration order, so inserting or reordering entries changes the
	/// values already stored in serialized fields.
	/// </summary>
	public enum skillEnumName
	{

        Chick_Bomb,  
        Chick_TakeRocket,  
        Chick_Farty,  
        Chick_Invisiable,  
        Chick_SpawnDollChick,  
        Chick_SpawnTrap,  
        Chick_Fire,  
        Mons_Fire,  
		Items_Bomb,  
		Items_TakeRocket,  
		Items_Farty,  
		Items_Invisiable,  
		Item_DollChick,  
		Items_SpawnTrap,  
		Item_Ballon,  
		Item_HourGlass,  
		Item_NinjaStakes,  
        Scn_FreezeMonster ,  
        ChickSkill_Dumb , 
                                           
	}
}
