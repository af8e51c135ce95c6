using UnityEngine;
using Xunit;
using static Fresh;

// Achievements on the map: an action earns one, the toast shows it, the badge stays while it is
// unclaimed, and the Game Center panel opens with the star totals and Game Center's list.
public class AchievementPanelTests
{
	static bool Badge() { return GameObject.Find("Button_Achievement/Tips_Achv") != null; }

	static void BuyItem()
	{
		Do("press UI_MainLevel.Bttn_Lvl_1_1");
		Do("press UIPanel_SelectItem.BttnClick_SkillItem01");
		Do("press UIPanel_SelectItem.BttnClick_BuyItemSkill");
	}

	[Fact]
	public void ItemBoughtShowsToastBadgeAndGameCenterPanel()
	{
		Fresh.Map();
		Do("press UI_MainLevel.ButtonClikc_CloseSignUp");
		Assert.False(Badge());

		BuyItem();
		Assert.Equal(1, Singleton_Achievement.Achievement_Get[10]);
		Assert.Equal("10", Text("PanelTips_NewAchvText/Label_Name"));
		Assert.True(Badge());
		Fresh.Wait(3.1f);
		Assert.Null(GameObject.Find("PanelTips_NewAchvText"));
		Assert.True(Badge());

		// Stars saved by levels: two in Easy (one in a hidden level), one in Hell.
		Data_Singleton.Star_a_Lvls_Easy[0] = Data_Singleton.Star_b_Lvls_Easy_Hidden[1] = Data_Singleton.Star_c_Lvls_Hell[3] = 1;
		Data_Singleton.SaveStar_a_Lvls_Easy_(0);
		Data_Singleton.SaveStar_b_Lvls_Easy_Hidden_(1);
		Data_Singleton.SaveStar_c_Lvls_Hell_(3);
		Do("press UI_MainLevel.Bttn_OpenGameCenterPanel");
		Assert.NotNull(GameObject.Find("UI_Root/Camera/Achievement_Panel"));
		Assert.NotNull(GameObject.Find("UI_Root/Camera/IOSSocial_Background"));
		Assert.Equal(new[] { 2, 0, 1 }, new[] { Data_Singleton.StarNum_Easy, Data_Singleton.StarNum_Hard, Data_Singleton.StarNum_Hell });
		// Game Center's list (the stand-in prints it) holds the number earned, complete.
		var screen = new System.IO.StringWriter();
		System.IO.TextWriter console = System.Console.Out;
		System.Console.SetOut(screen);
		Do("press UI_MainLevel.ButtonClick_OpenAchievement");
		System.Console.SetOut(console);
		Assert.Contains(" 10 (100%)", screen.ToString());
		Do("press UI_MainLevel.Bttn_CloseGameCenterPanel");
		Assert.Null(GameObject.Find("UI_Root/Camera/Achievement_Panel"));
		Assert.True(Badge());
	}

	// An earned achievement is saved: after a restart the badge is up on entry, and earning it
	// again shows no toast. Claimed (Got, which the missing achievement list would set), the badge
	// goes at the next refresh.
	[Fact]
	public void BadgeStaysUntilClaimedAndToastsOnce()
	{
		Fresh.Map();
		Do("press UI_MainLevel.ButtonClikc_CloseSignUp");
		BuyItem();
		Fresh.Restart();
		Fresh.Load("Level_Main");
		Do("press UI_MainLevel.ButtonClikc_CloseSignUp");
		Assert.True(Badge());
		int items = Data_Singleton.itemSkillNumber[0];
		BuyItem();
		Assert.Equal(2 * items, Data_Singleton.itemSkillNumber[0]);
		Assert.Null(GameObject.Find("PanelTips_NewAchvText"));
		Singleton_Achievement.Achievement_Got[10] = 1;
		Do("press UI_MainLevel.Bttn_OpenGameCenterPanel");
		Do("press UI_MainLevel.Bttn_CloseGameCenterPanel");
		Assert.False(Badge());
	}
}
