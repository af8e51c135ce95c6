// The level scenes Level_<mode>_<index>[_<secondary>] (and Level_4_1, Level_5_1, Level_6_1): one plain
// level shared by these names, with the HUD, the hero and one of each thing the gameplay scripts handle.
using UnityEngine;
using static Build;

public static partial class Level
{
	public static void Create(string name)
	{
		Managers.Create();
	}
}
