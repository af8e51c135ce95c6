using UnityEngine;
using Xunit;

public class TriggerTests
{
	// P9: the hero walking into the trigger plays the animation and restarts the tween under it.
	[Fact]
	public void PlayerEnteringTriggerPlaysAnimation()
	{
		Fresh.Start();
		var trigger = new GameObject("Trigger");
		trigger.AddComponent<BoxCollider>().isTrigger = true;
		var play = trigger.AddComponent<Trigger_Enter_PlayAnimation>();
		play.animator = new GameObject("Gate").AddComponent<Animator>();
		play.clipStateName = "Open";
		var hero = new GameObject("Hero") { tag = "Player" };
		hero.AddComponent<BoxCollider>();
		hero.AddComponent<Rigidbody>();
		hero.transform.position = new Vector3(10, 0, 0);

		Fresh.Wait(0.1f);
		Assert.Null(play.animator.currentState);
		hero.transform.position = Vector3.zero;
		Fresh.Wait(0.1f);
		Assert.Equal("Open", play.animator.currentState);
	}
}
