using System.Linq;
using UnityEngine;
using Xunit;

// P1-P9 in the level scene (scenes/Level*.cs) as the map loads it, driven by taps and frames. The
// things stand on a ring round the start; Level.Things.cs lists where.
public class GameplayTests
{
	static GameObject Hero { get { return GamePlaySingletonData.MainPlayer; } }
	static Transform Rig { get { return Hero.transform.parent; } }
	static CharacterStatus Status { get { return Hero.GetComponent<CharacterStatus>(); } }
	static UI_StaticTop Hud { get { return Object.FindObjectOfType<UI_StaticTop>(); } }

	// The level (1-1) with the saved hero (and its saved skill power), its help cards closed.
	static void Level(int hero = 0, int skillPower = 0, string scene = "Level_1_1")
	{
		Fresh.Start();
		Data_Singleton.selectedHeroIndex = hero;
		Data_Singleton.SaveSelectedHeroIndex();
		Data_Singleton.SaveSkillPowerLevelOfHero(hero, skillPower);
		Fresh.Load(scene, 0.5f);
		Object.FindObjectOfType<UI_Help>()._Bttn_CloseHelpAnchor();
		Fresh.Wait(0.5f);
	}

	// A tap on the world point (x, z), then seconds of play.
	static void Tap(float x, float z, float seconds)
	{
		Fresh.TapAt(x, z);
		Fresh.Wait(seconds);
	}

	static void AssertAt(float x, float z)
	{
		Assert.Equal(new Vector3(x, 0, z), Rig.position);
	}

	// The tap target jumps to the tapped tile, which starts the path once, and the hero walks
	// there facing its way and idles.
	[Fact]
	public void TapOnGroundWalksTheHeroThere()
	{
		Level();
		GameObject target = Status.myTarget;
		Tap(20, 0, 0.1f);
		Assert.Equal(new Vector3(20, 0, 0), target.transform.position);
		Assert.Single(target.GetComponent<TargetMain_CameraRayToPosition>().tempPathPoints);
		Assert.Equal("Loco", Status.crrtState);
		Fresh.Wait(2);
		AssertAt(20, 0);
		Assert.Equal("Idle", Status.crrtState);
		Assert.Equal(90, Rig.rotation.eulerAngles.y, 0);
	}

	// A tap where no tile lies moves neither the target nor the hero.
	[Fact]
	public void TapOffTheGroundDoesNothing()
	{
		Level();
		Tap(20, 20, 2);
		Assert.Equal(Vector3.zero, Status.myTarget.transform.position);
		AssertAt(0, 0);
	}

	// The rocket hero's own skill at its saved power level 3: speed 10 + 8 for 4.5 seconds.
	[Fact]
	public void HeroSkillRunsAtItsSavedPowerForItsTime()
	{
		Level(1, 3);
		Hero.GetComponent<CharacterSkillManager>().DeploySkill(null, false);
		Tap(40, 0, 1);
		Assert.Equal(18, Rig.GetComponent<NavigationAgentComponent>().speed);
		Assert.Equal("Rocket", Status.crrtState);
		Assert.True(Rig.position.x > 17);
		Fresh.Wait(3.6f);
		Assert.Equal(10, Rig.GetComponent<NavigationAgentComponent>().speed);
		Assert.False(Hero.GetComponent<CharacterSystem>()._b_OnRocket);
	}

	// An item skill takes the item's power: the bomb item keeps 2 bombs alive, snapped to the tile.
	// A tap on one sets it off (the hero does not walk there), stunning the animal in its reach; the
	// other goes off after its 3 seconds.
	[Fact]
	public void ItemBombKeepsItsNumberAndGoesOffOnATap()
	{
		Level();
		Tap(0, -40, 5);
		var bomb = Object.FindObjectOfType<GameManager>().ItemSkills[0].GetComponent<SkillBaseData>();
		for (int i = 0; i < 3; i++)
		{
			Hero.GetComponent<CharacterSkillManager>().DeploySkill(bomb, true);
			Fresh.Wait(0.1f);
		}
		Assert.Equal(2, GamePlaySingletonData.Bombs.Length);
		Assert.All(GamePlaySingletonData.Bombs, b => Assert.Equal(new Vector3(0, 1, -40), b.transform.position));
		Assert.Equal("ItemSkill_Bomb", Status.crrtState);
		Tap(0, -35, 1);
		Tap(0, -40, 0.1f);
		AssertAt(0, -35);
		Assert.Single(GamePlaySingletonData.Bombs);
		Assert.True(Object.FindObjectOfType<Animal_Status>().b_InDizzy);
		Fresh.Wait(3);
		Assert.Empty(GamePlaySingletonData.Bombs);
		Fresh.Wait(0.6f);
		Assert.Null(Object.FindObjectOfType<ExploreBase>());
	}

