using UnityEngine;
using Xunit;

// The main menu and the map build and start without an error.
public class MapSceneTests
{
	[Fact]
	public void MainMenuStartsOnTheLogInPanel()
	{
		Fresh.Start("Level_MainMenu");
		Fresh.Wait(0.5f);
		Assert.True(GameObject.Find("MainMenu/Panel_LogManager").activeInHierarchy);
		Assert.Null(GameObject.Find("MainMenu/SelectPanel"));
	}

	// The map shows the selected hero's name and the currency, and builds again over the managers
	// kept from the first visit, back from a level.
	[Fact]
	public void MapStartsWithHeroAndCurrencyAndAgainAfterALevel()
	{
		Fresh.Map();
		for (int visit = 0; visit < 2; visit++)
		{
			var hero = Object.FindObjectOfType<GameManager>().Characters[Data_Singleton.selectedHeroIndex].GetComponent<CharacterSystem>();
			Assert.Equal(hero.ChrBaseAttri.Name_ENG, Fresh.Text("Button_Hero/HeroName"));
			Assert.Equal(Singleton_GameCurrency.crrtCoin.ToString(), Fresh.Text("Panel_Coin/Label"));
			Assert.True(Singleton_GameCurrency.crrtCoin > 0);
			Fresh.Play("Level_2_3");
			Fresh.Load("Level_Main");
		}
	}
}
