using UnityEngine;
using System.Collections;

/// <summary>
/// State machine of one chick, the hero or a rescued follower, on the same object as its
/// CharacterSystem. It keeps the body state (crrtState: Idle, Scared, Loco, Rocket, the skill
/// poses, Fly, Die), the alert state, and the speed of the chick's navigation agent, and runs death
/// and revive. The hero's death shows the revive menu; declining it fails the level. A caged chick
/// that the hero touches joins the line; a follower's death takes it out of the line.
/// </summary>
public class CharacterStatus : MonoBehaviour
{
	/// <summary>
	/// The object this chick walks to. The hero's is the tap target (TargetMain_CameraRayToPosition).
	/// </summary>
	public GameObject myTarget;

	[HideInInspector]
	public GameObject killer;

	public GameObject FX_EatEgg;
	public GameObject FastRun_SFX_VFX;
	public GameObject NormalLoco_SFX_VFX;

	/// <summary>
	/// Walking speed, and the speed on a rocket. The hero's MinSpeed comes from its move-speed level.
	/// </summary>
	public float MinSpeed = 10f;
	public float MaxSpeed = 15f;

	// Seconds of the death animation before the revive menu or the fail panel, of a skill pose, and
	// of the invulnerability after a revive.
	public float dieTime = 1f;
	public float poseTime = 1f;
	public float reviveTime = 3f;
	public float flySpeed = 5f;

	[HideInInspector]
	public string crrtState = "";
	[HideInInspector]
	public string crrtSafeState = "Normal";
	[HideInInspector]
	public bool b_InEnemySight;
	[HideInInspector]
	public bool b_Dying;
	[HideInInspector]
	public float crrtMoveSpeed;

	CharacterSystem charactersystem;
	UI_StaticTop uistatictop;
	Animator animator;
	bool IamMainPlayer;
	// The last absolute speed; a rate given to OverrideMoveSpeed multiplies it.
	float baseMoveSpeed;

	void Awake()
	{
		charactersystem = GetComponent<CharacterSystem>();
		animator = GetComponentInChildren<Animator>();
		IamMainPlayer = GetComponent<PlayerManager>() != null;

		if(IamMainPlayer)
		{
			// The flags outlive the scene: a level starts with nobody dying and nothing finished or frozen.
			GamePlaySingletonData.b_Chick_Dying = false;
			GamePlaySingletonData.b_Chick_Dead = false;
			GamePlaySingletonData.b_Chick_Dying_InPaukour = false;
			GamePlaySingletonData.b_LevelFinished = false;
			GamePlaySingletonData.b_GameTimeInFreeze = false;
		}
	}

	void Start()
	{
		uistatictop = (UI_StaticTop)FindObjectOfType(typeof(UI_StaticTop));

		if(IamMainPlayer)
		{
			if(!myTarget && FindObjectOfType(typeof(TargetMain_CameraRayToPosition)))
			{
				myTarget = ((TargetMain_CameraRayToPosition)FindObjectOfType(typeof(TargetMain_CameraRayToPosition))).gameObject;
			}

			// The hero walks at the speed of its saved move-speed level, as after a rocket.
			MinSpeed = charactersystem.ChrUpgradableAttri.MoveSpeed_[Data_Singleton.LevelOfHeroInfo[charactersystem.HeroIndex].Level_MoveSpeed].Value;
			OverrideMoveSpeed(MinSpeed, true);
		}

		SetState("Idle");
	}

	void Update()
	{
		// A chick carried off by the balloon rises until CharacterSkillManager removes it.
		if(charactersystem._b_FlyToSafePlace)
		{
			SetState("Fly");
			transform.position += Vector3.up * flySpeed * Time.deltaTime;
		}
	}

	/// <summary>
	/// Changes the body state and plays the animator state of that name. Nothing changes while dying.
	/// </summary>
	void SetState(string state)
	{
		if(b_Dying || crrtState == state)
		{
			return;
		}

		crrtState = state;
		if(animator)
		{
			animator.Play(state);
		}
	}

	void ShowEffect(GameObject effect, bool show)
	{
		if(effect && effect.activeSelf != show)
		{
			effect.SetActive(show);
		}
	}

