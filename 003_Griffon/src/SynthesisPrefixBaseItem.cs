/*
 * Shows the base item slot for prefix synthesis and lets the user drop, drag or click that item.
 * The selected item lives in the inventory model's SynthesisPrefixBaseItem. This component writes
 * it on drop and clears it on click or when a drag starts. It redraws when the model reports a
 * base item change, a finished synthesis or a removed prefix. The static DragDropItem carries an
 * item between the list and this slot during a drag. Every input handler returns early while
 * SynthesisPrefix.SlotLock is set, and Update shows the filter sprite for that same lock.
 */
using UnityEngine;

public class SynthesisPrefixBaseItem : GriffonBehaviour
{
	[SerializeField] ItemBasic		m_itemBasic;
	[SerializeField] UISprite		m_filter;
	[SerializeField] GameObject		m_pleaseDrop;
	[SerializeField] GameButton		prefixDetailButton;
	
	/// <summary>
	/// The item last drawn: compared with the model's item to decide whether to tween the icon, and
	/// handed over as the drag item when a drag starts.
	/// </summary>
	PossessionItemInfo	m_dispItem;

	void Awake()
	{
		m_filter.enabled = false;
	}

	void Update()
	{
		DisplayFilter(SynthesisPrefix.SlotLock);
	}

	public void OnOpen()
	{
		UpdatePrefixBaseItem();
	}

	void OnEnable(){
		Griffon.Models.ItemInventoryModel model = Griffon.Models.ItemInventoryModel.Get();
		model.notify_prefix_material_item_update     += notify_prefix_material_item_update;
		model.notify_prefix_base_item_update         += notify_prefix_base_item_update;
		model.notify_synthesis_prefix_finish         += notify_synthesis_prefix_finish;
		model.NotifyRemovePrefix					 += NotifyRemovePrefix;
	}
	
	void OnDisable(){
		Griffon.Models.ItemInventoryModel model = Griffon.Models.ItemInventoryModel.Get();
		model.notify_prefix_material_item_update     -= notify_prefix_material_item_update;
		model.notify_prefix_base_item_update         -= notify_prefix_base_item_update;
		model.notify_synthesis_prefix_finish         -= notify_synthesis_prefix_finish;
		model.NotifyRemovePrefix					 -= NotifyRemovePrefix;
	}

	void notify_prefix_material_item_update(PossessionItemInfo item)
	{
	}

	void notify_prefix_base_item_update(PossessionItemInfo item)
	{
		UpdatePrefixBaseItem();
	}

	void notify_synthesis_prefix_finish(Synthesis.PrefixResultInfo result)
	{
		UpdatePrefixBaseItem();
	}

	void NotifyRemovePrefix(PossessionItemInfo item)
	{
		UpdatePrefixBaseItem();
	}

	#region イベント処理

	void OnClick()
	{
		if (SynthesisPrefix.SlotLock) {
			return;
		}
		// Clearing the model's base item triggers the redraw through the model's notification.
		if (Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem != null) {
			Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem = null;
		}
	}

	void OnDrag(Vector2 delta)
	{
		if (SynthesisPrefix.SlotLock) {
			return;
		}
		PossessionItemInfo drag_item = Griffon.Models.ItemInventoryModel.DragDropItem;
		// Starts at most once per drag: only while nothing is being dragged and an item is shown.
		// It then becomes the drag item and the slot is emptied.
		if (drag_item == null && m_dispItem != null) {
			// NGUI's BasedOnDelta setting keeps this moving press from also counting as a click.
			UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
			Griffon.Models.ItemInventoryModel.DragDropItem = m_dispItem;
			Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem = null;
		}
	}

	void OnDrop(GameObject go)
	{
		if (SynthesisPrefix.SlotLock) {
			return;
		}
		PossessionItemInfo drag_item = Griffon.Models.ItemInventoryModel.DragDropItem;
		// Dropping the item already shown does nothing; a TRAP-category item is refused while a
		// base item is set, and that early return leaves DragDropItem in place.
		if (drag_item != null && drag_item != m_dispItem) {
			if (Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem != null) {
				// 装備して入ればドロップを許可しない
				if (drag_item.ItemData.equip_category == Solleren.Griffon.Network.EQUIPPED_CATEGORY.TRAP) {
					return;
				}
			}
			Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem = drag_item;
		}
		// Any other drop ends the drag here, whether or not the base item changed.
		Griffon.Models.ItemInventoryModel.DragDropItem = null;
	}

	void OnPress(bool isPressed)
	{
		if(isPressed == false) {
			if (SynthesisPrefix.SlotLock) {
				return;
			}
			// On release, any leftover drag item is discarded so it does not stay pending for a
			// later drop.
			if (Griffon.Models.ItemInventoryModel.DragDropItem != null) {
				Griffon.Models.ItemInventoryModel.DragDropItem = null;
			}
		}
	}

	#endregion

	// アイテムの見た目の更新
	void UpdatePrefixBaseItem()
	{
		PossessionItemInfo select_item = Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem;

		if( m_pleaseDrop != null )
		{
			// The drop hint shows only while the slot is empty; the detail button and icon show
			// only while it is filled.
			m_pleaseDrop.gameObject.SetActive( select_item == null );
		}

		if( prefixDetailButton != null )
		{
			prefixDetailButton.gameObject.SetActive( select_item != null );
		}

		if (m_itemBasic != null) {
			bool is_select_item = (select_item != null);
			m_itemBasic.gameObject.SetActive( is_select_item );
			
			if (is_select_item) {
				m_itemBasic.SetItem( select_item );
				// The icon tweens from the cursor position only when a different item arrives, so
				// a refresh of the same item does not animate it again.
				if (m_dispItem != select_item) {
					m_itemBasic.IconTween( CursorItem.GetCursorItemPosition() );
				}
			}
		}

		// Stored after drawing so the next call and OnDrag compare against what is on screen.
		m_dispItem = select_item;
	}

	// フィルタ表示
	void DisplayFilter(bool display)
	{
		// Update calls this every frame, so the sprite is only written when the lock state
		// changes.
		if (m_filter.enabled != display) {
			m_filter.enabled = display;
		}
	}

	//プレフィックス詳細
	void OnPrefixDetail( GameObject gameobject ) {

		PossessionItemInfo targetItem = Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem;

		if( targetItem == null ) {
			return;
		}

		WindowManager.PerformedToCreateAndWindow<UIPrefixDetail>( delegate( UIPrefixDetail wnd ) {
				wnd.Open();
				// targetItem is read when the button is pressed and captured by the delegate that
				// sets up the detail window.
				wnd.SetItem(targetItem, false);
		}, Window.WindowIndex.PrefixDetail );

	}
}
