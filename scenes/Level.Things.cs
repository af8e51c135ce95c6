// One of each thing the gameplay scripts handle, each on its own tile of the ring round the start
// (x, z; tap 640 + 10x, 360 + 10z from the start):
//   finish line (0, 30), egg (10, 30), coin (20, 25), diamond (25, 15), bush (30, 5),
//   rolling ball lane x = 40 (the ball sets off from z -25 at 2 units a second; tap (40, -5)),
//   speed zone (30, -10), door switch (25, -20) with its door at (35, -20), portal A (15, -25) to
//   B (-45, 0), caged chick (5, -30), animation trigger (-5, -30), help trigger (-15, -25),
//   cannon at random points (-25, -20), cannon tracking the player (-30, -10), contact trap (-30, 5),
//   fire jet (-25, 15), kill zone (-20, 25), exit portal (-10, 30), and an animal at (0, -42) that the
//   hero sees from (0, -35).
using UnityEngine;
using static Build;

public static partial class Level
{
	static void Things(GameObject play, int mode)
	{
		GameObject things = Go(play, "Things");
		Zone(things, "Finish_Line", 0, 30, 4);
		Zone(things, "IntoFinishLine", 0, 30, 9);
		Zone(things, "Egg", 10, 30, 2).tag = "Enemy_footPrint";
		Zone(things, "Coin", 20, 25, 2).tag = "Coin";
		Zone(things, "Diamond", 25, 15, 2).tag = "Diamond";
		Zone(things, "Bush_Col", 30, 5, 4);
		Zone(things, "SpeedZone", 30, -10, 4, typeof(Traps_SpeedChange));
		// A kill zone; the running level's are known by name.
		GameObject kill = Zone(things, mode == 4 ? "DieBoxInPaukour" : "DieBox", -20, 25, 4);
		if (mode != 4) kill.tag = "DieBox";
		Zone(things, "ContactTrap", -30, 5, 4, typeof(Traps_NormalDamage)).GetComponent<Traps_NormalDamage>().trapBase = new TrapsBase();
		GameObject fire = Zone(things, "FireJet", -25, 15, 1, typeof(ParticleSystem), typeof(Traps_FireBlaster));
		fire.GetComponent<Traps_FireBlaster>().trapBase = new TrapsBase();
		Zone(things, "Exit", -10, 30, 4, typeof(Trigger_To_Passing)).GetComponent<Trigger_To_Passing>().timer = 1;

		// The rolling ball: pushed once along +z down its lane, gone at the lane's end.
		GameObject ball = Go(things, "DieBall", typeof(SphereCollider), typeof(Rigidbody));
		ball.tag = "DieBox";
		ball.transform.position = new Vector3(40, 1, -25);
		ball.GetComponent<SphereCollider>().isTrigger = true;
		ball.GetComponent<SphereCollider>().radius = 1.5f;
		ball.AddComponent<DieBall_CC>().speed = 2;
		Zone(things, "DieBall_Destory", 40, 40, 4);

		// The door switch and its door, a piece that an NGUI tween raises and lowers.
		var pad = Zone(things, "DoorSwitch", 25, -20, 4, typeof(Traps_Door_Open)).GetComponent<Traps_Door_Open>();
		var door = Add<Traps_Door_Men>(things, "Door");
		door.transform.position = new Vector3(35, 0, -20);
		var raise = Add<TweenScale>(door.gameObject, "Piece");
		raise.from = new Vector3(1, 0.1f, 1);
		pad.door = new[] { new Door { doors = new[] { door }, initialState_Up = true } };

		// The portal: stepping onto pad A (sent there) goes to B after its wait.
		var portal = Add<Traps_Portal_Main>(things, "Portal");
		portal.PointA = Zone(portal.gameObject, "Point_A", 15, -25, 4, typeof(Traps_PointA));
		portal.PointB = Zone(portal.gameObject, "Point_B", -45, 0, 4);

		Cannons(things);

		var anim = Zone(things, "AnimationTrigger", -5, -30, 4, typeof(Trigger_Enter_PlayAnimation)).GetComponent<Trigger_Enter_PlayAnimation>();
		anim.animator = Add<Animator>(anim.gameObject, "Gate");
		anim.clipStateName = "Open";
		Zone(things, "HelpTrigger", -15, -25, 4, typeof(Trigger_For_HelpUI));

		Chick(Go(play, "chicken/Chick_Caged"), 5, -30);
		Animal(play, 0, -42);
	}

