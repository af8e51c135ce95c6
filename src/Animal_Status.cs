using UnityEngine;

/// <summary>
/// State of an enemy animal. targetBase is the object it walks to (traps and portals move it).
/// ApplyDizzy stuns it for a time; b_InDizzy stays true until that time has passed, and a longer
/// stun replaces a shorter one.
/// </summary>
public class Animal_Status : MonoBehaviour
{
	public GameObject targetBase;

	[HideInInspector]
	public bool b_InDizzy;
	float timer_Dizzy;

	public void ApplyDizzy(float time)
	{
		if(time <= 0)
		{
			return;
		}

		if(Time.time + time > timer_Dizzy)
		{
			timer_Dizzy = Time.time + time;
		}
		b_InDizzy = true;
	}

	void Update()
	{
		if(b_InDizzy && Time.time >= timer_Dizzy)
		{
			b_InDizzy = false;
		}
	}
}
