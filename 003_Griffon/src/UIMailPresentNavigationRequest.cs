/// <summary>
/// Keys a request by an equipment code and a stacked code. Another request counts as the same when
/// the event IDs match and either nonzero code equals its counterpart. With both codes 0, it
/// matches nothing.
/// </summary>
public class UIMailPresentNavigationRequest : UINavigationRequest
{
	public int equipItemCode;

	public int stackItemCode;

	public override bool IsSameRequest(UINavigationRequest req)
	{
		if (!base.IsSameRequest(req))
		{
			return false;
		}
		if (equipItemCode != 0 && req.GetItemID() == equipItemCode)
		{
			return true;
		}
		if (stackItemCode != 0 && req.GetStackItemID() == stackItemCode)
		{
			return true;
		}
		return false;
	}

	public override int GetItemID()
	{
		return equipItemCode;
	}

	public override int GetStackItemID()
	{
		return stackItemCode;
	}
}
