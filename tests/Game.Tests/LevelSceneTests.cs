using UnityEngine;
using Xunit;

public class LevelSceneTests
{
	// The managers alone: GameManager.Start reads the data lists and loads the seven hero prefabs.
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
}
