/*
 * Shows the material slot of evolution synthesis, where the player drops an item in or drags the
 * current material out, reading and writing SynthesisEvolutionMaterialItem on the shared
 * ItemInventoryModel. Model events keep the display and the slot lock in step with the base and
 * material items. dispItem remembers what the slot currently shows. The static DragDropItem
 * carries the dragged item between this slot and the list and is cleared on drop or on release.
 */
using UnityEngine;
using Models = Griffon.Models;

public class UISynthesisEvolutionMaterialItem : GriffonBehaviour
{
	[SerializeField] GameButton materialItemBtn;
	[SerializeField] ItemBasic itemBasic;
	[SerializeField] GameObject pleaseDrop;
	[SerializeField] UISprite materialRaritySprite;
	[SerializeField] UISprite materialRarityPlusSprite;
	[SerializeField] UISprite materialRarityPlusPlusSprite;

	/// <summary>
	/// Updated at the end of OnUpdateEvolutionMaterialItem; it tells drag and drop what the slot
	/// holds.
	/// </summary>
	PossessionItemInfo dispItem;

	public void OnOpen()
	{
		// Pulls the current base and material, since otherwise the slot learns of changes only
		// through events.
		OnUpdateEvolutionBaseItem(Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem);
		OnUpdateEvolutionMaterialItem(Models.ItemInventoryModel.Get().SynthesisEvolutionMaterialItem);
	}

	public void OnClosed()
	{
	}

	void OnEnable()
	{
		var instance = Models.ItemInventoryModel.Get();
		instance.NotifyEvolutionMaterialItemUpdate += NotifyEvolutionMaterialItemUpdate;
		instance.NotifyEvolutionBaseItemUpdate += NotifyEvolutionBaseItemUpdate;
	}

	void OnDisable()
	{
		var instance = Models.ItemInventoryModel.Get();
		instance.NotifyEvolutionMaterialItemUpdate -= NotifyEvolutionMaterialItemUpdate;
		instance.NotifyEvolutionBaseItemUpdate -= NotifyEvolutionBaseItemUpdate;
	}

	private void NotifyEvolutionMaterialItemUpdate(PossessionItemInfo item)
	{
		OnUpdateEvolutionMaterialItem(item);
	}

	private void NotifyEvolutionBaseItemUpdate(PossessionItemInfo item)
	{
		OnUpdateEvolutionBaseItem(item);
	}

	private void OnDrag(Vector2 delta)
	{
		if (UISynthesisEvolution.SlotLock) return;

		var dragItem = Models.ItemInventoryModel.DragDropItem;
		// Starting a drag from a filled slot moves its item into DragDropItem and empties the
		// slot; dropping it on the list then discards it.
		if (dragItem == null && dispItem != null)
		{
			Models.ItemInventoryModel.DragDropItem = dispItem;
			Models.ItemInventoryModel.Get().SynthesisEvolutionMaterialItem = null;
		}
	}

	private void OnDrop(GameObject go)
	{
		if (UISynthesisEvolution.SlotLock) return;

		var dragItem = Models.ItemInventoryModel.DragDropItem;
		// Dropping the item the slot already shows changes nothing; DragDropItem is cleared in
		// every case.
		if (dragItem != dispItem &&IsCanDropItem(dragItem))
		{
			Models.ItemInventoryModel.Get().SynthesisEvolutionMaterialItem = dragItem;
		}
		
		Models.ItemInventoryModel.DragDropItem = null;
	}

	private bool IsCanDropItem(PossessionItemInfo item)
	{
		if (item == null) return false;

		var base_item = Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem;
		// No material is accepted before a base is set. Protected or equipped items are refused
		// with a dialog.
		if (base_item == null) return false;

		if (item.IsProtection)
		{
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(StringTableData.DATA_ID.SYSTEM_INFO, 101), null);
			return false;
		}

		if (item.IsEquipped())
		{
			CommonDialog.Open_Ok(StringTableHelper.GetStringData(StringTableData.DATA_ID.SYSTEM_INFO, 102), null);
			return false;
		}

		return true;
	}

	private void OnPress(bool isPressed)
	{
		if (!isPressed && Models.ItemInventoryModel.DragDropItem != null)
		{
			Models.ItemInventoryModel.DragDropItem = null;
		}
	}

	private void SlotLock(bool is_lock)
	{
		if (materialItemBtn != null)
		{
			materialItemBtn.SetButtonLock(is_lock);
		}
	}

	void OnUpdateEvolutionBaseItem(PossessionItemInfo item)
	{
		// The button stays locked while no base item is set, and the required rarity icons update
		// once one is.
		SlotLock(item == null);
		if (item != null)
		{
			ItemBasic.SetRaritySprite(item.ItemData.evolution.materialRarity, materialRaritySprite, materialRarityPlusSprite, materialRarityPlusPlusSprite);
		}
	}

	void OnUpdateEvolutionMaterialItem(PossessionItemInfo item)
	{
		if (pleaseDrop != null)
		{
			pleaseDrop.gameObject.SetActive(item == null);
		}
		if (itemBasic != null)
		{
			itemBasic.gameObject.SetActive(!(item == null));
			if (item != null)
			{
				itemBasic.SetItem(item);
				// The icon tweens from the cursor position only when a different item arrives, not
				// when the same one is shown again.
				if (dispItem != item)
				{
					itemBasic.IconTween(CursorItem.GetCursorItemPosition());
				}
			}
		}
		dispItem = item;
	}
}