	// A trigger box of size x 2 x size on the tile at (x, z), standing on the ground (a tile is laid there).
	static GameObject Zone(GameObject parent, string name, float x, float z, float size, params System.Type[] components)
	{
		GameObject go = Go(parent, name, components);
		go.transform.position = new Vector3(x, 0, z);
		Tile(x, z);
		var box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.center = new Vector3(0, 1, 0);
		box.size = new Vector3(size, 2, size);
		return go;
	}

	// The cannon that shells a random one of its points, and the one that shells the player's tile
	// while the player stands in its zone: a marker, after 3 s a shell falling onto it, and the
	// explosion that kills whoever stands there.
	static void Cannons(GameObject things)
	{
		GameObject aim = Prefab("Cannon_Aim", typeof(BoxCollider));
		GameObject shell = Prefab("Cannon_Shell", typeof(SphereCollider), typeof(Rigidbody));
		shell.GetComponent<SphereCollider>().isTrigger = true;
		shell.GetComponent<Rigidbody>().isKinematic = true;
		GameObject blast = Prefab("Cannon_Explosion", typeof(BoxCollider));
		blast.tag = "DieBox";
		blast.GetComponent<BoxCollider>().isTrigger = true;
		blast.GetComponent<BoxCollider>().size = new Vector3(4, 4, 4);
		GameObject sfx = Prefab("Cannon_SFX", typeof(AudioSource));

		var random = Add<Traps_Cannon_Main>(things, "Cannon");
		random.transform.position = new Vector3(-25, 0, -20);
		Go(random.gameObject, "Point", typeof(Traps_Cannon_Point));
		Tile(-25, -20);
		random.MinTimer = 1;
		random.MaxTimer = 3;
		random.AnimingPrefab = aim; random.BulletPrefab = shell; random.ExplorePrefab = blast; random.ExploreSFX = sfx;

		var tracking = Zone(things, "CannonTracking", -30, -10, 4, typeof(Traps_Cannon_Main2)).GetComponent<Traps_Cannon_Main2>();
		tracking.AnimingPrefab = aim; tracking.BulletPrefab = shell; tracking.ExplorePrefab = blast; tracking.ExploreSFX = sfx;
	}

	// A chick of the level (caged until freed): the same rig as the hero's, its target moved by the
	// line it follows instead of by taps. Its body is a trigger, so that the hero's touch frees it.
	static void Chick(GameObject rig, float x, float z)
	{
		rig.transform.position = new Vector3(x, 0, z);
		Tile(x, z);
		GameObject target = Target(rig, false);
		GameObject chick = Go(Agent(rig, target), "Chick", typeof(BoxCollider), typeof(CharacterSystem), typeof(CharacterStatus));
		chick.GetComponent<BoxCollider>().center = new Vector3(0, 1, 0);
		chick.GetComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		chick.GetComponent<BoxCollider>().isTrigger = true;
		chick.GetComponent<CharacterSystem>().characterstatus = chick.GetComponent<CharacterStatus>();
		chick.GetComponent<CharacterStatus>().myTarget = target;
		Go(chick, "Cube").transform.localPosition = new Vector3(0, 0, -3);
	}

	// An animal (layer 16, which the hero's enemy sphere notices) with the object it walks to.
	static void Animal(GameObject play, float x, float z)
	{
		GameObject animal = Go(play, "Animals/Animal", typeof(Rigidbody));
		animal.GetComponent<Rigidbody>().isKinematic = true;
		animal.transform.position = new Vector3(x, 0, z);
		GameObject body = Go(animal, "Body", typeof(BoxCollider), typeof(Animal_Status));
		body.layer = 16;
		body.GetComponent<BoxCollider>().center = new Vector3(0, 1, 0);
		body.GetComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		GameObject goal = Go(play, "Animals/Animal_Target");
		goal.transform.position = animal.transform.position;
		body.GetComponent<Animal_Status>().targetBase = goal;
	}
}
