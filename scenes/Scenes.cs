// The project's scene builders, by the scene names that the code loads.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

	static Scenes()
	{
		builders["Level_MainMenu"] = Level_MainMenu.Create;
	}

	public static void Install()
	{
		Application.SceneBuilder = Load;
	}

	static bool Load(string name)
	{
		Action build;
		if (!builders.TryGetValue(name, out build)) return false;
		build();
		return true;
	}
}
