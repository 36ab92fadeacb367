// Stand-in for the in-app purchase plug-in's purchase record: what the store reports for one
// purchase (product, order, the receipt JSON and its signature).
public class InAppPurchaseInfo
{
	public string ProductId { get; set; }
	public string OrderId { get; set; }
	public string OriginalJson { get; set; }
	public string Signature { get; set; }
	/// <summary>True when the player started this payment in this session.</summary>
	public bool IsUserControllPayment { get; set; }
}
