// Stand-in for the F.O.X install-tracking SDK's plugin (an ad-attribution service, not rebuilt
// here): off a device there is no tracker, so every conversion, session, LTV and purchase event
// is dropped.
public static class FoxPlugin
{
	public static void sendConversion(string returnUrl) { }
	public static void sendStartSession() { }
	public static void sendEndSession() { }
	public static void addParameter(string name, string value) { }
	public static void sendLtv(int conversionId) { }
	public static void sendEventPurchase(string eventName, string category, string action, string orderId, string sku, string itemName, double price, int quantity, string currency) { }
}
