using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A deployed bomb or decoy chick. It goes off when an animal touches it (if told so), when it is
/// tapped (if Could_Trigger_If_Click), or by itself after its delay and exist time. Going off
/// spawns the owner's skill explosion and removes the bullet. Live bombs (tag "Bomb") and decoys
/// are kept in GamePlaySingletonData.Bombs and DollChicks, which cap how many can be deployed.
/// </summary>
public class BulletBase : MonoBehaviour
{
	GameObject owner;
	ExplorationAttri exploreAttri;
	bool b_TriggerOnEnter;
	bool b_TriggerIfClick;
	bool b_Explored;

	void Start()
	{
		RefreshBulletList(null);
	}

	void OnDestroy()
	{
		RefreshBulletList(this);
	}

	public void GetBulletInfo_OnTriggerEnter(GameObject ownerObj, SkillCoreEffect core, ExplorationAttri explore, bool triggerOnEnter, bool couldTriggerIfClick)
	{
		// The explosion takes its core effect from the owner's skill data, which is the same.
		owner = ownerObj;
		exploreAttri = explore;
		b_TriggerOnEnter = triggerOnEnter;
		b_TriggerIfClick = couldTriggerIfClick;
	}

	public void AutoExplore_After_ExistTime(float delayTime, float existTime)
	{
		StartCoroutine(WaitTime_AutoExplore(delayTime + existTime));
	}

	IEnumerator WaitTime_AutoExplore(float time)
	{
		yield return new WaitForSeconds(time);
		Explore();
	}

	void Update()
	{
		if(!b_TriggerIfClick || !Input.GetMouseButtonDown(0))
		{
			return;
		}

		// The same ray as the walk target's (layers 8 and 19), so a tap on the bomb hits the bomb
		// instead of the ground or a chick's sensing sphere.
		GameObject rayCameraObj = GameObject.Find("UI_Root/Camera_UI");
		if(!rayCameraObj)
		{
			rayCameraObj = GameObject.Find("UI_Root_RewardsLevel/Camera_UI");
		}
		if(!rayCameraObj)
		{
			return;
		}

		RaycastHit hit;
		Ray ray = rayCameraObj.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit, 300, (1 << 19) | (1 << 8)) && hit.collider.gameObject == gameObject)
		{
			Explore();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(b_TriggerOnEnter && other.GetComponent<Animal_Status>())
		{
			Explore();
		}
	}

	void Explore()
	{
		if(b_Explored)
		{
			return;
		}
		b_Explored = true;

		if(exploreAttri != null && exploreAttri.Need_BulletExplore && owner)
		{
			CharacterSkillManager skillManager = owner.GetComponent<CharacterSkillManager>();
			if(skillManager)
			{
				skillManager.ApplyBulletExplore(transform.position);
			}
		}

		Destroy(gameObject);
	}

	static void RefreshBulletList(BulletBase leaving)
	{
		Object[] all = FindObjectsOfType(typeof(BulletBase));
		List<GameObject> bombs = new List<GameObject>();
		List<GameObject> dolls = new List<GameObject>();
		for(int i = 0; i < all.Length; i++)
		{
			BulletBase bullet = (BulletBase)all[i];
			if(bullet == leaving || bullet.b_Explored)
			{
				continue;
			}
			if(bullet.tag == "Bomb")
			{
				bombs.Add(bullet.gameObject);
			}
			else
			{
				dolls.Add(bullet.gameObject);
			}
		}
		GamePlaySingletonData.Bombs = bombs.ToArray();
		GamePlaySingletonData.DollChicks = dolls.ToArray();
	}
}
