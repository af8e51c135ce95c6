using UnityEngine;

/// <summary>
/// Explosion part of a skill. An ExploreExitTime of 0 or less keeps the explosion forever.
/// </summary>
[System.Serializable]
public class ExplorationAttri
{
	public bool Need_BulletExplore;
	public GameObject BulletExplorePrefab;
	public float ExploreExitTime;
	public bool ExplorePrefabAddCollider;
}
