/// <summary>
/// Marks a detail list entry whose item master ID matches any collected item request. InitRequest
/// caches the DetailItemListItem and rejects every request when the object has none.
/// </summary>
public class UIDetailItemListNavigationControl : UIItemNavigationControl
{
	private DetailItemListItem listItem;

	protected override bool InitRequest(UINavigationRequest request)
	{
		if (listItem == null)
		{
			listItem = base.gameObject.GetComponent<DetailItemListItem>();
		}
		return listItem != null;
	}

	protected override void UpdateItem()
	{
		// The comparison is by reference, so the check runs again only when the entry holds a
		// different item info object. Null info hides the marker.
		if (listItem.itemInfo != workItem)
		{
			bool found = false;
			if (listItem.itemInfo != null)
			{
				UIItemNavigationRequest matchRequest = requestItemList.Find((UIItemNavigationRequest obj) => listItem.itemInfo.masterItemID == obj.itemID);
				found = matchRequest != null;
			}
			ShowNavigation(found);
			workItem = listItem.itemInfo;
		}
	}
}
