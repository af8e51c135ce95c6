using UnityEngine;

/// <summary>
/// Controller of the parkour reward level (mode 4). From RealStartGame on, the distance the hero has
/// got from its start is RewardsLevel_Base.currentDistance (whole units, never going back). The run
/// ends at the finish line (Finish: the summary shows) or in death; either way a distance beyond
/// the saved best becomes Data_Singleton.MaxDistance_Paukour.
/// </summary>
public class OilBucket_Main : MonoBehaviour
{
	[HideInInspector]
	public bool b_Running;
	Vector3 startPosition;

	public void RealStartGame()
	{
		RewardsLevel_Base.currentDistance = 0;
		if(GamePlaySingletonData.MainPlayer)
		{
			startPosition = GamePlaySingletonData.MainPlayer.transform.position;
			b_Running = true;
		}
	}

	void Update()
	{
		if(!b_Running || !GamePlaySingletonData.MainPlayer)
		{
			return;
		}

		Vector3 run = GamePlaySingletonData.MainPlayer.transform.position - startPosition;
		run.y = 0;
		if((int)run.magnitude > RewardsLevel_Base.currentDistance)
		{
			RewardsLevel_Base.currentDistance = (int)run.magnitude;
		}

		if(GamePlaySingletonData.b_Chick_Dead)
		{
			EndRun();
		}
	}

	void EndRun()
	{
		b_Running = false;
		if(RewardsLevel_Base.currentDistance > Data_Singleton.MaxDistance_Paukour)
		{
			Data_Singleton.MaxDistance_Paukour = RewardsLevel_Base.currentDistance;
			Data_Singleton.SaveMaxDistance_Paukour();
		}
	}

	public void Finish()
	{
		EndRun();
		GamePlaySingletonData.MainPlayerSystem.FinishLevel();
	}

	/// <summary>
	/// Gives the hero back its own speed (walking, or on a rocket) with the speed zone it stands in.
	/// </summary>
	public void correctCurrentMoveSpeed()
	{
		CharacterSystem hero = GamePlaySingletonData.MainPlayerSystem;
		if(!hero)
		{
			return;
		}

		hero.characterstatus.OverrideMoveSpeed(hero._b_OnRocket ? hero.characterstatus.MaxSpeed : hero.characterstatus.MinSpeed, true);
		if(hero._b_OverrideMoveSpeed_ByTraps)
		{
			hero.characterstatus.OverrideMoveSpeed(hero.OverrideMoveSpeed_InTrpas, false);
		}
	}

	/// <summary>
	/// A chick has left the line (carried off by the balloon): the chick count of the HUD rolls one
	/// down.
	/// </summary>
	public void CaculateDownDumbChicken()
	{
		if(Level_Singleton._savedDumbChickInLevel <= 0)
		{
			return;
		}

		UI_StaticTop uistatictop = (UI_StaticTop)FindObjectOfType(typeof(UI_StaticTop));
		if(uistatictop)
		{
			uistatictop._GetInitialNum(Level_Singleton._savedDumbChickInLevel);
		}
		Level_Singleton._savedDumbChickInLevel -= 1;
		if(uistatictop)
		{
			uistatictop._StartToRollingNumber(Level_Singleton._savedDumbChickInLevel);
		}
	}
}
