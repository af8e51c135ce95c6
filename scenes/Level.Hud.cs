// The level's HUD (UI_StaticTop on UI_Root, which its Awake puts under the level camera) with the panels
// it opens, and the help overlay (UI_Help) with its cards and tutorial panels.
using UnityEngine;
using static Build;

public static partial class Level
{
	static void Hud(int mode)
	{
		GameObject root = Go(null, "UI_Root", typeof(UIRoot), typeof(UIPanel), typeof(UI_StaticTop), typeof(TVControl_GameMenu));
		var top = root.GetComponent<UI_StaticTop>();
		var tv = root.GetComponent<TVControl_GameMenu>();
		GameObject ui = Go(root, "Camera_UI", typeof(Camera), typeof(UICamera));

		top.Anchor_TopLeft = Go(ui, "Anchor_TopLeft");
		Go(top.Anchor_TopLeft, "Label_LevelName", typeof(UILabel));
		top.Anchor_TopRight = Go(ui, "Anchor_TopRight");
		GameObject bar = Go(top.Anchor_TopRight, "Panel", typeof(UIPanel));
		Go(bar, "EggInfo/EggNum_Label", typeof(UILabel));
		Go(bar, "EggInfo/AddNum_Chick", typeof(UILabel), typeof(TweenScale));
		GameObject currency = Go(bar, "Panel_Curency", typeof(UIPanel_Currency));
		foreach (string kind in new[] { "Coin", "Diamond" })
		{
			Go(currency, "Panel_" + kind + "/Label_InLevel", typeof(UILabel));
			Go(currency, "Panel_" + kind + "/Icon_" + kind, typeof(UISprite), typeof(TweenScale));
			Go(currency, "Panel_" + kind + "/AddNum_" + kind, typeof(UILabel), typeof(TweenScale));
		}
		Go(currency, "Panel_Life/Icon_Life", typeof(UISprite), typeof(TweenScale));
		Go(bar, "Button_SwitchCamera", typeof(UIButton));
		top.Anchor_ButtomRight = Go(ui, "Anchor_ButtomRight");

		GameObject center = Go(ui, "Anchor_Center");
		GameObject menu = Panel(center, "Panel_Menu", "Paused", "暂停");
		tv.Buttons_StatePause = Buttons(menu, "Button_Resume", "Button_Restart", "Button_Menu");
		top.panelSummary = Panel(center, "Panel_Summary", "Level clear", "过关");
		tv.Buttons_StateSuccess = Buttons(top.panelSummary, "Button_Next", "Button_Restart", "Button_Menu");
		top.Panel_Revive = Hidden(Go(center, "Panel_Revive", typeof(UIPanel)));
		Go(top.Panel_Revive, "CountDown_Background/CountDown", typeof(UISprite));
		tv.Buttons_Revive = Buttons(top.Panel_Revive, "Button_No", "Button_Ad", "Button_Diamond");
		Go(top.Panel_Revive, "Button_Diamond/Label", typeof(UILabel));
		top.Panel_Revive.AddComponent<UI_ReviveMenu>();
		top.FailedPanel = Hidden(Panel(center, "Panel_Failed", "Level failed", "失败"));
		tv.Buttons_StateFail = Buttons(top.FailedPanel, "Button_Restart", "Button_Exit");
		var failed = top.FailedPanel.AddComponent<UI_Center_FailedPanel>();
		failed.RestartBttn = tv.Buttons_StateFail[0];
		failed.ExitBttn = tv.Buttons_StateFail[1];
		// The map's shop and not-enough-life panel (a level has no exchange-rate list: the two tiers of
		// the data file).
		top.Panel_Shop = Level_Main.Shop(center).gameObject;
		Level_Main.NotEnoughLife(center, 2);
		Go(center, "Panel_VFX/VisualEffect_HourGlass");
		top.Panel_AchvTips = Go(center, "Panel_AchvTips", typeof(UIPanel));
		Go(top.Panel_AchvTips, "Label_Tips", typeof(UILabel));
		Go(top.Panel_AchvTips, "Label_Name", typeof(UILabel));
		top.red_Alerting = Go(center, "Red_Alerting", typeof(UISprite));
		tv.selectedUI = Go(center, "SelectedUI", typeof(UISprite));
		if (mode == 4 || mode == 5)
		{
			GameObject rounds = Go(top.Anchor_TopLeft, "Panel_RoundOfCannonLevel", typeof(UIPanel), typeof(UIPanel_RoundOfCannonLevel));
			Go(rounds, "Label", typeof(UILabel));
			Go(rounds, "Label_LevelUp", typeof(UILabel), typeof(TweenScale)).GetComponent<UILabel>().text = "Level up!";
		}
	}

