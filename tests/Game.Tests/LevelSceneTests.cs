using UnityEngine;
using Xunit;

public class LevelSceneTests
{
	// Each level scene builds and runs without an error, its HUD names it, and the hero walks to the
	// tile tapped 10 units ahead of the start.
	[Theory]
	[InlineData("Level_1_1")]
	[InlineData("Level_4_1")]
	[InlineData("Level_5_1")]
	[InlineData("Level_6_1")]
	public void LevelStarts(string scene)
	{
		Fresh.Start(scene);
		Fresh.Wait(1);
		Assert.Contains("Label_LevelName: " + scene, Start.Show());
		Input.Tap(640, 460);
		Fresh.Wait(2);
		Assert.Equal(new Vector3(0, 0, 10), GamePlaySingletonData.MainPlayer.transform.position);
	}
}
