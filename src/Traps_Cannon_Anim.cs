/*
 * Waits out a delay set by the spawner, then drops one bullet from initialHeight above this
 * marker. The bullet is parented to the marker and told to seek this same object, so when it hits
 * the marker both are ended.
 */
using UnityEngine;

public class Traps_Cannon_Anim : MonoBehaviour
{
	private float timer_forBullet = 0;
	private GameObject bulletPrefab;
	private GameObject explorePrefab;
	private GameObject SFX;
	private float initialHeight;
	private float initialSpeed;

	public void GetInfo_FromMain(float timer , GameObject bulletprb , GameObject exploreprb , float initialheight , float initialspeed , GameObject sfx)
	{
		// Stored as an absolute game time. 0 means disarmed, and Spawn_BulletPrefab sets it back
		// to 0, so each arming gives one bullet.
		timer_forBullet = Time.time + timer;
		bulletPrefab = bulletprb;
		explorePrefab = exploreprb;
		initialHeight = initialheight;
		initialSpeed = initialspeed;
		SFX = sfx;
	}

	// Update is called once per frame
	void Update ()
	{
		if (Time.time >= timer_forBullet && timer_forBullet != 0)
		{
			Spawn_BulletPrefab();	
		}
	}

	void Spawn_BulletPrefab()
	{
		timer_forBullet = 0;

		GameObject bullet = GameObject.Instantiate(bulletPrefab, transform.position + Vector3.up * initialHeight, Quaternion.identity) as GameObject;
		bullet.transform.parent = gameObject.transform;

		if (!bullet.GetComponent<Traps_Cannon_Bullet>())
		{
			bullet.AddComponent<Traps_Cannon_Bullet>();
		}
		Traps_Cannon_Bullet bulletsystem = bullet.GetComponent<Traps_Cannon_Bullet>();
		bulletsystem.PassInfo(this.gameObject, this.gameObject, explorePrefab , initialSpeed , SFX);
	}
}
