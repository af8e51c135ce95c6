using UnityEngine;

/// <summary>
/// Put on each skill explosion by CharacterSkillManager. An animal that enters one of its trigger
/// boxes gets the monster effects of skillCoreEffect: killed, stunned for DizzyTime, or drawn to
/// the explosion.
/// </summary>
public class ExploreBase : MonoBehaviour
{
	public SkillCoreEffect skillCoreEffect;

	void OnTriggerEnter(Collider other)
	{
		if(skillCoreEffect == null)
		{
			return;
		}

		Animal_Status animal = other.GetComponent<Animal_Status>();
		if(!animal)
		{
			return;
		}

		if(skillCoreEffect.On_MonsterDead)
		{
			Destroy(animal.gameObject);
			return;
		}

		if(skillCoreEffect.On_MonsterDizzy)
		{
			animal.ApplyDizzy(skillCoreEffect.DizzyTime);
		}

		if(skillCoreEffect.On_MonsterAlertFindChick && animal.targetBase)
		{
			animal.targetBase.transform.position = transform.position;
		}
	}
}
