/*
 * Toggle button for one stack item code. UpdateSupportItemInfo refreshes its selection, lock,
 * count and icon from the model and the currently selected code. A click flips the selection and
 * raises OnSelectItem or OnUnselectItem with this button.
 */
using UnityEngine;
using System;
using GriffonData;

public class UIStackItemSelectButton : GriffonBehaviour
{
	public Action<UIStackItemSelectButton> OnSelectItem;
	public Action<UIStackItemSelectButton> OnUnselectItem;

	[SerializeField]
	Solleren.Griffon.Network.STACKED_ITEM_CODE stackItemCode = Solleren.Griffon.Network.STACKED_ITEM_CODE.ITEM_FE_RECIPE_GOLD;

	[SerializeField]
	private GameButton itemButton;
	[SerializeField]
	private UILabel countLabel;

	[SerializeField]
	UIStackItemIconRoot iconRoot;

	public Solleren.Griffon.Network.STACKED_ITEM_CODE ItemCode
	{
		get
		{
			return stackItemCode;
		}
	}

	void OnDestroy()
	{
		OnSelectItem = null;
		OnUnselectItem = null;
	}

	public void UpdateSupportItemInfo(Solleren.Griffon.Network.STACKED_ITEM_CODE? select_item_code)
	{
        var stackItemModelInfo = Griffon.Models.StackItemModel.Get().GetInfo(this.ItemCode);
        
		// Locked when none of this item is owned.
		bool is_lock = stackItemModelInfo.Count == 0;

		if(itemButton != null)
		{
			// Selected only when a code is given and it equals this button's code.
			itemButton.SetButtonSelect(select_item_code != null && select_item_code.Value == this.ItemCode);
			itemButton.SetButtonLock(is_lock);
		}

		if(countLabel != null)
		{
			countLabel.text = string.Format(StringTableHelper.GetStringData(50,23), stackItemModelInfo.Count);
		}

        if (iconRoot != null)
		{
			iconRoot.SetItem(this.ItemCode);
		}
	}

	public bool IsSelected()
	{
		if(itemButton != null)
		{
			return itemButton.IsSelected();
		}
		return false;
	}

	public void SetState(bool selected)
	{
		if(itemButton != null)
		{
			itemButton.SetButtonSelect(selected);
		}
	}

	void OnItemUse(GameObject gameobject)
	{
		// The new state is the opposite of the current one. Without a button, IsSelected is false,
		// so every click raises OnSelectItem.
		var selected = !this.IsSelected();
		if(this.itemButton != null)
		{
			this.itemButton.SetButtonSelect(selected);
		}

		if(selected)
		{			
			if(this.OnSelectItem != null)
			{
				this.OnSelectItem.Invoke(this);
			}
		}
		else
		{
			if(this.OnUnselectItem != null)
			{
				this.OnUnselectItem.Invoke(this);
			}
		}
	}
}