	//---------------------------- Locomotion ----------------------------//

	public void IdleState()
	{
		SetState("Idle");
	}

	public void LocoState()
	{
		SetState("Loco");
	}

	public void Skill_RocketState()
	{
		SetState("Rocket");
	}

	public void Stop_Skill_RocketState()
	{
		if(crrtState == "Rocket")
		{
			SetState(charactersystem._b_InIdle ? "Idle" : "Loco");
		}
	}

	public void FastRunState_SFX_VFX()
	{
		ShowEffect(NormalLoco_SFX_VFX, false);
		ShowEffect(FastRun_SFX_VFX, !b_Dying);
	}

	public void StopFastRunState_SFX_VFX()
	{
		ShowEffect(FastRun_SFX_VFX, false);
	}

	public void NormalLocoState_SFX_VFX()
	{
		ShowEffect(FastRun_SFX_VFX, false);
		ShowEffect(NormalLoco_SFX_VFX, !b_Dying);
	}

	public void StopNormalLocoState_SFX_VFX()
	{
		ShowEffect(NormalLoco_SFX_VFX, false);
	}

	/// <summary>
	/// An absolute speed (b_BaseSpeed true) becomes the chick's speed; otherwise the value is a rate
	/// applied to the last absolute speed, as speed zones give. Example: base 10 and rate 0.5 give 5.
	/// </summary>
	public void OverrideMoveSpeed(float speed, bool b_BaseSpeed)
	{
		if(b_BaseSpeed)
		{
			baseMoveSpeed = speed;
			crrtMoveSpeed = speed;
		}
		else
		{
			crrtMoveSpeed = baseMoveSpeed * speed;
		}

		if(!b_Dying)
		{
			ApplyAgentSpeed(crrtMoveSpeed);
		}
	}

	void ApplyAgentSpeed(float speed)
	{
		NavigationAgentComponent agent = GetComponentInParent<NavigationAgentComponent>();
		if(agent)
		{
			agent.speed = speed;
		}
	}

	//---------------------------- Alert ----------------------------//

	public void EnemyArround()
	{
		if(crrtState == "Idle")
		{
			SetState("Scared");
		}
	}

	public void NoEnemyArround()
	{
		if(crrtState == "Scared")
		{
			SetState("Idle");
		}
	}

	public void InEnemySight()
	{
		b_InEnemySight = true;
	}

	public void OffEnemySight()
	{
		b_InEnemySight = false;
	}

	public void SafeState()
	{
		crrtSafeState = "Safe";
	}

	public void NotSafeState()
	{
		crrtSafeState = "NotSafe";
	}

	public void NormalState()
	{
		crrtSafeState = "Normal";
	}

	//---------------------------- Skill poses ----------------------------//

	public void Skill_BombState()
	{
		PoseState("Skill_Bomb");
	}

	public void Skill_FartyState()
	{
		PoseState("Skill_Farty");
	}

	public void Skill_DollChickState()
	{
		PoseState("Skill_DollChick");
	}

	public void ItemSkill_BombState()
	{
		PoseState("ItemSkill_Bomb");
	}

	public void ItemSkill_FartyState()
	{
		PoseState("ItemSkill_Farty");
	}

	public void ItemSkill_DollChickState()
	{
		PoseState("ItemSkill_DollChick");
	}

	void PoseState(string pose)
	{
		SetState(pose);
		StopCoroutine("WaitTime_EndPose");
		StartCoroutine("WaitTime_EndPose");
	}

	IEnumerator WaitTime_EndPose()
	{
		yield return new WaitForSeconds(poseTime);
		if(crrtState.Contains("Skill_"))
		{
			SetState(charactersystem._b_InIdle ? "Idle" : "Loco");
		}
	}

	//---------------------------- Death and revive ----------------------------//

