// Stands in for the Facebook SDK: a local user whose log-in and share succeed; Shared keeps what was
// shared, in memory.
using System;
using System.Collections.Generic;

public static class FB
{
	public static bool IsLoggedIn;
	public static readonly List<string> Shared = new List<string>();

	public static void LogIn(Action<bool> onResult)
	{
		IsLoggedIn = true;
		onResult(true);
	}

	public static void Share(string content, Action<bool> onResult)
	{
		Shared.Add(content);
		onResult(true);
	}
}
