// The start: loads the main menu and runs the frame loop, reading typed commands from standard input
// until `quit` or its end (see README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Start
{
	public static int Main(string[] args)
	{
		Scenes.Install();
		Engine.LoadNow("Level_MainMenu");
		Engine.Frame(); // the scene's first frame (each Start) has run before a player can touch anything
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			if (line == "quit") break;
			try { Command(line); }
			catch (Exception e) { Engine.Report(e); }
		}
		PlayerPrefs.Save();
		return Engine.Errors.Count == 0 ? 0 : 1;
	}

	public static void Command(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (w[0])
		{
			case "press": Press(w[1], w.Length > 2 ? string.Join(" ", w.Skip(2)) : null); break;
			case "wait": Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
			case "tap":
			case "key":
				if (w[0] == "tap") Input.Tap(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture));
				else Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
				while (Input.Busy) Engine.Frame();
				Engine.Frame();
				break;
			case "show": Console.Write(Show()); break;
			case "drop": Drop(w[1], w[2]); break;
			case "hold": case "release":
				// NGUI's camera sends OnPress(true) when a touch goes down on the object, OnPress(false) when it lifts.
				Find(w[1]).SendMessage("OnPress", w[0] == "hold", SendMessageOptions.DontRequireReceiver);
				Engine.Frame();
				break;
			default: throw new ArgumentException("unknown command '" + w[0] + "' (press, wait, tap, key, drop, hold, release, show, quit)");
		}
	}

	// What an NGUI button's On Click does: the handler of the active object holding the component is
	// called with that object under the pointer; one frame follows. Arguments are words, one for each
	// parameter (a single parameter takes them all); an object or component argument is named by its path.
	public static void Press(string target, string argument)
	{
		int dot = target.LastIndexOf('.');
		string typeName = target.Substring(0, dot), methodName = target.Substring(dot + 1);
		Type type = typeof(Start).Assembly.GetType(typeName);
		if (type == null) throw new ArgumentException("no component " + typeName);
		var component = (Component)UnityEngine.Object.FindObjectOfType(type);
		if (component == null) throw new ArgumentException("no active object holds " + typeName);
		string[] words = argument == null ? new string[0] : argument.Split(' ');
		// As NGUI's On Click: a public method of the component's own class, none of the engine's
		// (StartCoroutine, SendMessage: they reach private code), and not one no button offers (Offered).
		MethodInfo m = type.GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => x.Name == methodName && x.DeclaringType.Namespace != "UnityEngine" && (x.GetParameters().Length == words.Length || (words.Length > 1 && x.GetParameters().Length == 1)));
		if (m == null) throw new ArgumentException("no public " + typeName + "." + methodName + " taking " + words.Length + " argument(s)");
		if (!Offered(component, target)) throw new ArgumentException("no button offers " + target + " now");
		ParameterInfo[] ps = m.GetParameters();
		if (ps.Length == 1) words = new[] { argument };
		object[] a = ps.Select((p, i) => p.ParameterType == typeof(GameObject) ? Find(words[i])
			: typeof(Component).IsAssignableFrom(p.ParameterType) ? Find(words[i]).GetComponent(p.ParameterType)
			: Convert.ChangeType(words[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		UICamera.hoveredObject = component.gameObject;
		try { m.Invoke(component, a); }
		catch (TargetInvocationException e) { Engine.Report(e.InnerException); }
		finally { UICamera.hoveredObject = null; }
		Engine.Frame();
	}

	// Public methods that would give what is paid for or won, but that no button of a player's build
	// offers: the hero's own scripts (taps move it, the key Q its skill; called here, a deploy, an item's
	// effect, a speed, a revive or the finish would skip what they cost or win), the reward levels'
	// finish, the map tutorial's steps (coins), the build-index loads of another version (no lives
	// charged), the carrier-billing plugin's answer; nor the developer's unlock of every hero where
	// cheats are off. The lucky draw's prize and the summary's next level are buttons on their panels,
	// there only while these show; the one-time pack's button hides once it is bought; a locked hero's
	// panel covers the level info's hero button and the hero panel's OK (each would choose a hero not
	// bought, to be played), and the unlock button is on that panel alone. The reward levels' lock
	// panels cover the Hard and Hell tabs and the reward levels' buttons; a level button is there
	// only while its mode's tab is open, and the mode's lock switches off the first BoxCollider under
	// that tab's scroll view (UIMenu_Center).
	static bool Offered(Component c, string handler)
	{
		if (c is CharacterSystem || c is CharacterStatus || c is CharacterSkillManager) return false;
		switch (handler)
		{
			case "OilBucket_Main.Finish": case "Cannon_Main.Finish":
			case "UI_MainLevel_Help.ShowNextHelp_HeroInfo": case "UI_MainLevel_Help.ShowNextHelp_BuyItem":
			case "UI_MainLevel.LoadSpecialLevel_Easy": case "UI_MainLevel.LoadSpecialLevel_Hard": case "UI_MainLevel.LoadSpecialLevel_Hell":
			case "AseanPay.showMessage": return false;
			case "List_Character.ReleaseAllHero": return GamePlaySingletonData.b_AllowCheatButton;
			case "UIPanel_LuckyDraw.BttnClick_CloseGet": return ((UIPanel_LuckyDraw)c).Panel_Get.activeInHierarchy;
			case "UI_StaticTop._GoToNextLevel": return ((UI_StaticTop)c).panelSummary.activeInHierarchy;
			case "UI_MainLevel.ButtonClick_OpenFirstChargePack": return ((UI_MainLevel)c).Button_FirstChargePack.activeSelf;
			case "UIPanel_LevelInfo.BttnClick_OpenHeroInfo": return !Shows(c, "Panel/Panel/Panel_HeroInfo/Panel_lock");
			case "UIPanel_HeroInfo.BttnClick_Ok": return !Shows(c, "Panel/Panel_Lock") && !Shows(c, "Panel/Panel_Lock_MysteryOdd");
			case "UIPanel_HeroInfo.Bttn_UnlockHero": return Shows(c, "Panel/Panel_Lock");
			case "UIMenu_Center.Bttn_HardMode": return !Locked("Hard");
			case "UIMenu_Center.Bttn_HellMode": return !Locked("Hell");
			case "UI_MainLevel.BttnClick_RewardsLevel_Oil": return !Locked("Running");
			case "UI_MainLevel.BttnClick_RewardsLevel_Cannon": return !Locked("Cannon");
			default:
				if (!handler.StartsWith("UI_MainLevel.Bttn_Lvl_")) return true;
				GameObject level = GameObject.Find(handler.Substring(handler.IndexOf('.') + 1));
				return level != null && level.transform.parent.GetComponentInChildren<BoxCollider>().enabled;
		}
	}

	static bool Shows(Component c, string child) { return c.transform.FindChild(child).gameObject.activeSelf; }
	static bool Locked(string what) { return Shows(UnityEngine.Object.FindObjectOfType<UIPanel_RewardsLevel>(), "Panel_Locked_" + what); }

	// An NGUI drag of the item released over the surface; one frame follows.
	public static void Drop(string item, string surface)
	{
		UIDragDropItem drag = Find(item).GetComponent<UIDragDropItem>();
		if (drag == null) throw new ArgumentException(item + " is not a drag-and-drop item");
		drag.DropOn(Find(surface));
		Engine.Frame();
	}

	static GameObject Find(string path)
	{
		GameObject go = GameObject.Find(path);
		if (go == null) throw new ArgumentException("no active object " + path);
		return go;
	}

	// The screen: each active panel, and the text of each active label under it, by path.
	public static string Show()
	{
		var sb = new System.Text.StringBuilder("scene " + Application.loadedLevelName + "\n");
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).OrderBy(g => Path(g), StringComparer.Ordinal))
		{
			if (go.GetComponent<UIPanel>() != null && go.GetComponent<UIPanel>().enabled) sb.Append("[" + Path(go) + "]\n");
			UILabel label = go.GetComponent<UILabel>();
			if (label != null && label.enabled && !string.IsNullOrEmpty(label.text)) sb.Append("  " + Path(go) + ": " + label.text.Replace("\n", "\\n") + "\n");
		}
		return sb.ToString();
	}
	static string Path(GameObject go)
	{
		return go.transform.parent == null ? go.name : Path(go.transform.parent.gameObject) + "/" + go.name;
	}
}
