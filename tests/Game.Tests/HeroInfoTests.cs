using System.Linq;
using UnityEngine;
using Xunit;

// The hero screen of the map (job L8), through the map scene and the handlers its buttons call.
public class HeroInfoTests
{
	// The map with Easy level 3 unlocked (the panel opens from Easy level 2; at 3 the hero guide is
	// over) and the given keys saved, and the hero panel opened by the map's hero button.
	static UIPanel_HeroInfo Open(params (string key, int value)[] saved)
	{
		Fresh.Map(saved.Append(("unlockedLvl_Easy", 3)).ToArray());
		return OpenPanel();
	}
	static UIPanel_HeroInfo OpenPanel()
	{
		Object.FindObjectOfType<UI_MainLevel>().ButtonClick_OpenHeroInfo();
		return Object.FindObjectOfType<UIPanel_HeroInfo>();
	}

	static GameObject Find(string path) { return GameObject.Find("Panel_HeroInfo/Panel/" + path); }
	static string Text(string path) { return Find(path).GetComponent<UILabel>().text; }
	static string Cost() { return Text("Panel/Button_OK/Animation/Label_AllCost"); }
	static BaseAttribute Hero(int i) { return Object.FindObjectOfType<List_Character>().Characters[i].ChrBaseAttri; }

	// Before Easy level 2 the hero button opens nothing. Browsing in Chinese (the language the
	// other screens test as SystemLanguage.Chinese) shows each hero's name, icon, lock and price,
	// wraps round both ways with its model shown, and the description reads in that language.
	[Fact]
	public void BrowsesEveryHeroInTheSelectedLanguage()
	{
		Fresh.Map();
		Assert.Null(OpenPanel());

		Fresh.Start();
		PlayerPrefs.SetInt("unlockedLvl_Easy", 3);
		GamePlaySingletonData.selectedLangue = SystemLanguage.Chinese;
		Fresh.Load("Level_Main");
		UIPanel_HeroInfo panel = OpenPanel();
		Assert.Equal(Hero(0).Name_CHN, Text("Panel/Label_HeroName"));
		Assert.NotNull(GameObject.Find("UIPanel_HeroObjects/" + Hero(0).Name_System));
		Assert.Equal("选择", Cost());
		panel.Bttn_OpenHeroInfo();
		Assert.Equal(Hero(0).Descrtiption, Text("Panel/Panel_Info/Anim/Label_Des"));
		panel.BttnClick_PreviousHero();
		Assert.Null(Find("Panel/Panel_Info"));
		Assert.NotNull(GameObject.Find("UIPanel_HeroObjects/" + Hero(6).Name_System));
		Assert.Equal(Hero(6).Name_CHN, Text("Panel/Label_HeroName"));
		Assert.NotNull(Find("Panel_Lock_MysteryOdd"));
		panel.BttnClick_NextHero();
		for (int i = 1; i <= 5; i++)
		{
			panel.BttnClick_NextHero();
			Assert.Equal(Hero(i).Name_CHN, Text("Panel/Label_HeroName"));
			Assert.Equal(Hero(i).Icon.name, Find("Panel/Panel_HeroInfo/Icon").GetComponent<UISprite>().spriteName);
			Assert.Equal("x" + Object.FindObjectOfType<List_Character>().Characters[i].ChrUnlockCost.DiamondCost, Text("Panel_Lock/Button/Label_Cost"));
			Assert.Equal("购买", Cost());
		}
		Fresh.NoErrors();
	}

	// The free version pays unlocks in diamonds and opens the shop when short; the other build pays
	// coins and opens the not-enough-coin panel. Short takes nothing; enough unlocks, saves and
	// marks achievement 6. (First run: 500 coins, 20 diamonds; hero 1 costs 20 diamonds, hero 2 40.)
	[Fact]
	public void UnlockPaysInTheBuildsCurrencyOrTakesNothing()
	{
		UIPanel_HeroInfo panel = Open();
		panel.BttnClick_NextHero();
		panel.BttnClick_NextHero();
		panel.Bttn_UnlockHero();
		Assert.NotNull(GameObject.Find("Panel_Shop"));
		Assert.Equal(20, Singleton_GameCurrency.crrtDiamond);
		Assert.Equal(0, Data_Singleton.HeroUnlocked[2]);
		panel.BttnClick_PreviousHero();
		Fresh.Press("UIPanel_HeroInfo.Bttn_UnlockHero");
		Assert.Equal(0, PlayerPrefs.GetInt("crrtDiamond", -1));
		Assert.Equal(1, PlayerPrefs.GetInt("HeroUnlocked1"));
		Assert.Null(Find("Panel_Lock"));
		Assert.Equal("Select", Cost());
		Assert.Equal(1, Singleton_Achievement.Achievement_Get[6]);

		GamePlaySingletonData.b_FreeVersion = false;
		panel.BttnClick_NextHero();
		Assert.Equal("x2000", Text("Panel_Lock/Button/Label_Cost"));
		panel.Bttn_UnlockHero();
		Assert.NotNull(GameObject.Find("Panel_NotEnoughCoin"));
		Assert.Equal(500, Singleton_GameCurrency.crrtCoin);
		Singleton_GameCurrency.crrtCoin = 2100;
		panel.Bttn_UnlockHero();
		Assert.Equal(100, PlayerPrefs.GetInt("crrtCoin"));
		Assert.Equal(1, PlayerPrefs.GetInt("HeroUnlocked2"));
		Fresh.NoErrors();
	}

