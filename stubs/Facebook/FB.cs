// Stands in for the Facebook SDK: a local user whose log-in and share succeed; Shared keeps what was
// shared, in memory. Only a test's own setting of Fails makes them fail, as a lost connection does.
using System;
using System.Collections.Generic;

public static class FB
{
	public static bool IsLoggedIn;
	public static bool Fails;
	public static readonly List<string> Shared = new List<string>();

	public static void LogIn(Action<bool> onResult)
	{
		if (!Fails)
			IsLoggedIn = true;
		onResult(!Fails);
	}

	public static void Share(string content, Action<bool> onResult)
	{
		if (!Fails)
			Shared.Add(content);
		onResult(!Fails);
	}
}
