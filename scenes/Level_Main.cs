// Scene Level_Main: the level map (UI_MainLevel on its UIRoot) with its pages and panels.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using static Build;

public static partial class Level_Main
{
	public static void Create()
	{
		Managers.Create();
		// Script execution order of the map: the hero list (GameManager, Managers.cs), the day's
		// economy, the tabs and the tutorial are set up (Start) before UI_MainLevel.Start uses them;
		// UI_MainLevel wakes, and so loads the saves, before the panels' own Awake and OnEnable read them.
		Engine.ExecutionOrder[typeof(GameMainLevelControl)] = -30;
		Engine.ExecutionOrder[typeof(UIMenu_Center)] = -20;
		Engine.ExecutionOrder[typeof(UI_MainLevel_Help)] = -20;
		Engine.ExecutionOrder[typeof(UI_MainLevel)] = -10;

		GameObject control = Go(null, "GameMainLevelControl", typeof(GameMainLevelControl), typeof(List_SignUp), typeof(List_ExchangeRate));
		Fill(control.GetComponent<List_SignUp>(), "SignUp");
		Fill(control.GetComponent<List_ExchangeRate>(), "ExchangeRate");
		Services();
		HeroModels();

		GameObject root = Go(null, "UI_Root", typeof(UIRoot));
		var ui = root.AddComponent<UI_MainLevel>();
		GameObject cam = G(root, "Camera Camera UICamera");
		cam.GetComponent<Camera>().orthographic = true;
		Map(G(cam, "Menu_Map UIPanel UIMenu_Center"));

		G(cam, "Anchor_TopLeft UIPanel UI_AnchorTopLeft", "Anchor_TopLeft/SignUpButton UIButton");
		G(cam, "Panel_Currency UIPanel UIPanel_Currency", "Panel_Currency/Panel_Life/Panel_CountDown UIPanel_CoundDowntime",
			"Panel_Currency/Panel_Life/Panel_CountDown/Label_LeftTime UILabel");
		foreach (string c in new[] { "Life", "Diamond", "Coin" })
			G(cam, "Panel_Currency/Panel_" + c + "/Label UILabel", "Panel_Currency/Panel_" + c + "/Icon_" + c + " UISprite TweenScale");
		G(cam, "Anchor_ButtomLeft UIPanel", "Anchor_ButtomLeft/Button_Hero UIButton");
		ui.HeroIcon = Add<UISprite>(cam, "Anchor_ButtomLeft/Button_Hero/HeroIcon");
		ui.HeroName = Add<UILabel>(cam, "Anchor_ButtomLeft/Button_Hero/HeroName");
		G(cam, "Anchor_ButtomRight UIPanel", "Anchor_ButtomRight/Button_Shop UIButton", "Anchor_ButtomRight/Button_GameCenter UIButton",
			"Anchor_ButtomRight/Button_LuckyDraw UIButton", "Anchor_ButtomRight/Button_LuckyDraw/Tips_BttnAnim_LuckyDraw UISprite TweenScale",
			"Anchor_ButtomRight/Button_Achievement UIButton", "Anchor_ButtomRight/Button_Achievement/Tips_Achv UISprite UIPanel",
			"Anchor_ButtomRight/Button_FirstChargePack UIButton", "Anchor_ButtomRight/CheatButton_ReleaseAll UIButton",
			"Anchor_ButtomRight/CheatButton_DeleteAll UIButton");
		G(cam, "PanelTips_NewAchvText UIPanel TweenAlpha", "PanelTips_NewAchvText/Label_Tips UILabel", "PanelTips_NewAchvText/Label_Name UILabel");
		G(cam, "LoadingBackground UIPanel");
		foreach (FieldInfo f in typeof(UI_MainLevel).GetFields().Where(f => f.Name.StartsWith("Loading_Logo_")))
			G(cam, "LoadingBackground/" + f.Name);
		Panels(cam);
		Bind(root);
		Help(cam.GetComponent<Camera>(), ui);
	}