	// Each stat: staging a slot costs the slots above the saved level up to it, in the chosen
	// currency; OK pays, saves the level and clears the stage; too little takes nothing and opens
	// the shop. Move speed by slot toggle in coins, cool-down by Add in diamonds, skill power from a
	// saved level 2 up to the last slot. (Slot i of hero 1 costs 100*i coins or i diamonds.)
	[Fact]
	public void UpgradesEachStatForTheSlotsAboveTheSavedLevel()
	{
		UIPanel_HeroInfo panel = Open(("HeroUnlocked1", 1), ("Hero_1_SkillPowerLevel", 2));
		panel.BttnClick_NextHero();

		panel.BttnClick_Toggle_MoveSpeed04();
		Assert.Equal("Gold 600", Cost());
		panel.BttnClick_Ok();
		Assert.NotNull(GameObject.Find("Panel_Shop"));
		Assert.Equal(500, Singleton_GameCurrency.crrtCoin);
		Assert.Equal(0, Data_Singleton.LevelOfHeroInfo[1].Level_MoveSpeed);
		Singleton_GameCurrency.crrtCoin = 1000;
		panel.BttnClick_Toggle_MoveSpeed04();
		panel.BttnClick_Ok();
		Assert.Equal(400, PlayerPrefs.GetInt("crrtCoin"));
		Assert.Equal(3, PlayerPrefs.GetInt("Hero_1_MoveSpeedLevel"));
		Assert.Equal("Select", Cost());

		panel.ValueChange(false);
		panel.BttnClick_Add_CoolDown();
		panel.BttnClick_Add_CoolDown();
		Assert.Equal("Diamond 3", Cost());
		panel.BttnClick_Ok();
		Assert.Equal(17, PlayerPrefs.GetInt("crrtDiamond"));
		Assert.Equal(2, PlayerPrefs.GetInt("Hero_1_CoolDownLevel"));
		Assert.Equal(400, Singleton_GameCurrency.crrtCoin);

		panel.BttnClick_Toggle_SkillPower06();
		Assert.Equal("Diamond 12", Cost());
		Assert.Null(Find("Panel/Panel_SkillPower/Button_Add"));
		panel.BttnClick_Ok();
		Assert.Equal(5, PlayerPrefs.GetInt("crrtDiamond"));
		Assert.Equal(5, PlayerPrefs.GetInt("Hero_1_SkillPowerLevel"));
		Assert.Equal(1, Singleton_Achievement.GuidToHeroUpgrade);
		Fresh.NoErrors();
	}

	// OK with nothing staged chooses the hero, saves it and closes the panel; the map's hero button
	// then shows that hero (the OK button's second On Click: UI_MainLevel.BttnClick_RefreshHeroIcon).
	[Fact]
	public void OkChoosesTheHeroAndTheMapFollows()
	{
		UIPanel_HeroInfo panel = Open(("HeroUnlocked3", 1));
		panel.BttnClick_PreviousHero();
		panel.BttnClick_PreviousHero();
		panel.BttnClick_PreviousHero();
		panel.BttnClick_PreviousHero();
		panel.BttnClick_Ok();
		Object.FindObjectOfType<UI_MainLevel>().BttnClick_RefreshHeroIcon();
		Assert.Equal(3, PlayerPrefs.GetInt("selectedHeroIndex"));
		Assert.Null(Object.FindObjectOfType<UIPanel_HeroInfo>());
		Assert.Equal(Hero(3).Name_ENG, Fresh.Text("Button_Hero/HeroName"));
		Assert.Equal(Hero(3).Icon.name, GameObject.Find("Button_Hero/HeroIcon").GetComponent<UISprite>().spriteName);
		Object.FindObjectOfType<UI_MainLevel>().ButtonClick_OpenHeroInfo();
		Assert.Equal(Hero(3).Name_ENG, Text("Panel/Label_HeroName"));
		Fresh.NoErrors();
	}

	// The secret level 6-1 opens from the hero screen only once its hero (6) is unlocked.
	[Fact]
	public void Level6_1OpensOnlyWithItsHeroUnlocked()
	{
		UIPanel_HeroInfo panel = Open();
		panel.Bttn_Check_LevelMode_6_1();
		Fresh.Wait(0.1f);
		Assert.Equal("Level_Main", Application.loadedLevelName);

		panel = Open(("HeroUnlocked6", 1));
		panel.BttnClick_PreviousHero();
		Assert.NotNull(Find("Panel/odd_Info"));
		panel.Bttn_Check_LevelMode_6_1();
		Fresh.Wait(0.1f);
		Assert.Equal("Level_6_1", Application.loadedLevelName);
	}
}
