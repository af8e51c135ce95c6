// The project's scene builders, by the scene names that the code loads.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Scenes
{
	static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

	static Scenes()
	{
		builders["Level_MainMenu"] = Level_MainMenu.Create;
		builders["Level_Main"] = Level_Main.Create;
	}

	public static void Install()
	{
		// Every scene load goes through Load, and the build list is replaced so that it holds just
		// these two scenes.
		Application.SceneBuilder = Load;
		Application.BuildScenes.Clear();
		Application.BuildScenes.AddRange(new[] { "Level_MainMenu", "Level_Main" });
	}

	static bool Load(string name)
	{
		Action build;
		// Numbered level names, such as Level_2_6 or Level_2_6_1, are built by Level.Create from
		// the name itself; any other name missing from builders returns false and builds nothing.
		if (Regex.IsMatch(name, @"^Level_\d+_\d+(_\d+)?$")) build = () => Level.Create(name);
		else if (!builders.TryGetValue(name, out build)) return false;
		build();
		return true;
	}
}
