using UnityEngine;

/// <summary>
/// Bullet part of a skill (a bomb or a decoy chick): the prefab spawned in front of the hero, whether
/// it snaps to the 5-unit grid, and when it goes off.
/// </summary>
[System.Serializable]
public class BulletAttri
{
	public bool Need_Bullet;
	public GameObject BulletPrefab;
	public bool AlignToCenter;
	/// <summary>
	/// A bullet with a positive delay or exist time goes off by itself after delay + exist seconds.
	/// </summary>
	public float BulletDelayTime;
	public float BulletExistTime;
	public bool Could_Trigger_If_Click;
}
