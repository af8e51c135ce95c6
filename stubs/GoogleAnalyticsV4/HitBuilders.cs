// Stands in for the hit builders of the Google Analytics plugin for Unity (V4): each keeps the values
// it is given, and every setter returns the builder so that calls chain.
using System.Collections.Generic;

public class HitBuilder<T> where T : HitBuilder<T>
{
	public readonly Dictionary<int, string> CustomDimensions = new Dictionary<int, string>();

	public T SetCustomDimension(int dimensionNumber, string value)
	{
		CustomDimensions[dimensionNumber] = value;
		return (T)this;
	}
}

public class AppViewHitBuilder : HitBuilder<AppViewHitBuilder>
{
	public string ScreenName;

	public AppViewHitBuilder SetScreenName(string screenName)
	{
		ScreenName = screenName;
		return this;
	}
}

public class EventHitBuilder : HitBuilder<EventHitBuilder>
{
	public string EventCategory, EventAction, EventLabel;
	public long EventValue;

	public EventHitBuilder SetEventCategory(string eventCategory) { EventCategory = eventCategory; return this; }
	public EventHitBuilder SetEventAction(string eventAction) { EventAction = eventAction; return this; }
	public EventHitBuilder SetEventLabel(string eventLabel) { EventLabel = eventLabel; return this; }
	public EventHitBuilder SetEventValue(long eventValue) { EventValue = eventValue; return this; }
}
