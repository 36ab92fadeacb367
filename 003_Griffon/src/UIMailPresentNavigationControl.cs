/// <summary>
/// Shows the marker on a mailbox row when a request names the row's equipment item or its stacked
/// item. Show checks fetch the UIMailBoxListItem once; hide checks reuse it. Both checks compare
/// through IsMatch.
/// </summary>
public class UIMailPresentNavigationControl : UINavigationControl
{
	private UIMailBoxListItem listItem;

	protected override bool IsShowThisRequest(UINavigationRequest request)
	{
		if (!base.IsShowThisRequest(request))
		{
			return false;
		}
		if (listItem == null)
		{
			listItem = base.gameObject.GetComponent<UIMailBoxListItem>();
		}
		return IsMatch(request);
	}

	protected override bool IsHideThisRequest(UINavigationRequest request)
	{
		if (!base.IsHideThisRequest(request))
		{
			return false;
		}
		return IsMatch(request);
	}

	private bool IsMatch(UINavigationRequest request)
	{
		// A zero ID in the request means that kind is absent, and it never matches. For example, a
		// request with item 0 and stack 5 matches a mail whose stacked code is 5.
		if (request.GetItemID() != 0 && request.GetItemID() == EquipItemID())
		{
			return true;
		}
		if (request.GetStackItemID() != 0 && request.GetStackItemID() == StackItemID())
		{
			return true;
		}
		return false;
	}

	private int EquipItemID()
	{
		if (listItem == null)
		{
			return 0;
		}
		if (listItem.receivedMailInfo != null)
		{
			// MasterItemCode takes precedence over PresentItemId. With neither set, or with no
			// mail info, the row reports 0.
			if (listItem.receivedMailInfo.MasterItemCode.HasValue)
			{
				return listItem.receivedMailInfo.MasterItemCode.Value;
			}
			if (listItem.receivedMailInfo.PresentItemId.HasValue)
			{
				return listItem.receivedMailInfo.PresentItemId.Value;
			}
		}
		return 0;
	}

	private int StackItemID()
	{
		if (listItem == null)
		{
			return 0;
		}
		if (listItem.receivedMailInfo != null && listItem.receivedMailInfo.PresentStackedItemCode.HasValue)
		{
			return listItem.receivedMailInfo.PresentStackedItemCode.Value;
		}
		return 0;
	}
}