	// The super hero's skill at power level 5 keeps the hero alive in a kill zone for 5.5 seconds;
	// staying there, it dies when they are over.
	[Fact]
	public void SuperSkillProtectsOnlyForItsTime()
	{
		Level(6, 5);
		Hero.GetComponent<CharacterSkillManager>().DeploySkill(null, false);
		Tap(-20, 25, 5);
		AssertAt(-20, 25);
		Assert.False(GamePlaySingletonData.b_Chick_Dying);
		Fresh.Wait(0.6f);
		Assert.True(GamePlaySingletonData.b_Chick_Dying);
	}

	// The kill zone, the fire jet, the contact trap and the rolling ball (which breaks on the
	// hero) each end in the hero's death, then the revive menu.
	[Theory]
	[InlineData(-20, 25, "DieBox", 4)]
	[InlineData(-25, 15, "FireJet", 4)]
	[InlineData(-30, 5, null, 4)]
	[InlineData(40, -5, null, 8)]
	public void TrapKillsTheHeroAndTheReviveMenuFollows(float x, float z, string killer, float seconds)
	{
		Level();
		Tap(x, z, seconds);
		Assert.Equal("Die", Status.crrtState);
		Assert.Equal(killer, Status.killer ? Status.killer.name : null);
		Assert.True(GamePlaySingletonData.b_Chick_Dying);
		Fresh.Wait(1.1f);
		Assert.True(Hud.Panel_Revive.activeSelf);
	}

	// The random cannon shells its point, where the hero stands.
	[Fact]
	public void RandomCannonShellKillsWhoStandsOnItsPoint()
	{
		Level();
		Tap(-25, -20, 5);
		Assert.Equal(new Vector3(-25, 0.1f, -20), Object.FindObjectOfType<Traps_Cannon_Anim>().transform.position);
		Fresh.Wait(6);
		Assert.Equal("Cannon_Explosion(Clone)", Status.killer.name);
	}

	// The tracking cannon marks the tile under the hero as it walks into the zone (at x -27, z -9:
	// tile -25, -10, not the -25, -5 that truncation gave), then, once that shell has fallen and its
	// next 1 to 3 seconds are up, the tile where it stands; that shell kills it.
	[Fact]
	public void TrackingCannonShellsThePlayersTile()
	{
		Level();
		Tap(-30, -10, 3);
		Traps_Cannon_Anim mark = Object.FindObjectsOfType<Traps_Cannon_Anim>().Single(a => a.transform.parent.name == "CannonTracking");
		Assert.Equal(new Vector3(-25, 0.1f, -10), mark.transform.position);
		Fresh.Wait(15);
		Assert.Equal("Cannon_Explosion(Clone)", Status.killer.name);
	}

	// Each step onto the switch flips the door (its tween lowers it, then raises it).
	[Fact]
	public void DoorSwitchFlipsTheDoor()
	{
		Level();
		Transform piece = Object.FindObjectOfType<Traps_Door_Men>().transform.Find("Piece");
		Assert.Equal(Vector3.one, piece.localScale);
		Tap(25, -20, 4);
		Assert.Equal(new Vector3(1, 0.1f, 1), piece.localScale);
		Tap(30, -10, 2);
		Tap(25, -20, 3);
		Assert.Equal(Vector3.one, piece.localScale);
	}

	// The hero sent onto pad A is at B after the portal's wait; leaving before it ends cancels it.
	[Fact]
	public void PortalSendsTheHeroToBAfterItsWait()
	{
		Level();
		Tap(15, -25, 3);
		AssertAt(15, -25);
		Fresh.Wait(1);
		AssertAt(-45, 0);
		Assert.Equal(new Vector3(-45, 0, 0), Status.myTarget.transform.position);

		Level();
		Tap(15, -25, 2.8f);
		Tap(0, 0, 4);
		AssertAt(0, 0);
	}

