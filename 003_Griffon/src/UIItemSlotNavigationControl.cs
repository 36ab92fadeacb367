/// <summary>
/// Marks an equipment slot whose item master ID matches a collected item request, caching the
/// EquipItemSlot on the first request. UpdateItem checks again only when the slot holds a different
/// item object, and an empty slot hides the marker.
/// </summary>
public class UIItemSlotNavigationControl : UIItemNavigationControl
{
	private EquipItemSlot itemSlot;

	protected override bool InitRequest(UINavigationRequest request)
	{
		if (itemSlot == null)
		{
			itemSlot = base.gameObject.GetComponent<EquipItemSlot>();
		}
		return itemSlot != null;
	}

	protected override void UpdateItem()
	{
		if (itemSlot.Item != workItem)
		{
			bool found = false;
			if (itemSlot.Item != null)
			{
				UIItemNavigationRequest matchRequest = requestItemList.Find((UIItemNavigationRequest obj) => itemSlot.Item.masterItemID == obj.itemID);
				found = matchRequest != null;
			}
			ShowNavigation(found);
			workItem = itemSlot.Item;
		}
	}
}
