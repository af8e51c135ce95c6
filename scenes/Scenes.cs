// The project's scene builders, by the scene names that the code loads.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

	public static void Install()
	{
		Application.SceneBuilder = Build;
	}

	static bool Build(string name)
	{
		Action build;
		if (!builders.TryGetValue(name, out build)) return false;
		build();
		return true;
	}
}
