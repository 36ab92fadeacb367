/*
 * Drives the base-item slot of the evolution screen. It mirrors the model's
 * SynthesisEvolutionBaseItem and lets the user set or clear that item by drag and drop or by
 * click. Model notifications for base changes, evolution finish and prefix removal all go through
 * OnUpdateBaseItem, which redraws the icon and the drop prompt. No input handler changes anything
 * while UISynthesisEvolution.SlotLock is set. Dragging out of the slot moves the shown item into
 * the shared static DragDropItem and empties the slot; dropping puts the dragged item into the
 * slot.
 */
using UnityEngine;
using Griffon.Models;


public class UISynthesisEvolutionBaseItem : GriffonBehaviour
{
	[SerializeField] private ItemBasic					itemBasic;		// アイテム表示
	[SerializeField] private GameObject					pleaseDrop;		// ドロップしてくださいメッセージ

	/// <summary>
	/// The item currently drawn in the slot. It is compared by reference with the model value to
	/// tell a new placement from a redraw, and it is handed out as the drag source.
	/// </summary>
	private PossessionItemInfo dispItem;


//***************************************************************************
// Override/MonoBehaviour
//***************************************************************************
	void Awake() 
	{
	}

	void Update()
	{

	}

    /// <summary>
    /// Brings the display in line with the model without waiting for a notification.
    /// </summary>
    public void OnOpen()
    {
        OnUpdateBaseItem();
    }

    void OnEnable()
    {
        var model = Griffon.Models.ItemInventoryModel.Get();

        model.NotifyEvolutionMaterialItemUpdate += NotifyEvolutionMaterialItemUpdate;
        model.NotifyEvolutionBaseItemUpdate     += NotifyEvolutionBaseItemUpdate;
        model.NotifySynthesisEvolutionFinish    += NotifySynthesisEvolutionFinish;
        model.NotifyRemovePrefix                += NotifyRemovePrefix;
    }

    void OnDisable()
    {
        var model = Griffon.Models.ItemInventoryModel.Get();

        model.NotifyEvolutionMaterialItemUpdate -= NotifyEvolutionMaterialItemUpdate;
        model.NotifyEvolutionBaseItemUpdate     -= NotifyEvolutionBaseItemUpdate;
        model.NotifySynthesisEvolutionFinish    -= NotifySynthesisEvolutionFinish;
        model.NotifyRemovePrefix                -= NotifyRemovePrefix;
    }


//***************************************************************************
// Notify
//***************************************************************************
    private void NotifyEvolutionMaterialItemUpdate(PossessionItemInfo item)
    {
    }

    private void NotifyEvolutionBaseItemUpdate(PossessionItemInfo item)
    {
        OnUpdateBaseItem();
    }

    private void NotifySynthesisEvolutionFinish(Synthesis.EvolutionResultInfo result)
    {
        OnUpdateBaseItem();
    }

    private void NotifyRemovePrefix(PossessionItemInfo item)
    {
        OnUpdateBaseItem();
    }

//***************************************************************************
// Behavior Command
//***************************************************************************
	private void OnClick()
	{
		// スロットがロックされている
		if (UISynthesisEvolution.SlotLock)
		{
			return;
		}

		if (ItemInventoryModel.Get().SynthesisEvolutionBaseItem != null)
		{
			// A click empties a filled slot; an already empty slot is not assigned again.
			ItemInventoryModel.Get().SynthesisEvolutionBaseItem = null;
		}
	}
	
	void OnDrag(Vector2 delta) 
	{
		// スロットがロックされている
		if (UISynthesisEvolution.SlotLock)
		{
			return;
		}

		PossessionItemInfo dragItem = Griffon.Models.ItemInventoryModel.DragDropItem;		
		// A drag starts only from a filled slot and only when nothing else is already being
		// dragged.
		if (dragItem == null && dispItem != null)
		{
			// Switches click detection to delta-based, so a press that turned into a drag is not
			// also reported as a click to OnClick.
			UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
			Griffon.Models.ItemInventoryModel.DragDropItem = dispItem;

			ItemInventoryModel.Get().SynthesisEvolutionBaseItem = null;
		}
	}

	void OnDrop(GameObject go) 
	{
		// スロットがロックされている
		if (UISynthesisEvolution.SlotLock)
		{
			return;
		}

		PossessionItemInfo dragItem = Griffon.Models.ItemInventoryModel.DragDropItem;
		// Dropping the item that is already shown changes nothing; past the lock check, the drag
		// item is cleared whether or not it was accepted.
		if (dragItem != null && !object.ReferenceEquals(dragItem, dispItem))
		{
			ItemInventoryModel.Get().SynthesisEvolutionBaseItem = dragItem;
		}
		
		Griffon.Models.ItemInventoryModel.DragDropItem = null;
	}
	
	void OnPress(bool isPressed)
	{
		if (!isPressed)
		{
			// スロットがロックされている
			if (UISynthesisEvolution.SlotLock)
			{
				return;
			}

			// Releasing a press on the slot cancels any pending drag item.
			if (Griffon.Models.ItemInventoryModel.DragDropItem != null)
			{
				Griffon.Models.ItemInventoryModel.DragDropItem = null;
			}
		}
	}

	private void OnUpdateBaseItem()
	{
		PossessionItemInfo item = Griffon.Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem;
		
		// アイテムが未装着の時のみメッセージ表示
		if (pleaseDrop != null)
		{
			// The prompt is shown only while the slot is empty.
			pleaseDrop.SetActive(item == null);
		}
		
		// アイテムあり
		if (itemBasic != null)
		{
			itemBasic.gameObject.SetActive (item != null);
			if (item != null)
			{
				itemBasic.SetItem(item);
				
				// 装着時のみモーション
				if (!object.ReferenceEquals(dispItem, item))
				{
					itemBasic.IconTween (CursorItem.GetCursorItemPosition ());
				}
			}
		}

		// Assigned last so that the reference comparison above sees the previous item.
		dispItem = item;
	}
}
