using UnityEngine;
using Xunit;

public class LevelSceneTests
{
	// The managers alone, after the saved data is loaded as the map's and the HUD's Awake do:
	// GameManager.Start reads the lists and loads the seven hero prefabs with their skills.
	[Fact]
	public void ManagersStart()
	{
		Fresh.Start();
		Application.SceneBuilder = name => { Managers.Create(); return true; };
		Data_Singleton.LoadAllOfSingletonData();
		Engine.LoadNow("Empty");
		Fresh.Wait(0.1f);
		GameManager gm = Object.FindObjectOfType<GameManager>();
		Assert.Equal(7, gm.Characters.Length);
		Assert.All(gm.Characters, c => Assert.NotNull(c.GetComponent<CharacterSkillManager>().skills));
		Assert.Equal(7, gm.ItemSkills.Length);
		Assert.NotEmpty(gm.helpText);
	}

	// Each level scene builds and runs without an error, its HUD names it, and the hero walks to the
	// tile tapped 10 units ahead of the start.
	[Theory]
	[InlineData("Level_1_1")]
	[InlineData("Level_1_6_1")]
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
