using UnityEngine;

/// <summary>
/// Progress of a reward level: the rounds of the cannon level (rounds left = targetRoundPerLevel -
/// currentRound) and the distance run in the running level.
/// </summary>
[System.Serializable]
public class RewardsLevel_Base
{
	public static int currentDistance;

	public int targetRoundPerLevel;
	public int currentRound;
}
