/*
 * Serializable set of flags for the effects a skill applies to monsters, the player or the scene,
 * plus a dizzy duration and a flag to inherit skill power from the main chick.
 */
using UnityEngine;

[System.Serializable]
public class SkillCoreEffect  {

	//---- 
	// 技能对本体地影响 
	//---- 
    
	public bool On_MonsterDead ; 
	public bool On_MonsterDizzy ; 
	public float DizzyTime; 
 
	public bool On_MonsterAlertFindChick ; 

	public bool On_PlayerTakeRocket ; 
	public bool On_PlayerInvisiable ; 
	public bool On_PlayerSuper ; 
	public bool On_PlayerBallon ; 
	public bool On_PlayerNinjaStake ; 
	public bool On_SceneHourGlass ; 

	public bool Inherit_SkillPower_FromMainChick; 
    
	public string nnn =  "-----------------------------------------------"; 

 
	
 
  
}
