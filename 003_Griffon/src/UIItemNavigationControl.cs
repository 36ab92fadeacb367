/*
 * Collects matching item requests instead of showing the marker at once. While collecting, each
 * frame lets the subclass compare its current item with the list and turn the marker on or off.
 * IsShowThisRequest always returns false, so the base Start loop walks every stored request and
 * the base never shows the marker itself; subclasses call ShowNavigation from UpdateItem.
 */
using System.Collections.Generic;

public abstract class UIItemNavigationControl : UINavigationControl
{
	protected PossessionItemInfo workItem;

	private bool isUpdate;

	protected List<UIItemNavigationRequest> requestItemList = new List<UIItemNavigationRequest>();

	protected abstract bool InitRequest(UINavigationRequest request);

	protected abstract void UpdateItem();

	protected virtual void Clear()
	{
		requestItemList.Clear();
		workItem = null;
		isUpdate = false;
	}

	protected override bool IsShowThisRequest(UINavigationRequest request)
	{
		if (!base.IsShowThisRequest(request))
		{
			return false;
		}
		if (!InitRequest(request))
		{
			return false;
		}
		UIItemNavigationRequest itemRequest = request as UIItemNavigationRequest;
		if (itemRequest == null)
		{
			return false;
		}
		requestItemList.Add(itemRequest);
		// Clearing workItem makes the next UpdateItem check the current item again against the
		// longer list.
		workItem = null;
		isUpdate = true;
		return false;
	}

	protected override bool IsHideThisRequest(UINavigationRequest request)
	{
		if (!base.IsShowThisRequest(request))
		{
			return false;
		}
		// Any removal for this event ID clears the whole list. Returning true makes the base hide
		// the marker.
		if (isUpdate)
		{
			Clear();
		}
		return true;
	}

	private void Update()
	{
		if (isUpdate)
		{
			UpdateItem();
		}
	}
}
