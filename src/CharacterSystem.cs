/*
 * Runs one chick, either the main player (the object that has a PlayerManager) or a follower in
 * its line. Each frame it turns the parent toward the direction it moved and picks CharacterStatus
 * states from its flags. Followers copy the main player's invisible, super, revive and rocket
 * flags and snap their target to the point they follow. Trigger callbacks handle speed traps, die
 * boxes, pickups, bushes, the finish line and portals. Portal entry and repositioning are passed
 * up the FollowedTarget_AsParent chain to the chick being followed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CharacterSystem : MonoBehaviour
{
	public int HeroIndex;

	public BaseAttribute ChrBaseAttri;
	public UpgradableAttribute ChrUpgradableAttri;
	
	/// <summary>
	/// Starts true, so die boxes are ignored and flags are not copied from the main player until
	/// the chick joins the line. Start clears it only for the main player; FollowChickState clears
	/// it for followers.
	/// </summary>
	[HideInInspector]
	public bool _b_InCage = true;

	/// <summary>
	/// Set while inside a "Bush_Col" trigger and cleared on exit. While it holds and no animal sees
	/// the player, die boxes are skipped.
	/// </summary>
	public bool _b_InBush;

	[HideInInspector]
	public bool _b_LevelFinished;

	/// <summary>
	/// For a follower this is overwritten every Update from the main player once it has left the
	/// cage. FollowChickState also copies it at the moment of joining.
	/// </summary>
	public bool _b_InSuperMode;

	public bool _b_InRevive;




	[HideInInspector]
	public bool _b_EnemyAround;

	[HideInInspector]
	public bool _b_OnRocket;

	[HideInInspector]
	public bool _b_InIdle;

	[HideInInspector]
	public bool _b_KeepFollowTarget;


	/// <summary>
	/// Like the bush, this makes Update choose the safe or not-safe state from b_Animal_See_Player
	/// instead of the normal state.
	/// </summary>
	public bool _b_Invisiable;
	public bool _b_FlyToSafePlace;

	[HideInInspector]
	public bool _b_InPassingPortal;

	/// <summary>
	/// Set when a speed trap aimed at chicks applies its rate. It is cleared on leaving the trap or
	/// when the trap is disabled. OverrideMoveSpeed_InTrpas keeps the last rate applied.
	/// </summary>
	[HideInInspector]
	public bool _b_OverrideMoveSpeed_ByTraps;
	public float OverrideMoveSpeed_InTrpas;

	[HideInInspector]
	public CharacterStatus characterstatus;

	/// <summary>
	/// True only when a PlayerManager sits on the same object; set in Start.
	/// </summary>
	[HideInInspector]
	public bool IamMainPlayer;

	/// <summary>
	/// PassPortalState and RepositionMyPosition forward their call to the CharacterSystem on this
	/// transform, so one call walks the whole chain until a chick has none.
	/// </summary>
	[HideInInspector]
	public Transform FollowedTarget_AsParent;

	/// <summary>
	/// For a follower with _b_KeepFollowTarget set, Update copies this transform's position to
	/// characterstatus.myTarget every frame. FollowChickState sets it.
	/// </summary>
	[HideInInspector]
	public Transform FollowingTarget_AsChild;

	/// <summary>
	/// Replaces FollowingTarget_AsChild as the follow point while _b_InPassingPortal is set.
	/// </summary>
	Transform passingPortalPoint;
	NewCamera_Switch cam;

	/// <summary>
	/// Both samples take the parent's x and z with y fixed at 1. Vertical motion therefore never
	/// tilts the facing rotation.
	/// </summary>
	Vector3 _position_ThisFrame;
	Vector3 _position_LastFixedStep;

	UI_StaticTop uistatictop;
	bool b_onFinishLine;
	/// <summary>
	/// 0 = no directional trap applied, 1 = facing along the trap, 2 = sideways, 3 = against.
	/// OnTriggerStay only calls OverrideMoveSpeed when the stage changes, not on every stay. Exit
	/// and a disabled trap reset it to 0, so the next entry applies again.
	/// </summary>
	int FacingStage_Chick;

	float crrtSpeedRate;

	/// <summary>
	/// Set after a death triggered from OnTriggerStay, so the repeated stay calls inside the same
	/// box do not call MainJI_Die again. Leaving a "DieBox"-tagged collider clears it.
	/// </summary>
	bool b_StayInDieBox;

	/// <summary>
	/// Slerp weight per second. At 6 and 60 frames per second, each frame moves about a tenth of
	/// the way toward the new heading.
	/// </summary>
	public float damping_TurnAround = 6f;

	void Start ()
	{		
		// Only looked up if it was not assigned in the inspector; OnTriggerEnter repeats this
		// guard.
		if(!characterstatus)
			characterstatus = GetComponent<CharacterStatus>();

		if(GetComponent<PlayerManager>())//Main player
		{
			// The main player's child "Cube" becomes the end of the line. FollowChickState reads
			// it later as the point a newly joined chick follows.
			GamePlaySingletonData.theLastCubeInLine = transform.FindChild("Cube");
		}

		// Every flag is reset here whatever the inspector holds; Update reads them from the first
		// frame on.
		_b_OnRocket = false;
		_b_InIdle = true;
		_b_InSuperMode = false;
		_b_InRevive = false;
		_b_InBush = false;
		_b_LevelFinished = false;
		_b_EnemyAround = false;
		_b_InPassingPortal = false;
		_b_OverrideMoveSpeed_ByTraps = false;
		_b_FlyToSafePlace = false;
		_b_KeepFollowTarget = false;


		// -1 is treated as "nothing saved yet": the easy unlock index becomes 0 and is saved at
		// once.
		if(Data_Singleton.unlockedLvl_Easy == -1)
		{
			Data_Singleton.unlockedLvl_Easy = 0;
			Data_Singleton.SaveUnlockedLvlEasy();
		}


		if(FindObjectOfType(typeof(UI_StaticTop)))
		{
			uistatictop = (UI_StaticTop)FindObjectOfType(typeof(UI_StaticTop));
		}

		if(uistatictop)
		{
			// Both charging counters on the top UI start from 0 on each spawn.
			uistatictop._f_chargingNUmber = 0;
			uistatictop._f_chargingSuperNUmber = 0;
		}
		
		// The main player never waits in a cage, so its die-box checks apply from the start.
		if(GetComponent<PlayerManager>())
		{
			IamMainPlayer = true;
			_b_InCage = false;
		}

		if(IamMainPlayer)
		{
			// The main player resets the level's saved-chick, coin and diamond counts on each start.
			Level_Singleton._savedDumbChickInLevel = 0;
			Level_Singleton._gotCoinInLevel = Level_Singleton._gotDiamondInLevel = 0;
		}

		// May be null when the scene has no NewCamera_Switch; the finish-zone code checks it
		// before use.
		cam = (NewCamera_Switch)FindObjectOfType(typeof(NewCamera_Switch));
	}

	void Update ()
	{
		// The distance ignores height, because the target point takes this chick's own y. Example:
		// self (3,0,4.3), target (3,5,4) gives 0.3, under 0.5, so a main player that is moving is
		// set to idle once.
		if(characterstatus.myTarget)
		{
			Vector3 myPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			Vector3 targetPosition = new Vector3(characterstatus.myTarget.transform.position.x, transform.position.y, characterstatus.myTarget.transform.position.z);

			if(IamMainPlayer && Vector3.Distance(myPosition, targetPosition) < 0.5f && !_b_InIdle)
			{
				characterstatus.IdleState();
				_b_InIdle = true;
			}
		}

		// FacingDirection compares the parent's position now with the one saved in the last
		// FixedUpdate.
		FacingDirection();

		// The enemy-sight state is used only while an animal sees the player and no chick is dying
		// and the level is not finished; otherwise sight is turned off.
		if(GamePlaySingletonData.b_Animal_See_Player  && !GamePlaySingletonData.b_Chick_Dying && !GamePlaySingletonData.b_LevelFinished)
		{
			characterstatus.InEnemySight();
		}
		else
		{
			characterstatus.OffEnemySight();
		}

		// Followers out of the cage mirror the main player, so power-ups and protection apply to
		// the whole line.
		if(!IamMainPlayer && !_b_InCage)
		{
			_b_Invisiable 		= GamePlaySingletonData.MainPlayerSystem._b_Invisiable;
			_b_InSuperMode 		= GamePlaySingletonData.MainPlayerSystem._b_InSuperMode;
			_b_InRevive 		= GamePlaySingletonData.MainPlayerSystem._b_InRevive;
			_b_OnRocket 		= GamePlaySingletonData.MainPlayerSystem._b_OnRocket;
		}

		// Idle stops the movement effects, and stops the rocket skill itself only for the main
		// player. Moving starts them in the same split.
		if(_b_InIdle)
		{
			if(_b_EnemyAround)
			{
				characterstatus.EnemyArround();
			}
			else
			{
				characterstatus.NoEnemyArround();
			}

			if(_b_OnRocket)
			{
				if(IamMainPlayer)
				{
					characterstatus.Stop_Skill_RocketState();
				}

				characterstatus.StopFastRunState_SFX_VFX();
			}
			else
			{
				characterstatus.StopNormalLocoState_SFX_VFX();
			}
		}
		else
		{
			if(_b_OnRocket)
			{
				if(IamMainPlayer)
				{
					characterstatus.Skill_RocketState();
				}
				
				characterstatus.FastRunState_SFX_VFX();
			}
			else
			{
				characterstatus.NormalLocoState_SFX_VFX();
			}
		}

		// Hidden chicks become not safe only while an animal sees the player, and safe otherwise.
		if(_b_Invisiable || _b_InBush)
		{
			if(GamePlaySingletonData.b_Animal_See_Player)
			{
				GamePlaySingletonData.b_Animal_See_Player = true;
				characterstatus.NotSafeState();
			}
			else
			{
				GamePlaySingletonData.b_Animal_See_Player = false;
				characterstatus.SafeState();
			}
		}
		else if(_b_InSuperMode || _b_InRevive)
		{
			// Super mode and revive count as safe whether or not an animal sees the player.
			characterstatus.SafeState();
		}
		else
		{
			characterstatus.NormalState();
		}

		// Only followers steer here: their target jumps to the followed point, or to the portal
		// point while a portal is being passed.
		if(_b_KeepFollowTarget)
		{
			if(!IamMainPlayer)
			{
				if(FollowingTarget_AsChild != null)
				{
					if(!_b_InPassingPortal)
					{
						characterstatus.myTarget.transform.position = FollowingTarget_AsChild.position;
					}
					else if(_b_InPassingPortal)
					{
						characterstatus.myTarget.transform.position = passingPortalPoint.position;
					}
				}
			}
		}//End of if_keepFollowing
	}

	/// <summary>
	/// Needs a parent transform: the parent is what moves and what gets rotated.
	/// </summary>
	void FacingDirection()
	{
		_position_ThisFrame = new Vector3(transform.parent.position.x, 1, transform.parent.position.z);
		Vector3 movementVector = _position_ThisFrame - _position_LastFixedStep;

		// Below 0.01 the chick keeps its heading. This also keeps LookRotation away from a zero
		// vector.
		if(movementVector.magnitude < 0.01f)
		{
			return;
		}

		if(movementVector.magnitude >= 0.01f)
		{
			//A smooth but slower way, but can maintain rotate gradually, Slerp-球形插值
			var newRotation = Quaternion.LookRotation(movementVector);
			// Slerp turns the parent only part of the way each frame, so headings change smoothly.
			transform.parent.rotation = Quaternion.Slerp(transform.parent.rotation, newRotation, Time.deltaTime * damping_TurnAround);
		}
	}

	/// <summary>
	/// Saves the position in fixed steps; the next Update turns toward the change since this point.
	/// </summary>
	void FixedUpdate()
	{
		_position_LastFixedStep = new Vector3(transform.parent.position.x, 1, transform.parent.position.z);
	}

	/// <summary>
	/// Marks this chick as passing the portal and gives it PortalPointA as its follow point, then
	/// does the same for the chick it follows, recursively.
	/// </summary>
	public void PassPortalState(Transform PortalPointA)
	{
		_b_InPassingPortal = true;
		passingPortalPoint = PortalPointA;

		if(FollowedTarget_AsParent)
		{
			CharacterSystem parent_system = FollowedTarget_AsParent.GetComponent<CharacterSystem>();
			if(parent_system)
			{
				parent_system.PassPortalState(passingPortalPoint);
			}
		}
	}

	/// <summary>
	/// Moves the parent and the target together, so the follow logic does not pull the chick back
	/// to its old spot. The chick it follows is moved to the same position.
	/// </summary>
	public void RepositionMyPosition(Vector3 position)
	{
		transform.parent.position = position;
		characterstatus.myTarget.transform.position = position;
		
		if(FollowedTarget_AsParent)
		{
			CharacterSystem parent_system = FollowedTarget_AsParent.GetComponent<CharacterSystem>();
			if(parent_system)
			{
				parent_system.RepositionMyPosition(position);
			}
		}
	}

	/// <summary>
	/// Turns a caged chick into a follower. It takes on super mode or revive if the main player has
	/// them, follows the current end of the line and takes the given speed.
	/// </summary>
	public void FollowChickState(float initialSpeed)
	{
		if(GamePlaySingletonData.MainPlayerSystem._b_InSuperMode)
		{
			_b_InSuperMode = true;
		}
		if(GamePlaySingletonData.MainPlayerSystem._b_InRevive)
		{
			_b_InRevive = true;
		}

		// Every joining chick reads the same shared transform, set in the main player's Start.
		FollowingTarget_AsChild = GamePlaySingletonData.theLastCubeInLine;

		characterstatus.OverrideMoveSpeed(initialSpeed, true);

		// In level mode 6 the speed is set again to 25, replacing initialSpeed.
		if(Level_Singleton._levelMode == 6)
		{
			characterstatus.OverrideMoveSpeed(25, true);
		}

		_b_KeepFollowTarget = true;
		_b_InCage = false;
	}

	void OnTriggerEnter(Collider other)
	{
		//--------------------------------Speed Change--------------////

		if(other.GetComponent<Traps_SpeedChange>())
		{
			if(!GamePlaySingletonData.b_normalLevel && GamePlaySingletonData.MainPlayerSystem._b_InSuperMode)
			{
				return;
			}

			Traps_SpeedChange trapsSpeedChange = other.GetComponent<Traps_SpeedChange>();

			// Directional traps are not handled on entry; OnTriggerStay sets their speed from the
			// facing angle. Non-directional ones apply their rate once here.
			if(trapsSpeedChange.NeedDierction)
			{
				return;
			}

			if(trapsSpeedChange.trapBase.Target_On_Chick)
			{
				if(GamePlaySingletonData.b_normalLevel || GamePlaySingletonData.b_paukourLevel)
				{
					characterstatus.OverrideMoveSpeed(trapsSpeedChange.SpeedRate, false);

					_b_OverrideMoveSpeed_ByTraps = true;
					OverrideMoveSpeed_InTrpas = trapsSpeedChange.SpeedRate;
				}
			}
		}

		//---------------------------Die, Not Safe Situation---------///

		if(!characterstatus)
			characterstatus = GetComponent<CharacterStatus>();

		// A "DieBox" kills only after every exemption fails: finished level, cage, super mode or
		// revive on either this chick or the main player, or hiding in a bush unseen.
		if(other.tag == "DieBox")
		{
			if(GamePlaySingletonData.b_LevelFinished || _b_LevelFinished || _b_InCage)
			{
				return;
			}

			if(GamePlaySingletonData.MainPlayerSystem._b_InSuperMode || _b_InSuperMode)
			{
				return;
			}

			if(GamePlaySingletonData.MainPlayerSystem._b_InRevive || _b_InRevive)
			{
				return;
			}

			if(GamePlaySingletonData.b_LevelFinished || _b_LevelFinished)
			{
				return;
			}

			if(_b_InBush && !GamePlaySingletonData.b_Animal_See_Player)
			{
				return;
			}

			if (!_b_LevelFinished && !GamePlaySingletonData.b_LevelFinished)
			{
				characterstatus.killer = other.gameObject;
				characterstatus.MainJI_Die(); 
			}
		}

		// Same kill path, matched by name. It also sets b_Chick_Dying_InPaukour. On entry, the
		// bush exemption does not apply in level mode 4.
		if(other.name == "DieBoxInPaukour")
		{
			if(_b_LevelFinished || GamePlaySingletonData.b_LevelFinished || _b_InSuperMode
			   || _b_InRevive || (_b_InBush && !GamePlaySingletonData.b_Animal_See_Player 
			                      && Level_Singleton._levelMode != 4) 
			   || GamePlaySingletonData.MainPlayerSystem._b_InSuperMode || GamePlaySingletonData.MainPlayerSystem._b_InRevive || _b_InCage)
			{
				return;
			}
			
			if (!_b_LevelFinished && !GamePlaySingletonData.b_LevelFinished)
			{
				characterstatus.killer = other.gameObject;
				GamePlaySingletonData.b_Chick_Dying_InPaukour = true;
				characterstatus.MainJI_Die(); 
			}
		}

		//Did this to prevent bunny shooting self chick//
		if(!IamMainPlayer)
		{
			// A follower reaching its own target's collider stops and goes idle; leaving it starts
			// movement again in OnTriggerExit.
			if(other.transform.parent)
			{
				if(other.transform.parent.gameObject == characterstatus.myTarget)
				{
					characterstatus.IdleState();
					_b_InIdle = true;
				}
			}
		}

		//--------------------Footprint, Safe Situation---------------------//
		if(other.tag == "Enemy_footPrint")
		{
			if(!IamMainPlayer)
			{
				return;
			}

			// Only the main player collects footprints; the eat effect is spawned as its child, 2
			// units above it.
			if(characterstatus.FX_EatEgg)
			{
				GameObject eatEggFx = (GameObject)Instantiate(characterstatus.FX_EatEgg);
				eatEggFx.transform.parent = transform;
				eatEggFx.transform.localPosition = new Vector3(0, 2, 0);
			}

			if(uistatictop)
			{
				// The roll starts from the old saved count and ends at the new one, e.g. from 3 to
				// 4, then the level-1 pointer hint is hidden.
				uistatictop._AddNumber_Chick(1);
				uistatictop._GetInitialNum(Level_Singleton._savedDumbChickInLevel);
				Level_Singleton._savedDumbChickInLevel += 1;
				uistatictop._StartToRollingNumber(Level_Singleton._savedDumbChickInLevel);

				if(UI_Help.instance && Level_Singleton._currentLevelIndex == 1)
				{
					if(UI_Help.instance.Panel_Pointing)
					{
						UI_Help.instance.Panel_Pointing.SetActive(false);
					}
				}
			}	
			// Eaten: it counts once.
			Destroy(other.gameObject);
		}

		// Only a living main player finishes the level. b_onFinishLine stays true until
		// OnTriggerExit clears it.
		if(other.name == "Finish_Line")
		{
			if(GamePlaySingletonData.b_Chick_Dying || !IamMainPlayer)
			{
				return;
			}

			b_onFinishLine = true;

			if(!GamePlaySingletonData.b_normalLevel)
			{
				// The coroutine finishes the level after 1 second only if the player is still on
				// the line, because exit clears b_onFinishLine. Cannon levels finish only from
				// there; running levels finish at once.
				StartCoroutine (waitTime_FinishRewardsLevel());

				// Here the level ends at once: the timer stops, monsters freeze and the shared
				// finish flag is set before oilbucketmain.Finish.
				if(GamePlaySingletonData.b_paukourLevel)
				{
					GamePlaySingletonData._b_whetherCountTime = false;
					_b_LevelFinished = true;
					GamePlaySingletonData.FreezeOrReset_AllMonster();
					if(IamMainPlayer)
					{
						GamePlaySingletonData.b_LevelFinished = true;
					}

					if(GamePlaySingletonData.b_paukourLevel)
					{
						GamePlaySingletonData.oilbucketmain.Finish();
					}
				}
			}
			else
			{
				// Normal levels finish here on entry. The timer stops, game time freezes, the help
				// anchor is hidden and monsters freeze.
				GamePlaySingletonData._b_whetherCountTime = false;
				_b_LevelFinished = true;

				GamePlaySingletonData.b_GameTimeInFreeze = true;

				if(UI_Help.instance)
				{
					if(UI_Help.instance.Anchor_Help)
					{
						UI_Help.instance.Anchor_Help.SetActive(false);
					}
				}

				if(IamMainPlayer)
				{
					GamePlaySingletonData.b_LevelFinished = true;
				}

				GamePlaySingletonData.FreezeOrReset_AllMonster();
			}
		}

		if(other.name == "Bush_Col")
		{
			if(_b_InBush)
			{
				return;
			}

			_b_InBush = true;
		}
		
		// Only the main player collects coins. In super mode in that level type a coin gives 5.
		// Otherwise it gives one per CharacterSystem under "GamePlay/chicken" plus one, e.g. 3
		// chicks give 4. Normal levels give 1.
		if(other.name == "Coin" || other.tag == "Coin")
		{
			if(!IamMainPlayer)
			{
				return;
			}

			if(!GamePlaySingletonData.b_normalLevel)
			{
				if(GamePlaySingletonData.b_paukourLevel)
				{
					if(_b_InSuperMode)
					{
						Level_Singleton._gotCoinInLevel +=5;
						if(uistatictop)
						{
							uistatictop._AddNumber_Coin(5);
						}
					}
					else
					{
						// Assumes "GamePlay/chicken" exists in the scene.
						GameObject chickContainer = GameObject.Find("GamePlay/chicken");
						CharacterSystem[] allChick = chickContainer.transform.GetComponentsInChildren<CharacterSystem>();

						Level_Singleton._gotCoinInLevel += allChick.Length + 1;
						if(uistatictop)
						{
							uistatictop._AddNumber_Coin(allChick.Length + 1);
						}
					}
				}
				else if(GamePlaySingletonData.b_cannonLevel)
				{
					GameObject chickContainer = GameObject.Find("GamePlay/chicken");
					CharacterSystem[] allChick = chickContainer.transform.GetComponentsInChildren<CharacterSystem>();

					Level_Singleton._gotCoinInLevel += allChick.Length + 1;
					if(uistatictop)
					{
						uistatictop._AddNumber_Coin(allChick.Length + 1);
					}
				}
			}
			else
			{
				Level_Singleton._gotCoinInLevel +=1;
				if(uistatictop)
				{
					uistatictop._AddNumber_Coin(1);
				}
			}
			// Picked up: it counts once.
			Destroy(other.gameObject);
		}
		
		// Any chick can take a diamond, but only when the top UI exists. Without it the diamond is
		// neither counted nor destroyed.
		if(other.name == "Diamond" || other.tag == "Diamond")
		{
			if(uistatictop)
			{
				// The free version counts a diamond; otherwise it counts 20 coins. The stored
				// currency changes only in normal levels, while the level count always does.
				if(GamePlaySingletonData.b_FreeVersion)
				{
					if(GamePlaySingletonData.b_normalLevel)
					{
						Singleton_GameCurrency.crrtDiamond +=1;
					}

					uistatictop._AddNumber_Diamond(1);
					Level_Singleton._gotDiamondInLevel += 1;

				}
				else
				{
					if(GamePlaySingletonData.b_normalLevel)
					{
						Singleton_GameCurrency.crrtCoin +=20;
					}
					
					uistatictop._AddNumber_Coin(20);
					Level_Singleton._gotCoinInLevel +=20;
				}
				// Picked up: it counts once, whichever chick takes it.
				Destroy(other.gameObject);
			}
		}
	}

	void OnTriggerStay(Collider other)
	{
		//----------Speed Change---------//
		if(other.GetComponent<Traps_SpeedChange>())
		{
			if(!GamePlaySingletonData.b_normalLevel && GamePlaySingletonData.MainPlayerSystem._b_InSuperMode)
			{
				return;
			}

			Traps_SpeedChange trapsSpeedChange = other.GetComponent<Traps_SpeedChange>();

			// A disabled trap drops its override and resets the facing stage, so re-enabling it
			// applies the speed again.
			if(!trapsSpeedChange.b_onEnable)
			{
				_b_OverrideMoveSpeed_ByTraps = false;
				FacingStage_Chick = 0;
			}
			else
			{
				if(trapsSpeedChange.trapBase.Target_On_Chick && trapsSpeedChange.NeedDierction)
				{
					// The same as normal or running levels; other non-normal levels get no
					// directional speed.
					if(GamePlaySingletonData.b_normalLevel ||
					   (!GamePlaySingletonData.b_normalLevel && GamePlaySingletonData.b_paukourLevel))
					   {
						_b_OverrideMoveSpeed_ByTraps = true;
						OverrideMoveSpeed_InTrpas = trapsSpeedChange.SpeedRate;
						
						// The angle is between this chick's forward and the trap's push direction,
						// from 0 to 180.
						float angle = Vector3.Angle(transform.TransformDirection(Vector3.forward).normalized, trapsSpeedChange.SpeedUpDirection.normalized);

						// With SpeedRate 0.5: under 45 degrees gives 1.5, 45 to 135 gives 1, 135
						// or more gives 0.5.
						if(angle < 45)
						{
							if(FacingStage_Chick != 1)
							{
								crrtSpeedRate = 1f + trapsSpeedChange.SpeedRate;
								FacingStage_Chick = 1;
								characterstatus.OverrideMoveSpeed(crrtSpeedRate, false);
							}
						}
						else if(angle >= 45 && angle < 135)
						{
							if(FacingStage_Chick != 2)
							{
								crrtSpeedRate = 1f;
								FacingStage_Chick = 2;
								characterstatus.OverrideMoveSpeed(crrtSpeedRate, false);
							}
						}
						else if(angle >= 135)
						{
							if(FacingStage_Chick != 3)
							{
								FacingStage_Chick = 3;
								crrtSpeedRate = trapsSpeedChange.SpeedRate;
								characterstatus.OverrideMoveSpeed(crrtSpeedRate, false);
							}
						}
					}
				}
			}
		}

		if(other.name == "Bush_Col")
		{
			_b_InBush = true;
		}

		if(other.tag == "DieBox")
		{
			if(GamePlaySingletonData.b_LevelFinished || _b_LevelFinished || _b_InCage)
			{
				return;
			}

			if(GamePlaySingletonData.MainPlayerSystem._b_InSuperMode || _b_InSuperMode)
			{
				return;
			}
			
			if(GamePlaySingletonData.MainPlayerSystem._b_InRevive || _b_InRevive)
			{
				return;
			}
			
			if(GamePlaySingletonData.b_LevelFinished || _b_LevelFinished)
			{
				return;
			}

			if(_b_InBush && !GamePlaySingletonData.b_Animal_See_Player)
			{
				return;
			}

			// Stay kills a chick that was protected on entry but is still inside when the
			// protection ends. b_StayInDieBox lets it do so once.
			if(!b_StayInDieBox && !_b_LevelFinished && !GamePlaySingletonData.b_LevelFinished)
			{
				characterstatus.killer = other.gameObject;
				characterstatus.MainJI_Die(); 
				b_StayInDieBox = true;
			}
		}

		if(other.name == "DieBoxInPaukour")
		{
			// Unlike entry, the bush exemption here applies in every level mode.
			if(_b_LevelFinished || _b_InCage || GamePlaySingletonData.b_LevelFinished || _b_InSuperMode 
			   || _b_InRevive || (_b_InBush && !GamePlaySingletonData.b_Animal_See_Player) 
			   || GamePlaySingletonData.MainPlayerSystem._b_InSuperMode || GamePlaySingletonData.MainPlayerSystem._b_InRevive)
			{
				return;
			}
			
			if(!b_StayInDieBox && !_b_LevelFinished && !GamePlaySingletonData.b_LevelFinished)
			{
				characterstatus.killer = other.gameObject;
				characterstatus.MainJI_Die(); 
				b_StayInDieBox = true;
			}
		}

		if(other.name == "IntoFinishLine")
		{
			
			if(!IamMainPlayer)
			{
				return;
			}

			// Set on every stay frame while the main player is in the zone; exit clears it unless
			// the level is already finished.
			if(cam)
			{
				cam._IntoFinishZone = true;
			}
		}
		
		if(other.name == "Point_B")
		{
			Traps_Portal_Main portalMain = other.GetComponentInParent<Traps_Portal_Main>();

			if(portalMain.trapBase.Target_On_Chick)
			{
				// Staying on one portal point moves the parent to the other point's x and z,
				// keeping its height. Leaving either point clears _b_InPassingPortal, which stops
				// further jumps until PassPortalState is called again.
				if(_b_InPassingPortal)
				{
					transform.parent.position = new Vector3(portalMain.PointA.transform.position.x, 
					                                        transform.parent.position.y, 
					                                        portalMain.PointA.transform.position.z);
				}
			}
		}
		
		if(other.name == "Point_A")
		{
			Traps_Portal_Main portalMain = other.GetComponentInParent<Traps_Portal_Main>();
			
			if(portalMain.trapBase.Target_On_Chick)
			{
				if(_b_InPassingPortal)
				{
					transform.parent.position = new Vector3(portalMain.PointB.transform.position.x, 
					                                        transform.parent.position.y, 
					                                        portalMain.PointB.transform.position.z);
				}
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.GetComponent<Traps_SpeedChange>())
		{
			Traps_SpeedChange trapsSpeedChange = other.GetComponent<Traps_SpeedChange>();

			// Only traps aimed at chicks are undone, and only the main player restores its speed.
			// Followers just clear the override flag and stage.
			if(trapsSpeedChange.trapBase.Target_On_Chick)
			{
				_b_OverrideMoveSpeed_ByTraps = false;
				FacingStage_Chick = 0;

				if(IamMainPlayer)
				{
					// Normal levels return to MaxSpeed on a rocket and MinSpeed otherwise. Running
					// levels hand the correction to oilbucketmain when not in super mode.
					if(GamePlaySingletonData.b_normalLevel)
					{
						if(GamePlaySingletonData.MainPlayerSystem._b_OnRocket)
						{
							characterstatus.OverrideMoveSpeed(characterstatus.MaxSpeed, true);
						}
						else
						{
							characterstatus.OverrideMoveSpeed(characterstatus.MinSpeed, true);
						}
					}
					else 	//Not normal and super mode, will use parent chick's SpeedRate, which is 25.
					{
						if(!_b_InSuperMode)
						{
							if(!GamePlaySingletonData.b_paukourLevel)
							{
								if(GamePlaySingletonData.MainPlayerSystem._b_OnRocket)
								{
									characterstatus.OverrideMoveSpeed(characterstatus.MaxSpeed, true);
								}
								else
								{
									characterstatus.OverrideMoveSpeed(characterstatus.MinSpeed, true);
								}
							}
							else
							{
								GamePlaySingletonData.oilbucketmain.correctCurrentMoveSpeed();
							}
						}
						else
						{
							characterstatus.OverrideMoveSpeed(25, true);
						}
					}
				}
			}
		}

		if(other.name == "Bush_Col")
		{
			_b_InBush = false;
		}

		if(other.name == "Finish_Line")
		{
			b_onFinishLine = false;
		}

		if(other.name == "IntoFinishLine")
		{
			if(GamePlaySingletonData.b_LevelFinished || !IamMainPlayer)
			{
				return;
			}
			
			if(cam)
			{
				cam._IntoFinishZone = false;
			}
		}

		//Did this to prevent bunny shooting self chick//
		if(other.transform.parent)
		{
			// Leaving its own target's collider starts movement again: the rocket state for the
			// main player on a rocket, walking otherwise. Unlike entry, this also applies to the
			// main player.
			if(other.transform.parent.gameObject == characterstatus.myTarget)
			{
				_b_InIdle = false;

				if(_b_OnRocket && IamMainPlayer)
				{
					characterstatus.Skill_RocketState();
				}
				else
				{
					characterstatus.LocoState();
				}
			}
		}

		if (other.tag == "DieBox")
		{
			// Leaving any "DieBox" resets the guard, so a later stay can kill again.
			if(b_StayInDieBox)
			{
				b_StayInDieBox = false;
			}
		}

		if (other.name == "Point_B" || other.name == "Point_A")
		{
			_b_InPassingPortal = false;
		}
	}

	/// <summary>
	/// Waits one second; the level ends only if the main player is still on the finish line then.
	/// Cannon levels also call cannonmain.Finish.
	/// </summary>
	IEnumerator waitTime_FinishRewardsLevel()
	{
		yield return new WaitForSeconds(1.0f);

		if(b_onFinishLine)
		{
			GamePlaySingletonData._b_whetherCountTime = false;
			_b_LevelFinished = true;
			GamePlaySingletonData.FreezeOrReset_AllMonster();
			if(IamMainPlayer)
			{
				GamePlaySingletonData.b_LevelFinished = true;
			}

			if(GamePlaySingletonData.b_cannonLevel)
			{
				GamePlaySingletonData.cannonmain.Finish();
			}
		}

	}

	/// <summary>
	/// Records the finish on the top UI, then tells a CharacterSpawn, if one exists, to restore its
	/// free-hero level info.
	/// </summary>
	public void FinishLevel()
	{
		uistatictop._RecordLevelFinished();
		
		if(FindObjectOfType(typeof(CharacterSpawn)))
		{
			((CharacterSpawn)FindObjectOfType(typeof(CharacterSpawn))).RecoverFreeHeroLevelInfo();
		}
	}
}
