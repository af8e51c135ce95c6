using UnityEngine;

/// <summary>
/// Extra effect and sound of a skill, spawned for the skill's LastTime at each InitialPos point, or on
/// the hero when there is none.
/// </summary>
[System.Serializable]
public class OtherAttri
{
	public bool Need_Other;
	// Never null, like an array the inspector serializes: the skill code reads its Length unchecked.
	public Transform[] InitialPos = new Transform[0];
	public GameObject Other_VFX_Prefab;
	public GameObject Other_SFX_Prefab;
	public bool FollowInitialPos;
}
