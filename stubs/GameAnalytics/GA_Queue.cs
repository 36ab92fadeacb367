using System.Collections;

// Stand-in for the GameAnalytics SDK's send queue (an analytics service, not rebuilt here): with
// no service to send to, queued events are dropped, as on a device without it.
public static class GA_Queue
{
	public static void AddItem(Hashtable parameters, GA_Submit.CategoryType type, bool stack) { }
}
