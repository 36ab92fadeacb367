/*
 * Drop slot for the prefix-synthesis material, mirroring
 * ItemInventoryModel.SynthesisPrefixMaterialItem. Dragging out moves the shown item into the
 * shared DragDropItem and clears the model, dropping writes an accepted item back, and model
 * notifications redraw the slot. The button is locked while no base item is set. Drag and drop are
 * both ignored while SynthesisPrefix.SlotLock is true.
 */
using Griffon.Models;
using UnityEngine;
using GriffonData;

public class SynthesisPrefixMaterialItem : GriffonBehaviour {
  [SerializeField]
  GameButton materialItemBtn;

  [SerializeField]
  ItemBasic m_itemBasic;

  [SerializeField]
  GameObject m_pleaseDrop = null;

  [SerializeField]
  private UIDetailItemListPrefixSlot[] prefixSlotList;

  /// <summary>
  /// The item drawn on the last refresh; it decides whether the icon tweens and what a drag takes
  /// out.
  /// </summary>
  private PossessionItemInfo m_dispItem;

  StringData StrDropMaterialProtected = new StringData(50, 101);
  StringData StrDropMaterialEquipped = new StringData(50, 102);

  public void OnOpen() {
    SlotLock(ItemInventoryModel.Get().SynthesisPrefixBaseItem == null);
    UpdatePrefixMaterialItem();
  }

  public void OnClosed() {
  }

  /// <summary>
  /// Listens only while enabled, so OnOpen reads the model directly to catch up.
  /// </summary>
  private void OnEnable() {
    ItemInventoryModel inventory = ItemInventoryModel.Get();
    inventory.notify_prefix_material_item_update += notify_prefix_material_item_update;
    inventory.notify_prefix_base_item_update += notify_prefix_base_item_update;
  }

  private void OnDisable() {
    ItemInventoryModel inventory = ItemInventoryModel.Get();
    inventory.notify_prefix_material_item_update -= notify_prefix_material_item_update;
    inventory.notify_prefix_base_item_update -= notify_prefix_base_item_update;
  }

  private void notify_prefix_material_item_update(PossessionItemInfo item) {
    UpdatePrefixMaterialItem();
  }

  private void notify_prefix_base_item_update(PossessionItemInfo item) {
    SlotLock(item == null);
  }

  private void OnDrag( Vector2 delta ) {
    if ( SynthesisPrefix.SlotLock ) {
      return;
    }

    PossessionItemInfo drag_drop_item = ItemInventoryModel.DragDropItem;
    // A drag starts only when nothing is already being dragged and the slot holds an item; the
    // item leaves the model slot as soon as the drag begins.
    if ( drag_drop_item == null && m_dispItem != null ) {
      ItemInventoryModel.DragDropItem =  m_dispItem;
      ItemInventoryModel.Get().SynthesisPrefixMaterialItem = null;
    }
  }

  private void OnDrop( GameObject go ) {
    if ( SynthesisPrefix.SlotLock ) {
      return;
    }

    PossessionItemInfo dragItem = ItemInventoryModel.DragDropItem;

    // Dropping the item already shown changes nothing; DragDropItem is cleared whether or not the
    // drop was accepted.
    if (dragItem != m_dispItem && IsCanDropItem(dragItem)) {
      ItemInventoryModel.Get().SynthesisPrefixMaterialItem = dragItem;
    }

    ItemInventoryModel.DragDropItem = null;
  }

  /// <summary>
  /// Rejects null, any drop while no base item is set, and protected or equipped items, the last
  /// two with an OK dialog.
  /// </summary>
  private bool IsCanDropItem( PossessionItemInfo item ) {
    if (item == null) {
      return false;
    }

    PossessionItemInfo base_item = ItemInventoryModel.Get().SynthesisPrefixBaseItem;
    if ( base_item == null ) {
      return false;
    }

    if ( item.IsProtection ) {
      CommonDialog.Open_Ok( StringTableHelper.GetStringData( StrDropMaterialProtected ), null );
      return false;
    }

    if (item.IsEquipped()) {
      CommonDialog.Open_Ok(StringTableHelper.GetStringData(StrDropMaterialEquipped), null);
      return false;
    }
    return true;
  }

  private void OnPress( bool isPressed ) {
    // Releasing the press here discards any pending drag item.
    if ( !isPressed && ItemInventoryModel.DragDropItem != null ) {
      ItemInventoryModel.DragDropItem = null;
    }
  }

  private void SlotLock( bool is_lock ) {
    if ( materialItemBtn != null ) {
      materialItemBtn.SetButtonLock( is_lock );
    }
  }

  private void UpdatePrefixMaterialItem() {
    ItemInventoryModel inventory = ItemInventoryModel.Get();
    PossessionItemInfo item = inventory.SynthesisPrefixMaterialItem;

    if ( m_pleaseDrop != null ) {
      m_pleaseDrop.gameObject.SetActive( item == null );
    }

    if ( m_itemBasic != null ) {
      m_itemBasic.gameObject.SetActive( item != null );

      if ( item != null ) {
        m_itemBasic.SetItem( item );
        // The icon tweens from the cursor only when a different item arrived, not when the same
        // item is redrawn.
        if ( m_dispItem != item ) {
          m_itemBasic.IconTween( CursorItem.GetCursorItemPosition() );
        }

        PossessionItemInfo base_item = inventory.SynthesisPrefixBaseItem;
        int slot_list_len = prefixSlotList.Length;
        if ( base_item != null ) {
          for ( int i = 0; i < slot_list_len; i++ ) {
            PrefixData prefix_data = item.GetSlotPrefixData( prefixSlotList[i].Slot );
            // An empty slot yields a null param and is never greyed out; a slot is greyed out only
            // when its prefix cannot go on the base item.
            PrefixParam param = prefix_data != null ? PrefixTableHelper.GetParam( prefix_data, item.Info.GetPrefixLevel( prefixSlotList[i].Slot ) ) : null;
            prefixSlotList[i].DisplayDisableSlotFilter( param != null && !item.IsCanGrantOfInPrefixSlot( base_item, param ) );
          }
        }
        else {
          for ( int i = 0; i < slot_list_len; i++ ) {
            prefixSlotList[i].DisplayDisableSlotFilter( false );
          }
        }
      }
    }

    m_dispItem = item;
  }
}
