// The GameManager object with its data lists (heroes, skills, item skills, level help texts), and the
// hero prefabs that GameManager loads with Resources.Load. Kept across scenes; made only when absent.
using UnityEngine;
using static Build;

public static class Managers
{
	public static void Create()
	{
	}
}
