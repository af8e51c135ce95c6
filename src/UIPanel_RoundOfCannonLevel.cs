/*
 * Keeps an in-level label showing progress against the saved best, refreshed every frame:
 * remaining rounds on a cannon level, or distance on a running level. It also plays a level-up
 * banner when asked.
 */
using UnityEngine;

public class UIPanel_RoundOfCannonLevel : MonoBehaviour 
{
	private UILabel label_round;

	private GameObject levelUp;

	void Start () 
	{
		label_round=transform.FindChild("Label").GetComponent<UILabel>();
	
		levelUp=transform.FindChild("Label_LevelUp").gameObject;

		// The banner starts hidden; ShowLevelUpUI reveals it.
		levelUp.SetActive(false);
	}



	public void ShowLevelUpUI()
	{
		levelUp.SetActive(true);

		// Rewinding each tween first lets a later level-up replay the banner from its start; the
		// sound plays only if the banner carries an AudioSource.
		UITweener[] tweens=levelUp.transform.GetComponentsInChildren<UITweener>();

		for(int i=0;i<tweens.Length;i++)
		{
			tweens[i].ResetToBeginning();
			tweens[i].Play();
		}

		if(levelUp.transform.GetComponent<AudioSource>())
		{
			levelUp.transform.GetComponent<AudioSource>().Play();
		}
	}


	void Update()
	{
		if(GamePlaySingletonData.b_cannonLevel)
		{
			// Example: a target of 10 rounds with 3 played gives 7 left.
			int rounds=GamePlaySingletonData.cannonmain.levelBase.targetRoundPerLevel-GamePlaySingletonData.cannonmain.levelBase.currentRound;

			// Chinese gets Chinese text; English, Thai and Vietnamese share the English text, and
			// any other language leaves the label unchanged.
			if(GamePlaySingletonData.selectedLangue==SystemLanguage.Chinese)
			{
				label_round.text="剩余次数: "+rounds.ToString()+"\n历史最高:"+Data_Singleton.MaxRound_Cannon.ToString();
			}
			else if(GamePlaySingletonData.selectedLangue==SystemLanguage.English)
			{
				label_round.text = "LeftRounds: "+rounds.ToString()+ "\nHighest:" + Data_Singleton.MaxRound_Cannon.ToString();
			}
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
			{
                label_round.text = "LeftRounds: " + rounds.ToString() + "\nHighest:" + Data_Singleton.MaxRound_Cannon.ToString();
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
			{
				label_round.text = "LeftRounds: "+rounds.ToString()+ "\nHighest:" + Data_Singleton.MaxRound_Cannon.ToString();
			}
		}


		
		else if(GamePlaySingletonData.b_paukourLevel)
		{
			if(GamePlaySingletonData.selectedLangue==SystemLanguage.Chinese)
			{
				label_round.text = "距离: " +RewardsLevel_Base.currentDistance.ToString() + "\n 历史最高:"+Data_Singleton.MaxDistance_Paukour.ToString();
			}
			else if(GamePlaySingletonData.selectedLangue==SystemLanguage.English)
			{
				label_round.text = "Distance: " +RewardsLevel_Base.currentDistance.ToString()  +"\nHighest:"+Data_Singleton.MaxDistance_Paukour.ToString();
			}
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Thai)
			{
                label_round.text = "Distance: " + RewardsLevel_Base.currentDistance.ToString() + "\nHighest:" + Data_Singleton.MaxDistance_Paukour.ToString();
            }
            else if (GamePlaySingletonData.selectedLangue == SystemLanguage.Vietnamese)
			{
				label_round.text = "Distance: " +RewardsLevel_Base.currentDistance.ToString()  +"\nHighest:"+Data_Singleton.MaxDistance_Paukour.ToString();
			}
		}
	}
}
