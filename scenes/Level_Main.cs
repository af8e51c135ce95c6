// Scene Level_Main: the level map (UI_MainLevel on its UIRoot) with its pages and panels.
using UnityEngine;
using static Build;

public static partial class Level_Main
{
	public static void Create()
	{
		Managers.Create();
	}
}
