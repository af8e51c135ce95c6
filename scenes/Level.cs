// The level scenes Level_<mode>_<index>[_<secondary>] (and Level_4_1, Level_5_1, Level_6_1): one plain
// level shared by these names, with the HUD, the hero and one of each thing the gameplay scripts handle.
// The camera looks straight down on the hero from above, 10 screen pixels to a world unit: a tile
// (5 x 5 units, tag Ground, layer 8; Ground below says where they lie) is 50 pixels, and once the
// camera has caught up with the hero, `tap x y` reaches the world point
// (hero.x + (x - 640) / 10, hero.z + (y - 360) / 10). The hero starts
// at (0, 0); from there the screen shows x from -64 to 64 and z from -36 to 36. The things stand on a
// ring about 30 units round the start (Level.Things.cs lists them), each reached by a straight walk
// from the start that meets nothing else; the finish line is straight ahead at (0, 30).
using UnityEngine;
using static Build;

public static partial class Level
{
	// Height of the camera above the ground: 10 pixels to a unit at the 20 degree view the HUD sets.
	const float CameraHeight = 204.165f;

	public static void Create(string name)
	{
		// UI_StaticTop.Awake sets the kind of level that UI_Help.Awake reads, and loads the saved hero
		// choice that CharacterSpawn.Awake reads.
		Engine.ExecutionOrder[typeof(UI_StaticTop)] = -20;
		Engine.ExecutionOrder[typeof(UI_Help)] = -10;
		Engine.ExecutionOrder[typeof(CharacterSpawn)] = -10;
		Managers.Create();
		int mode = int.Parse(name.Split('_')[1]);

		GameObject play = Go(null, "GamePlay");
		Camera cam = Add<Camera>(play, "Camera_M/Camera_Perspective");
		cam.gameObject.AddComponent<NewCamera_Switch>();
		cam.transform.position = new Vector3(0, CameraHeight, 0);
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
		Hero(play);
		Go(play, "chicken");
		Add<List_Score>(play, "List_Score");
		if (mode == 4) Go(play, "OilBucket_Main", typeof(OilBucket_Main));
		if (mode == 5) Add<Cannon_Main>(play, "Cannon_Main").levelBase.targetRoundPerLevel = 3;
		Ground(play);
		Things(play, mode);
		Hud(mode);
		Help();
		Services();
	}

	// The hero's rig: CharacterSpawn on the navigation agent puts the chosen hero prefab under it; the
	// tap target beside it is what the agent chases and what the hero walks to.
	static void Hero(GameObject play)
	{
		GameObject player = Go(play, "Player");
		GameObject target = Target(player, true);
		GameObject agent = Agent(player, target);
		agent.AddComponent<CharacterSpawn>();
	}

	// A walk target, with the trigger whose exit sets its chick walking again.
	static GameObject Target(GameObject rig, bool taps)
	{
		GameObject target = Go(rig, "Target", typeof(TargetMain_CameraRayToPosition));
		var tm = target.GetComponent<TargetMain_CameraRayToPosition>();
		tm.b_UsePathTracking = taps;
		tm.enabled = taps;
		if (taps) target.AddComponent<LineRenderer>();
		var box = Add<BoxCollider>(target, "Trigger");
		box.isTrigger = true;
		box.center = new Vector3(0, 1, 0);
		return target;
	}

	static GameObject Agent(GameObject rig, GameObject target)
	{
		GameObject agent = Go(rig, "Agent", typeof(Rigidbody), typeof(NavigationAgentComponent), typeof(SteerTargetControl));
		agent.GetComponent<Rigidbody>().isKinematic = true;
		agent.GetComponent<SteerTargetControl>().m_chaseObject = target;
		return agent;
	}

	// The floor: tiles of 5 x 5 units whose tops are at height 0, at the start and round it, along the
	// lines x = 0 (z -40 to 35) and z = 0 (x -45 to 40), down the ball's lane, and under each thing.
	static GameObject ground;
	static void Ground(GameObject play)
	{
		ground = Go(play, "Ground");
		for (int i = -45; i <= 40; i += 5)
		{
			Tile(i, 0);
			if (i >= -40 && i <= 35) Tile(0, i);
			if (i >= -25 && i <= 35) Tile(40, i);
			if (i >= -5 && i <= 5) { Tile(i, -5); Tile(i, 5); }
		}
	}
	static void Tile(float x, float z)
	{
		string name = "Tile_" + x + "_" + z;
		if (ground.transform.Find(name)) return;
		var tile = Add<BoxCollider>(ground, name);
		tile.gameObject.tag = "Ground";
		tile.gameObject.layer = 8;
		tile.transform.position = new Vector3(x, 0, z);
		tile.center = new Vector3(0, -0.5f, 0);
		tile.size = new Vector3(5, 1, 5);
	}

	// The service wrappers the HUD looks for: recording, the interstitial and rewarded ads, sharing.
	// The iOS one keeps itself across scenes, so it is made only when absent.
	static void Services()
	{
		if (!Object.FindObjectOfType<IOSNative_Control>()) Go(null, "IOSNative_Control", typeof(IOSNative_Control));
		Go(null, "Services", typeof(EveryPlay_Control), typeof(Chartboost_Control), typeof(FacebookSocial_Control));
	}
}
