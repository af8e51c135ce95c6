/*
 * Fires the cannon at the player while they stand in this trigger and are not in a bush. Entering
 * starts the clock, so the first marker appears on the next Update, and each later attempt comes
 * DeltaTime_Min to DeltaTime_Max seconds after the previous one. Each marker goes on the player's
 * snapped tile and is handed to Traps_Cannon_Anim, which drops the bullet three seconds later.
 * While a marker exists, attempts are skipped but still reset the clock.
 */
using UnityEngine;

public class Traps_Cannon_Main2 : MonoBehaviour {

	public string 	CHN_name;

					public float DeltaTime_Min	= 1.0f;
					public float DeltaTime_Max	= 3.0f;

					public string 	___________AnimingAttribute = "-------- Animing Attribute --------";

					public GameObject 	AnimingPrefab	= null;

					public GameObject 	BulletPrefab	= null;
					public float 	BulletInitialHeight	= 50;
					public float 	BulletInitialSpeed	= 20;

					public GameObject 	ExplorePrefab	= null;
					public string 	___________BulletAttribute = "-------- Bullet Attribute --------";

					public GameObject 	ExploreSFX		= null;
					public string 	___________ExploreAttribute = "-------- Explore Attribute --------";


	private bool 	PlayerIn			= false;
	private float 	timer				= 0;

	private GameObject animing			= null;
	private GameObject bullet			= null;

	// Use this for initialization
	void Start ()
	{
		PlayerIn		 = false;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			PlayerIn 	= true;
			timer		= Time.time;
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.tag == "Player")
		{
			// Checked every physics step, so hiding in a bush pauses spawning and leaving it
			// resumes spawning without restarting the clock.
			if (GamePlaySingletonData.MainPlayerSystem._b_InBush)
			{
				PlayerIn = false;
			}
			else
			{
				PlayerIn = true;
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player")
		{
			PlayerIn 	= false;
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// timer stays 0 until the player first enters, which keeps the trap idle until then.
		if (PlayerIn && timer <= Time.time && timer != 0)
		{
			SpawnAnimingPrefab();
			
			timer				= Random.Range(DeltaTime_Min , DeltaTime_Max) + Time.time;
		}
	}

	void SpawnAnimingPrefab()
	{
		if (animing == null)
		{
			Vector3 positionround;
			positionround = new Vector3();
			// Snaps to the 5-unit tile under the player, so x 12.7 gives 15 and x -28.5 gives -30.
			positionround.x = Mathf.RoundToInt(GamePlaySingletonData.MainPlayer.transform.position.x / 5) * 5;
			positionround.y = GamePlaySingletonData.MainPlayer.transform.position.y;
			positionround.z = Mathf.RoundToInt(GamePlaySingletonData.MainPlayer.transform.position.z / 5) * 5;

			animing = GameObject.Instantiate(AnimingPrefab , positionround + Vector3.up * 0.1f , Quaternion.identity) as GameObject;
			animing.transform.parent = gameObject.transform;
			animing.AddComponent<Traps_Cannon_Anim>().GetInfo_FromMain(3 , BulletPrefab , ExplorePrefab , BulletInitialHeight , BulletInitialSpeed, ExploreSFX);
		}
	}
}
