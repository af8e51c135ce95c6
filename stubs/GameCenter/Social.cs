// Stands in for Unity's Social API on Game Center (UnityEngine.Social): a local user whose log-in
// succeeds; achievements reported keep their progress, and the achievements screen, shown to a
// logged-in user, prints them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();
		public static readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Achievements[achievementID] = progress;
			if (callback != null)
				callback(true);
		}

		public static void ShowAchievementsUI()
		{
			if (localUser.authenticated)
				Console.WriteLine("Game Center achievements:" + string.Concat(Achievements.Select(a => " " + a.Key + " (" + a.Value + "%)")));
		}
	}

	public class LocalUser
	{
		public bool authenticated;

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			if (callback != null)
				callback(true);
		}
	}
}
