/*
 * Moves a bullet along its own down axis each frame while game time is not frozen. When it enters
 * the target marker's collider, it spawns an explosion and a sound effect there and restarts any
 * tweens on the explosion. It then destroys the explosion after half a second, along with the
 * marker and itself.
 */
using UnityEngine;

public class Traps_Cannon_Bullet : MonoBehaviour {

	private GameObject exploration;
	private GameObject targetMarker;

	private GameObject sfx;
	private GameObject Owner;

	private float initialSpeed;

	public void PassInfo(GameObject owner , GameObject target , GameObject explore , float initialspeed , GameObject fx)
	{
		initialSpeed = initialspeed;
		targetMarker = target;
		exploration = explore;
		sfx = fx;
		Owner = owner;
	}

	// Update is called once per frame
	void Update () 
	{
		if (GamePlaySingletonData.b_GameTimeInFreeze)
		{
			transform.Translate(0 , 0 , 0);
		}
		else if (!GamePlaySingletonData.b_GameTimeInFreeze)
		{
			// With the cannon's defaults of height 50 and speed 20, the drop covers 50 units in
			// about 2.5 seconds.
			transform.Translate(0 , -initialSpeed * Time.deltaTime, 0);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.transform == targetMarker.transform)
		{
			GameObject explore = GameObject.Instantiate(exploration, targetMarker.transform.position, exploration.transform.rotation) as GameObject;
			GameObject.Destroy(GameObject.Instantiate(sfx , targetMarker.transform.position , exploration.transform.rotation) as GameObject , 2);

			if (explore.transform.GetComponentInChildren<UITweener>())
			{
				UITweener[] tween = explore.transform.GetComponentsInChildren<UITweener>();
				for (int i = 0; i < tween.Length; i++)
				{
					tween[i].enabled = true;
					tween[i].ResetToBeginning();
					tween[i].Play();
				}
			}
			Destroy(explore , 0.5f);
			Destroy(targetMarker);
			Destroy(gameObject);
		}
	}
}
