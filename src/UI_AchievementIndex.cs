/*
 * Holds an achievement index number set in the Inspector, with no behaviour.
 */
using UnityEngine;

public class UI_AchievementIndex : MonoBehaviour {

	public int index;

}
