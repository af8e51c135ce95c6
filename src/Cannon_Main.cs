using UnityEngine;

/// <summary>
/// Controller of the cannon reward level (mode 5). A round is a run under cannon fire from the
/// start to the finish line. Each round ended on the line (Finish) counts in levelBase.currentRound,
/// raises the saved best (Data_Singleton.MaxRound_Cannon), shows the level-up banner and sends the
/// hero back to the start for the next round. After targetRoundPerLevel rounds the level is
/// complete and the summary shows.
/// </summary>
public class Cannon_Main : MonoBehaviour
{
	public RewardsLevel_Base levelBase = new RewardsLevel_Base();

	Vector3 startPosition;
	bool b_StartKnown;

	void Update()
	{
		// The start of every round is where the hero stands when the level begins.
		if(!b_StartKnown && GamePlaySingletonData.MainPlayer)
		{
			startPosition = GamePlaySingletonData.MainPlayer.transform.parent.position;
			b_StartKnown = true;
		}
	}

	/// <summary>
	/// Called when the help closes: the first round begins.
	/// </summary>
	public void RealStartGame()
	{
		levelBase.currentRound = 0;
	}

	public void Finish()
	{
		levelBase.currentRound += 1;

		if(levelBase.currentRound > Data_Singleton.MaxRound_Cannon)
		{
			Data_Singleton.MaxRound_Cannon = levelBase.currentRound;
			Data_Singleton.SaveMaxRound_Cannon();
		}

		if(levelBase.currentRound >= levelBase.targetRoundPerLevel)
		{
			GamePlaySingletonData.MainPlayerSystem.FinishLevel();
			return;
		}

		if(FindObjectOfType(typeof(UIPanel_RoundOfCannonLevel)))
		{
			((UIPanel_RoundOfCannonLevel)FindObjectOfType(typeof(UIPanel_RoundOfCannonLevel))).ShowLevelUpUI();
		}

		// Next round: back to the start, the level running again and its timer counting.
		CharacterSystem hero = GamePlaySingletonData.MainPlayerSystem;
		if(b_StartKnown)
		{
			hero.RepositionMyPosition(startPosition);
		}
		hero._b_LevelFinished = false;
		GamePlaySingletonData.b_LevelFinished = false;
		GamePlaySingletonData._b_whetherCountTime = true;

		if(FindObjectOfType(typeof(UI_StaticTop)))
		{
			((UI_StaticTop)FindObjectOfType(typeof(UI_StaticTop))).StartCountTime();
		}
	}
}
