// Scene Level_MainMenu: the title menu (UI_MainMenuLevel) with its panels and camera.
using UnityEngine;
using static Build;

public static class Level_MainMenu
{
	public static void Create()
	{
		// The camera is made as a child of the root, which holds both UIRoot and UIPanel.
		GameObject root = Go(null, "UI_Root", typeof(UIRoot), typeof(UIPanel));
		Camera cam = Add<Camera>(root, "Camera");
		GameObject menu = Go(root, "MainMenu", typeof(TVControl_MainMainMenu), typeof(UI_MainMenuLevel));
		var ui = menu.GetComponent<UI_MainMenuLevel>();
		// Each UI_MainMenuLevel field is set directly to a new object under the menu, named as the
		// field except for the capital P of the two log panels.
		ui.UpCam = cam;
		ui.SelectPanel = Go(menu, "SelectPanel", typeof(UIPanel));
		ui.GuoChangDongHua = Go(menu, "GuoChangDongHua");
		ui.GuoChangDongHua_a = Go(menu, "GuoChangDongHua_a");
		ui.B_Sprite = Go(menu, "B_Sprite", typeof(UISprite));
		ui.Panel_DeveloperInfo = Go(menu, "Panel_DeveloperInfo", typeof(UIPanel));
		ui.panel_LogManager = Go(menu, "Panel_LogManager", typeof(UIPanel));
		ui.panel_Logged = Go(menu, "Panel_Logged", typeof(UIPanel));
		// Only the logged-in panel gets children: a result label and a play button.
		Go(ui.panel_Logged, "Label_Result", typeof(UILabel));
		Go(ui.panel_Logged, "Button_Play", typeof(UIButton));
	}
}