	// A panel with its title in English and in Chinese (the HUD shows the one of the language).
	static GameObject Panel(GameObject parent, string name, string english, string chinese)
	{
		GameObject panel = Go(parent, name, typeof(UIPanel));
		Add<UILabel>(panel, "Label_ENG").text = english;
		Add<UILabel>(panel, "Label_CHN").text = chinese;
		return panel;
	}

	// A row of buttons, right to left as the TV control lists them, 100 pixels apart.
	static GameObject[] Buttons(GameObject panel, params string[] names)
	{
		GameObject[] row = System.Array.ConvertAll(names, n => Go(panel, n, typeof(UIButton)));
		for (int i = 0; i < row.Length; i++) row[i].transform.localPosition = new Vector3(-100 * i, 0, 0);
		return row;
	}

	// The help overlay: two help cards at the start (texts from List_LevelInfo by id), the level-name
	// splash, the masks, and the tutorial panels that point at the egg and at the door switch.
	static void Help()
	{
		GameObject root = Go(null, "UI_Help", typeof(UIRoot), typeof(UIPanel));
		GameObject cam = Go(root, "Camera", typeof(Camera), typeof(UICamera));
		GameObject center = Go(cam, "Anchor_Center");
		Go(center, "MaskedJI");
		Go(center, "Label_Level", typeof(UILabel));
		GameObject anchor = Go(cam, "Anchor_Help");
		for (int i = 1; i <= 2; i++)
		{
			GameObject card = Go(anchor, "Help_Panel_" + i, typeof(UIPanel));
			Go(card, "Label_Title", typeof(UILabel));
			Go(card, "Label_Text", typeof(UILabel));
			Go(card, "iconbackground/icon", typeof(UISprite));
			Go(card, "iconbackground/prefab");
		}
		var help = root.AddComponent<UI_Help>();
		help.ID = new[] { new HelpTextID { id = 1 }, new HelpTextID { id = 2 } };
		help.Anchor_Help = anchor;
		help.MaskedMask = Go(center, "MaskedMask", typeof(UISprite));
		help.MaskBackground = Go(center, "MaskBackground", typeof(UISprite));
		help.Panel_Pointing = Pointer(center, "Panel_Pointing", "Things/Egg");
		help.panel_helpZoom = Go(center, "Panel_HelpZoom", typeof(UIPanel));
		help.panel_helpKeyIntro = Go(center, "Panel_HelpKeyIntro", typeof(UIPanel));
		help.panel_pointingDoor = Pointer(center, "Panel_PointingDoor", "Things/DoorSwitch");
		// The help pop-up that the help trigger opens; closing it sets the time going again.
		GameObject popup = Hidden(Go(center, "Panel_HelpTrigger", typeof(UIPanel), typeof(Panel_HelpHide)));
		Add<UILabel>(popup, "Label_Text").text = "Watch out for the traps!";
		Object.FindObjectOfType<Trigger_For_HelpUI>().help_Panel = popup;
	}

	// A tutorial panel whose mask stays over a thing of the level.
	static GameObject Pointer(GameObject parent, string name, string thing)
	{
		GameObject panel = Go(parent, name, typeof(UIPanel));
		Add<Mask_FollowWorld>(panel, "MaskSphere").Target = GameObject.Find("GamePlay/" + thing).transform;
		return panel;
	}
}