	// The exit portal lifts the hero out after its time and shows the summary.
	[Fact]
	public void ExitPortalEndsTheLevel()
	{
		Level();
		Tap(-10, 30, 3.3f);
		Assert.False(Hud.panelSummary.activeSelf);
		Fresh.Wait(1.2f);
		Assert.Equal(300, Rig.position.y);
		Assert.True(Hud.panelSummary.activeSelf);
	}

	// The finish line stops the level timer (running in level 1-2 once the help is closed),
	// finishes the level and freezes the traps.
	[Fact]
	public void FinishLineEndsTheLevel()
	{
		Level(0, 0, "Level_1_2");
		Assert.True(GamePlaySingletonData._b_whetherCountTime);
		Tap(0, 30, 3.5f);
		Assert.True(GamePlaySingletonData.b_LevelFinished);
		Assert.False(GamePlaySingletonData._b_whetherCountTime);
		Assert.True(GamePlaySingletonData.b_GameTimeInFreeze);
	}

	// The egg, the coin and the diamond each count once; walking over the coin's tile again
	// gives nothing more.
	[Fact]
	public void PickupsCountOnce()
	{
		Level();
		Tap(10, 30, 4);
		Tap(20, 25, 2);
		Tap(25, 15, 2);
		Tap(20, 25, 2);
		Assert.Equal(1, Level_Singleton._savedDumbChickInLevel);
		Assert.Equal(1, Level_Singleton._gotCoinInLevel);
		Assert.Equal(1, Level_Singleton._gotDiamondInLevel);
		Assert.Contains("EggNum_Label: 1", Start.Show());
	}

	// The bush makes the hero safe; the speed zone halves the speed, leaving it restores it;
	// near the animal the idle hero is scared.
	[Fact]
	public void BushSpeedZoneAndEnemyNearby()
	{
		Level();
		Tap(30, 5, 4);
		Assert.True(Hero.GetComponent<CharacterSystem>()._b_InBush);
		Assert.Equal("Safe", Status.crrtSafeState);
		Tap(30, -10, 2);
		Assert.False(Hero.GetComponent<CharacterSystem>()._b_InBush);
		Assert.Equal(5, Rig.GetComponent<NavigationAgentComponent>().speed);
		Tap(30, 0, 2);
		Assert.Equal(10, Rig.GetComponent<NavigationAgentComponent>().speed);
		Tap(0, 0, 4);
		Tap(0, -35, 4);
		Assert.Equal("Scared", Status.crrtState);
	}

	// The caged chick the hero reaches trails it and passes the portal behind it, until the
	// balloon item carries it off (it is gone after the item's 3 seconds).
	[Fact]
	public void RescuedChickFollowsThroughThePortalUntilTheBalloon()
	{
		Level();
		var chick = GameObject.Find("GamePlay/chicken/Chick_Caged/Agent/Chick").GetComponent<CharacterSystem>();
		Tap(5, -30, 4);
		Assert.False(chick._b_InCage);
		Assert.Equal(chick.transform.Find("Cube"), GamePlaySingletonData.theLastCubeInLine);
		Tap(0, 0, 5);
		Assert.Equal(3, Vector3.Distance(chick.transform.position, Hero.transform.position), 1);
		Tap(15, -25, 6);
		AssertAt(-45, 0);
		Assert.True(Vector3.Distance(chick.transform.position, Hero.transform.position) < 4);

		var balloon = Object.FindObjectOfType<GameManager>().ItemSkills[5].GetComponent<SkillBaseData>();
		Hero.GetComponent<CharacterSkillManager>().DeploySkill(balloon, true);
		Assert.Equal(Hero.transform.Find("Cube"), GamePlaySingletonData.theLastCubeInLine);
		Fresh.Wait(2.9f);
		Assert.True(chick.transform.position.y > 10);
		Fresh.Wait(0.2f);
		Assert.False(chick);
	}

	// Walking into the triggers plays the gate's animation and opens the help pop-up.
	[Fact]
	public void TriggersPlayAnimationAndShowHelp()
	{
		Level();
		var anim = Object.FindObjectOfType<Trigger_Enter_PlayAnimation>();
		Assert.Null(anim.animator.currentState);
		Tap(-5, -30, 4);
		Assert.Equal("Open", anim.animator.currentState);
		Tap(-15, -25, 2);
		Assert.Contains("Panel_HelpTrigger/Label_Text", Start.Show());
	}
}
