// Stands in for Unity's Social API on Game Center (UnityEngine.Social): a local user whose log-in
// succeeds; the achievements screen counts the times it is shown to a logged-in user.
using System;

namespace UnityEngine
{
	public static class Social
	{
		public static readonly LocalUser localUser = new LocalUser();
		public static int AchievementsShown;

		public static void ShowAchievementsUI()
		{
			if (localUser.authenticated)
				AchievementsShown++;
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
