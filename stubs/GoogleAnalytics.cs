// Stand-in for Google Analytics for Unity (GoogleAnalyticsV3): plain, each hit printed as one line.
using UnityEngine;

public enum Fields { SCREEN_NAME }

public class EventHitBuilder
{
	string category, action;
	public EventHitBuilder SetEventCategory(string eventCategory) { category = eventCategory; return this; }
	public EventHitBuilder SetEventAction(string eventAction) { action = eventAction; return this; }
	public override string ToString() { return category + "/" + action; }
}

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession() { Engine.Print("[analytics] StartSession"); }
	public void Dispose() { Engine.Print("[analytics] Dispose"); }
	public void LogScreen(string title) { Engine.Print("[analytics] screen " + title); }
	/// <summary>
	/// Only prints here; the plugin stores the value on its tracker for later hits.
	/// </summary>
	public void SetOnTracker(Fields fieldName, object value) { Engine.Print("[analytics] set " + fieldName + "=" + value); }
	public void LogEvent(EventHitBuilder builder) { Engine.Print("[analytics] event " + builder); }
}
