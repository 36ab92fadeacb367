using GriffonData;

/// <summary>
/// Marks an orders list entry whose QuestId equals the request's quest ID for the same event. The
/// OrdersListItem is fetched on the first show check. Until then, or if it is absent, the entry
/// reads as Default, which matches requests that carry Default.
/// </summary>
public class UIQuestNavigationControl : UINavigationControl
{
	private OrdersListItem questListItem;

	protected override bool IsShowThisRequest(UINavigationRequest request)
	{
		if (!base.IsShowThisRequest(request))
		{
			return false;
		}
		if (questListItem == null)
		{
			questListItem = base.gameObject.GetComponent<OrdersListItem>();
		}
		return GetListItemQuestID() == request.GetQuestID();
	}

	protected override bool IsHideThisRequest(UINavigationRequest request)
	{
		if (!base.IsHideThisRequest(request))
		{
			return false;
		}
		return GetListItemQuestID() == request.GetQuestID();
	}

	private QuestIdentifier GetListItemQuestID()
	{
		if (questListItem == null)
		{
			return QuestIdentifier.Default;
		}
		return questListItem.QuestId;
	}
}
