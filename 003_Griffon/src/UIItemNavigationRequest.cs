/// <summary>
/// Keys a request by item ID. Two requests are the same when their event IDs match and the other
/// request's GetItemID equals itemID.
/// </summary>
public class UIItemNavigationRequest : UINavigationRequest
{
	public int itemID;

	public override bool IsSameRequest(UINavigationRequest req)
	{
		if (!base.IsSameRequest(req))
		{
			return false;
		}
		return itemID == req.GetItemID();
	}

	public override int GetItemID()
	{
		return itemID;
	}
}