	// The objects at these paths under parent, each given as "path Component Component ..." ('+'
	// for a space in a name); answers the first one.
	static GameObject G(GameObject parent, params string[] specs)
	{
		GameObject first = null;
		foreach (string spec in specs)
		{
			string[] w = spec.Split(' ');
			GameObject go = Go(parent, w[0].Replace('+', ' '), w.Skip(1).Select(Type).ToArray());
			first = first ?? go;
		}
		return first;
	}
	static Type Type(string name)
	{
		Assembly a = typeof(Build).Assembly;
		Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
		if (t == null) throw new ArgumentException("no type " + name);
		return t;
	}

	// Wires the unset GameObject and component fields of the scripts under root to the first
	// object under root named as the field.
	static void Bind(GameObject root)
	{
		Transform[] all = root.GetComponentsInChildren<Transform>(true);
		foreach (MonoBehaviour c in root.GetComponentsInChildren<MonoBehaviour>(true))
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) || (UnityEngine.Object)f.GetValue(c) != null) continue;
				Transform t = all.FirstOrDefault(x => x.name == f.Name);
				if (t != null) f.SetValue(c, f.FieldType == typeof(GameObject) ? t.gameObject : (object)t.GetComponent(f.FieldType));
			}
	}

	// The difficulty tabs with their scroll bars and page markers, the star totals, the level
	// buttons (26 levels and 5 hidden ones a mode, each with its stars) and the reward levels.
	static void Map(GameObject menu)
	{
		var center = menu.GetComponent<UIMenu_Center>();
		string[] modes = { "Easy", "Hard", "Hell" };
		Type[] pages = { typeof(UIMap_EasyMode), typeof(UIMap_HardMode), typeof(UIMap_HellMode) };
		EventDelegate.Callback[] changed = { center.ScrollBarEasy_OnValueChange, center.ScrollBarHard_OnValueChange, center.ScrollBarHell_OnValueChange };
		for (int m = 0; m < 3; m++)
		{
			string mode = modes[m];
			G(menu, "Button_" + mode + "Mode UIButton", "Button_" + mode + "Mode/Bttn_Background_" + mode + " UISprite");
			var bar = Add<UIScrollBar>(G(menu, "Background_" + mode + " UISprite"), mode + "_ScrollBar");
			bar.onChange.Add(new EventDelegate(changed[m]));
			for (int p = 1; p <= 5; p++) G(bar.gameObject, "Page" + p + "_Foreground UISprite TweenScale");
			G(menu, "Background_" + mode + "/StarInfo UI_StarInfo_InMap", "Background_" + mode + "/StarInfo/Label UILabel").GetComponentInParent<UI_StarInfo_InMap>().LevelMode = m;
			GameObject view = Go(menu, "ScrollView_" + mode, typeof(UIPanel), typeof(UIScrollView), typeof(BoxCollider), pages[m]);
			for (int i = 1; i <= Level_Singleton.maxLevelIndex; i++)
				for (int s = 0; s <= (i > 1 && i % 5 == 1 ? 1 : 0); s++)
				{
					var stars = G(view, "Bttn_Lvl_" + (m + 1) + "_" + i + (s == 1 ? "_1" : "") + " UIButton UIStars_Display").GetComponent<UIStars_Display>();
					stars.LevelMode = m + 1;
					stars.Lvl_Index = i;
					stars.SndryLvl_Index = s;
					stars.star_ = new[] { G(stars.gameObject, "Star1 UISprite"), G(stars.gameObject, "Star2 UISprite"), G(stars.gameObject, "Star3 UISprite") };
				}
		}

		GameObject rewards = G(menu, "Panel_RewardsLevel UIPanel_RewardsLevel", "Panel_RewardsLevel/Panel_UnlockInfo UIPanel",
			"Panel_RewardsLevel/Panel_UnlockInfo/Label_UnlockInfo UILabel");
		foreach (string l in new[] { "Running", "Cannon", "Hard", "Hell" })
			G(rewards, "Panel_Locked_" + l + "/Locked UISprite BoxCollider TweenScale");
		foreach (string l in new[] { "Running", "Cannon" })
			G(rewards, "Button_RewardsLevel_" + l + " UIButton", "Button_RewardsLevel_" + l + "/Panel_LeftTime/Label_LeftTime UILabel",
				"Button_RewardsLevel_" + l + "/TipsNewDay_" + l + " UISprite");
	}
}
