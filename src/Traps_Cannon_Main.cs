/*
 * Runs a cannon that strikes random spots. After StartTimer seconds of game time, it repeatedly
 * picks a delay between MinTimer and MaxTimer. Each time, it tries to place an aiming marker on
 * one of the Traps_Cannon_Point children, and that marker drops its bullet three seconds later.
 * While the previous marker still exists, an attempt does nothing.
 */
using UnityEngine;

public class Traps_Cannon_Main : MonoBehaviour {

	public string 	CHN_name;
				
					public float 	StartTimer 			= 5.0f;
					public float 	MaxTimer 			= 0f;
					public float 	MinTimer 			= 0f;

					public string 	___________AnimingAttribute = "-------- Animing Attribute --------";

					public GameObject 	AnimingPrefab	= null;

					public GameObject 	BulletPrefab	= null;
					public float 	BulletInitialHeight	= 50;
					public float 	BulletInitialSpeed	= 20;

					public GameObject 	ExplorePrefab	= null;
					public string 	___________BulletAttribute = "-------- Bullet Attribute --------";

					public GameObject 	ExploreSFX		= null;
					public string 	___________ExploreAttribute = "-------- Explore Attribute --------";



	private float	timer 				= 0;
	private GameObject animing				= null;
	private GameObject bullet				= null;

	private Traps_Cannon_Point[] RandomPoint;

	// Use this for initialization
	void Start ()
	{
		// Compared against Time.time, so StartTimer acts as an absolute start time; 5 means the
		// first attempt comes after 5 seconds of play.
		timer 				= StartTimer;

		if (GetComponentInChildren<Traps_Cannon_Point>())
		{
			RandomPoint		 = GetComponentsInChildren<Traps_Cannon_Point>();
		}
		else if (!GetComponentInChildren<Traps_Cannon_Point>())
		{
			Debug.LogError("There is no cannon point with script of <Traps_Cannon_Point>  !!!");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Time.time > timer)
		{
			ResetTimer();
		}
	}

	void ResetTimer()
	{
		float randomNumber 	= Random.Range(MinTimer , MaxTimer);
		// The delay restarts whether or not a marker is placed. With both limits at their default
		// 0, a spawn is attempted every frame.
		timer 				= Time.time + randomNumber;
		SpawnAnimingPrefab();
	}

	void SpawnAnimingPrefab()
	{
		if (animing == null)
		{
			// Stays null when Start found no points, so nothing is ever spawned.
			if (RandomPoint != null)
			{
				int pointIndex = Random.Range(0 , RandomPoint.Length);
				animing = GameObject.Instantiate(AnimingPrefab , RandomPoint[pointIndex].transform.position + Vector3.up * 0.1f , RandomPoint[pointIndex].transform.rotation) as GameObject;
				animing.transform.parent = gameObject.transform;
				animing.AddComponent<Traps_Cannon_Anim>().GetInfo_FromMain(3 , BulletPrefab , ExplorePrefab , BulletInitialHeight , BulletInitialSpeed , ExploreSFX);
			}
		}
	}
}
