/*
 * Lists the material item's prefix slots so the player can pick one to grant to the base item.
 * Opening and the model's NotifyRemovePrefix both rebuild the rows from the base and material
 * items. Each row's add button calls AddPrefix, which opens the confirm window only when the base
 * item's slot is empty. Closing clears SynthesisPrefix.SlotLock and the material item.
 */
using Solleren.Griffon.Network;
using Game.NewResources;
using System.Collections.Generic;
using Griffon.Models;
using UnityEngine;

public class SynthesisPrefixSelect : WindowBase {
  [SerializeField]
  private UILineUp lineUp = null;

  [SerializeField]
  private UIDraggablePanel dragPanel = null;

  [SerializeField]
  private UIStackItemSelectButton[] supportItemButtons = null;

  [SerializeField]
  private UISynthesisPrefixConfirm confirmWnd = null;

  [SerializeField]
  private UISynthesisAddPrefixSlotInfo[] slotInfos = null;

  private void Awake() {
    confirmWnd.gameObject.SetActive(false);
  }

  public override void Open() {
    base.Open();
    UpdateMaterialPrefix();
    InitSupportItems();
  }

  protected override void Opened() {
    base.Opened();
    EventTriggerExtensions.Event_Synthesis_Prefix_Enter_SelectPrefix(new EventTrigger());
  }

  public override void Close() {
    SynthesisPrefix.SlotLock = false;
    CloseWnd(confirmWnd);
    base.Close();
    ItemInventoryModel.Get().SynthesisPrefixMaterialItem = null;
    EventTriggerExtensions.Event_Synthesis_Prefix_Exit_SelectPrefix(new EventTrigger());
  }

  protected override void Closed() {
    base.Closed();
  }

  private void OnEnable() {
    ItemInventoryModel inventory = ItemInventoryModel.Get();
    inventory.NotifyRemovePrefix += NotifyRemovePrefix;
  }

  protected override void OnDisable() {
    ItemInventoryModel inventory = ItemInventoryModel.Get();
    inventory.NotifyRemovePrefix -= NotifyRemovePrefix;
    base.OnDisable();
  }

  void NotifyRemovePrefix(PossessionItemInfo item) {
    UpdateMaterialPrefix();
  }

  private void UpdateMaterialPrefix() {
    PossessionItemInfo base_item = ItemInventoryModel.Get().SynthesisPrefixBaseItem;
    PossessionItemInfo item = ItemInventoryModel.Get().SynthesisPrefixMaterialItem;

    // Both items are needed; if either is missing, the rows keep their previous state.
    if ( base_item == null || item == null ) {
      return;
    }

    List<int> slot_list = item.PrefixSlotDisplayOrder;
    {
      int slot_list_len = slot_list.Count;
      int slots_len = slotInfos.Length;
      // Rows follow the material's PrefixSlotDisplayOrder; with 3 slots and 5 rows, rows 0 to 2
      // show slots and rows 3 and 4 are hidden.
      for ( int i = 0; i < slots_len; i++ ) {
        if ( i < slot_list_len ) {
          slotInfos[i].gameObject.SetActive( true );
          slotInfos[i].SetPrefixInfo( base_item, item, slot_list[i], null, AddPrefix );
        }
        else {
          slotInfos[i].gameObject.SetActive( false );
        }
      }
    }

    // The rows are laid out again after being toggled, then the scroll panel position is reset.
    lineUp.Reposition();

    UIUtility.ResetPanelPosition( dragPanel.panel );
  }

	// 経験値バーブースターのセット
  private void InitSupportItems() {
    if ( supportItemButtons == null ) {
      return;
    }

    // Every booster button is cleared and deselected, so this list never shows a chosen booster.
    foreach ( UIStackItemSelectButton button in supportItemButtons ) {
      button.UpdateSupportItemInfo( null );
      button.SetState( false );
    }
  }

	// 付与ウィンドウ表示（スロットごと)
  private void AddPrefix( int slot ) {
    PossessionItemInfo base_item = ItemInventoryModel.Get().SynthesisPrefixBaseItem;
    // When the base item's slot is taken, an OK dialog naming the base item is shown instead of
    // the confirm window.
    if ( base_item.IsEmptyCategorySlot( slot ) ) {
      confirmWnd.SelectSlot = slot;
      OpenWnd( confirmWnd );
    }
    else {
      CommonDialog.Open_Ok( string.Format( StringTableHelper.GetStringData( 50, 115 ), base_item.ItemData.name ), null );
    }
  }
}
