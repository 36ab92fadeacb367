// Stand-in for the GameAnalytics SDK's entry class (an analytics service, not rebuilt here):
// warnings go to the engine log; design events are dropped, as on a device without the service.
public static class GA
{
	public static readonly GA_API API = new GA_API();

	public static void LogWarning(object message)
	{
		UnityEngine.Debug.LogWarning(message);
	}
}

public class GA_API
{
	public readonly GA_Design Design = new GA_Design();
}

public class GA_Design
{
	public void NewEvent(string eventName) { }
}
