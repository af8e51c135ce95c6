// Scene Level_Main: the map tutorial (UI_MainLevel_Help), its mask and its seven stage panels, with
// the buttons each step points at.
using System.Linq;
using UnityEngine;
using static Build;

public static partial class Level_Main
{
	static void Help(Camera mainCam, UI_MainLevel ui)
	{
		GameObject root = Go(null, "UI_Root_Help", typeof(UI_MainLevel_Help));
		var help = root.GetComponent<UI_MainLevel_Help>();
		help.MainCam = mainCam;
		help.UICam = Add<Camera>(root, "Camera");
		help.UICam.orthographic = true;
		GameObject panel = Hidden(G(root, "Camera/Anchor_Center/Panel_Help UIPanel"));
		Hidden(G(panel, "MaskedMask BoxCollider"));
		Hidden(G(panel, "maskBackground UISprite"));
		foreach (string stage in new[] { "HiddenLevel", "RewardLevel", "HeroLevelUp", "HardUnlocked", "HellUnlocked", "BuyItem", "SelectItem" })
			Hidden(G(panel, "helpPanel_" + stage + " UIPanel", "helpPanel_" + stage + "/Label_ENG UILabel", "helpPanel_" + stage + "/Label_CHN UILabel"));
		help.label_HeroLevelUp = Enumerable.Range(1, 4).Select(i => Steps(panel, "HeroLevelUp", i)).ToArray();
		help.label_BuyItem = Enumerable.Range(1, 2).Select(i => Steps(panel, "BuyItem", i)).ToArray();
		Bind(root);

		// The buttons each step points at: the hero button, a move-speed level, the diamond toggle
		// and OK; item 3 and its buy button; the cannon level, the Hard and Hell tabs, hidden level 1-6.
		Transform map = ui.transform;
		help.Target_HeroLevelUp = new[] { "Anchor_ButtomLeft/Button_Hero", "Panel_HeroInfo/Panel/Panel/Panel_MoveSpeed/Button_Level02",
			"Panel_HeroInfo/Panel/Panel/Panel_Currency/Button_Select_Diamond", "Panel_HeroInfo/Panel/Panel/Button_OK" }.Select(p => map.Find("Camera/" + p)).ToArray();
		string select = "Camera/Panel_LevelInfo/Panel/Panel/Panel_SelectItem/";
		help.Target_BuyItem = new[] { map.Find(select + "Panel_Items/Scroll View/UIGrid/Button_Item03"), map.Find(select + "Panel_ItemInfo/Panel_ItemBaseInfo/Button_Buy") };
		help.Target_SelectItem = map.Find(select + "Panel_ItemSlot/SlotBackground01");
		help.Target_RewardLevel = map.Find("Camera/Menu_Map/Panel_RewardsLevel/Button_RewardsLevel_Cannon");
		help.Target_HardButton = map.Find("Camera/Menu_Map/Button_HardMode");
		help.Target_HellButton = map.Find("Camera/Menu_Map/Button_HellMode");
		help.Target_HiddenLevel = map.Find("Camera/Menu_Map/ScrollView_Easy/Bttn_Lvl_1_6_1");
	}

	// The text of one step of a stage, in English and Chinese.
	static GameObject Steps(GameObject panel, string stage, int step)
	{
		return G(panel, "helpPanel_" + stage + "/Step" + step, "helpPanel_" + stage + "/Step" + step + "/Label_ENG UILabel",
			"helpPanel_" + stage + "/Step" + step + "/Label_CHN UILabel");
	}
}