	/// <summary>
	/// Starts this chick's death once: it stops and plays Die. The hero then sets
	/// GamePlaySingletonData.b_Chick_Dying and after dieTime opens the revive menu; a follower leaves
	/// the line and is removed after dieTime.
	/// </summary>
	public void MainJI_Die()
	{
		if(b_Dying)
		{
			return;
		}

		SetState("Die");
		b_Dying = true;
		ApplyAgentSpeed(0);
		ShowEffect(FastRun_SFX_VFX, false);
		ShowEffect(NormalLoco_SFX_VFX, false);

		if(IamMainPlayer)
		{
			GamePlaySingletonData.b_Chick_Dying = true;
			StartCoroutine(WaitTime_ShowReviveMenu());
		}
		else
		{
			LeaveTheLine();
			Destroy(transform.parent ? transform.parent.gameObject : gameObject, dieTime);
		}
	}

	IEnumerator WaitTime_ShowReviveMenu()
	{
		yield return new WaitForSeconds(dieTime);

		if(uistatictop)
		{
			uistatictop._ShowReviveMenu();
		}
	}

	/// <summary>
	/// A caged chick that the hero touches is freed: it joins the end of the line at the hero's
	/// walking speed, trailing the chick that was last (CharacterSystem.FollowChickState), which
	/// now has it behind, and it becomes the last one.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(IamMainPlayer || b_Dying || !charactersystem._b_InCage || !other.GetComponent<PlayerManager>())
		{
			return;
		}

		Transform last = GamePlaySingletonData.theLastCubeInLine;
		charactersystem.FollowChickState(GamePlaySingletonData.MainPlayerSystem.characterstatus.MinSpeed);
		last.GetComponentInParent<CharacterSystem>().FollowedTarget_AsParent = transform;
		GamePlaySingletonData.theLastCubeInLine = transform.FindChild("Cube");
	}

	/// <summary>
	/// The chick behind this one trails the chick ahead instead; if this was the tail, the chick
	/// ahead becomes the tail.
	/// </summary>
	void LeaveTheLine()
	{
		if(!charactersystem._b_KeepFollowTarget)
		{
			return;
		}
		charactersystem._b_KeepFollowTarget = false;

		Transform ahead = charactersystem.FollowingTarget_AsChild;
		Transform behind = charactersystem.FollowedTarget_AsParent;

		if(behind)
		{
			behind.GetComponent<CharacterSystem>().FollowingTarget_AsChild = ahead;
		}
		else if(ahead)
		{
			GamePlaySingletonData.theLastCubeInLine = ahead;
		}

		if(ahead && ahead.GetComponentInParent<CharacterSystem>())
		{
			ahead.GetComponentInParent<CharacterSystem>().FollowedTarget_AsParent = behind;
		}
	}

	/// <summary>
	/// The hero's revive was declined: it is dead, the death mask shows, and after dieTime the fail
	/// panel.
	/// </summary>
	public void ConfirmMainJI_Die()
	{
		if(GamePlaySingletonData.b_Chick_Dead)
		{
			return;
		}
		GamePlaySingletonData.b_Chick_Dead = true;

		if(uistatictop)
		{
			uistatictop._ShowMaskAfterDie();
		}
		StartCoroutine(WaitTime_GameFailed());
	}

	IEnumerator WaitTime_GameFailed()
	{
		yield return new WaitForSeconds(dieTime);

		if(uistatictop)
		{
			uistatictop.GameFailed();
		}
	}

	/// <summary>
	/// The hero was revived (diamonds or an ad): it moves on where it stands and cannot die for
	/// reviveTime seconds. In reward levels each revive raises the price of the next one.
	/// </summary>
	public void _ReviveContinueGame()
	{
		b_Dying = false;
		killer = null;
		GamePlaySingletonData.b_Chick_Dying = false;
		GamePlaySingletonData.b_Chick_Dead = false;
		GamePlaySingletonData.b_Chick_Dying_InPaukour = false;

		if(!GamePlaySingletonData.b_normalLevel)
		{
			Level_Singleton._deathsInSameLevel += 1;
		}

		SetState(charactersystem._b_InIdle ? "Idle" : "Loco");
		ApplyAgentSpeed(crrtMoveSpeed);

		StopCoroutine("WaitTime_EndRevive");
		StartCoroutine("WaitTime_EndRevive");
	}

	IEnumerator WaitTime_EndRevive()
	{
		charactersystem._b_InRevive = true;
		yield return new WaitForSeconds(reviveTime);
		charactersystem._b_InRevive = false;
	}
}
