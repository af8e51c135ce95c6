/*
 * Wraps a serializable enum choosing between triggering at once or at a selected position.
 */
using UnityEngine;

[System.Serializable]
public class TriggerConditions{
	public TriggerCondition triggercondition;
	public enum TriggerCondition{
		AtOnce,
		Select_Position
	}
}
