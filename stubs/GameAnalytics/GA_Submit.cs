// Stand-in for the GameAnalytics SDK's submit categories (the kinds of event the queue sends).
public static class GA_Submit
{
	public enum CategoryType { GA_User }
}
