/*
 * Spins a flame around its vertical axis while game time runs. Every frame it keeps its box
 * collider and particle lifetime matched to fireLength. It kills characters or dazes animals
 * entering the flame, as trapBase allows.
 */
using UnityEngine;

public class Traps_FireBlaster : MonoBehaviour
{
	public TrapsBase trapBase;
	public float fireLength 	= 3;
	public float rotateSpeed 	= 5;
	public float DizzyTime;
	private ParticleSystem particle;

	// Use this for initialization
	void Start () 
	{
		particle = transform.GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (!GamePlaySingletonData.b_GameTimeInFreeze)
		{
			transform.Rotate(0 , - rotateSpeed * Time.deltaTime , 0);
		}

		transform.GetComponent<BoxCollider>().size = new Vector3(1 , transform.GetComponent<BoxCollider>().size.y , fireLength);
		// Centering at half the length makes the 1-unit-wide box run forward from the origin. With
		// fireLength 3 it spans z 0 to 3, and the particles live 0.15 seconds.
		transform.GetComponent<BoxCollider>().center = new Vector3(0 , 0 , fireLength / 2);
		particle.startLifetime = fireLength / 20;
	}

	void OnTriggerEnter(Collider other)
	{
		if (trapBase.Target_On_Chick)
		{
			if (other.GetComponent<CharacterStatus>())
			{
				// 霸體時不動作.
				if (other.GetComponent<CharacterSystem>()._b_InCage || other.GetComponent<CharacterSystem>()._b_InSuperMode || other.GetComponent<CharacterSystem>()._b_InRevive)
				{
					return;
				}

				other.GetComponent<CharacterStatus>().killer = gameObject;
				other.GetComponent<CharacterStatus>().MainJI_Die();

				// 如果是第一次被火噴死
				if (Singleton_Achievement.Kill_By_Fire == 0)
				{
					Singleton_Achievement.Kill_By_Fire = 1;
					Singleton_Achievement.SaveKill_By_Fire();
				}
			}
		}
		if (trapBase.Target_On_Animal)
		{
			if (other.GetComponent<Animal_Status>())
			{
				other.GetComponent<Animal_Status>().ApplyDizzy(DizzyTime);
			}
		}
	}
}
