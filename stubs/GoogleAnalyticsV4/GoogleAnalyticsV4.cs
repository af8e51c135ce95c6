// Stands in for the Google Analytics plugin for Unity (V4): keeps every hit it is given, in memory.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public readonly List<AppViewHitBuilder> Screens = new List<AppViewHitBuilder>();
	public readonly List<EventHitBuilder> Events = new List<EventHitBuilder>();
	public readonly List<string> Exceptions = new List<string>();

	public void LogScreen(AppViewHitBuilder builder)
	{
		Screens.Add(builder);
	}

	public void LogEvent(EventHitBuilder builder)
	{
		Events.Add(builder);
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		LogEvent(new EventHitBuilder().SetEventCategory(eventCategory).SetEventAction(eventAction).SetEventLabel(eventLabel).SetEventValue(value));
	}

	public void LogException(string exceptionDescription, bool isFatal)
	{
		Exceptions.Add((isFatal ? "fatal: " : "") + exceptionDescription);
	}
}
