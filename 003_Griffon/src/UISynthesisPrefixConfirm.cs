/*
 * Confirm window for granting a prefix to the slot set through SelectSlot before opening. It
 * reuses an UISynthesisAddPrefixSlotInfo row to show that slot and tracks at most one chosen
 * success-rate booster. It redraws the row whenever the booster choice changes. Confirming either
 * plays a once-a-day guide or sends the synthesis request to the inventory model. The shop button
 * leaves for the shop and comes back here when the goods list closes.
 */
using Solleren.Griffon.Network;
using GriffonData;
using Griffon.Models;
using UnityEngine;

public class UISynthesisPrefixConfirm : WindowBase {
  [SerializeField]
  private UIStackItemSelectButton[] supportItemButtons = null;

  [SerializeField]
  private UISynthesisAddPrefixSlotInfo slotInfo = null;

  [SerializeField]
  private UILabel prefixNameLabel = null;

  private const string PrefixTimeKey = "NavigationEndTime";

  /// <summary>
  /// Null means no booster is chosen. It is reset on each Open but kept when returning from the
  /// shop.
  /// </summary>
  private STACKED_ITEM_CODE? selectSupportItem;

  public int SelectSlot { private get; set; }

  private void Awake() {
    if ( supportItemButtons != null ) {
      foreach ( UIStackItemSelectButton button in supportItemButtons ) {
        button.OnSelectItem += OnSupportItemSelect;
        button.OnUnselectItem += OnSupportItemUnselect;
      }
    }
  }

  public override void Open() {
    base.Open();
    selectSupportItem = null;
    InitSupportItems();
    UpdateMaterialPrefix();
  }

  protected override void Opened() {
    base.Opened();
  }

  // 所持数が足りなかった時にアイテム追加する画面から戻る
  void OnReturnFromShop() {
    // Calls base.Open rather than Open, so the booster chosen before visiting the shop stays
    // selected.
    base.Open();
    InitSupportItems();
    UpdateMaterialPrefix();
  }

  public override void Close() {
    base.Close();
  }

  protected override void Closed() {
    base.Closed();
  }

  private void UpdateMaterialPrefix() {
    PossessionItemInfo base_item = Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem;
    PossessionItemInfo item = Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixMaterialItem;

    if ( base_item == null || item == null ) {
      return;
    }

    // A null request action makes this row display-only; its add button triggers nothing.
    slotInfo.SetPrefixInfo( base_item, item, SelectSlot, selectSupportItem, null );
    prefixNameLabel.text = string.Format( StringTableHelper.GetStringData( 50, 55 ), slotInfo.PrefixName );
  }

  // 経験値バーブースターのセット
  private void InitSupportItems() {
    if ( supportItemButtons == null ) {
      return;
    }

    foreach ( UIStackItemSelectButton button in supportItemButtons ) {
      button.UpdateSupportItemInfo( selectSupportItem );
    }
  }

  // 経験値バーブースター選択
  private void OnSupportItemSelect( UIStackItemSelectButton button ) {
    selectSupportItem = (STACKED_ITEM_CODE)button.ItemCode;

    // Selecting one booster switches the others off, so at most one stays chosen.
    foreach ( UIStackItemSelectButton other in supportItemButtons ) {
      if ( other.ItemCode != button.ItemCode ) {
        other.SetState( false );
      }
    }
    UpdateMaterialPrefix();
  }

  // 経験値バーブースター選択状態を解除する時のコールバック
  private void OnSupportItemUnselect( UIStackItemSelectButton button ) {
    if ( selectSupportItem == null ) {
      return;
    }
    // Unselect events from a button that is not the current choice are ignored.
    if ( selectSupportItem.Value != button.ItemCode ) {
      return;
    }
    selectSupportItem = null;
    UpdateMaterialPrefix();
  }

  // 付与へ
  private void OnAddPrefix( GameObject gameobject ) {
    var item = ItemInventoryModel.Get().SynthesisPrefixMaterialItem;
    bool is_tutorial = EventScriptTutorial.IsTutorialSynthesisPrefix();
    // The guide plays only outside the tutorial, when EventOnceDay reports the first time today,
    // for material rarity 10 or higher and with no booster chosen. It then updates the daily key
    // and returns without sending a request, so the player must press again.
    if ( is_tutorial == false &&
         EventOnceDay.IsFirstByDay( EventOnceDay.OnceDayType.SynthesisPrefixNavi ) &&
         (int)item.ItemData.rarity >= 10 &&
         !selectSupportItem.HasValue ) {
      //選択できる場合で経験値ブースター未選択の場合、ナビゲーションを表示する。
      StartCoroutine( UICharacterDrama.WaitForPlay( CharacterDramaConstants.Daily, 0
                      , null, (wnd) => { } ) );
      EventOnceDay.UpdateTimeKey( EventOnceDay.OnceDayType.SynthesisPrefixNavi );
      return;
    }
    else {
      RequestAddPrefix();
    }
  }

  private void RequestAddPrefix() {
    int? support_item_code = null;
    if ( selectSupportItem != null ) {
      support_item_code = (int)selectSupportItem.Value;
    }

    ItemInventoryModel.Get().RequestPrefixSynthesis( SelectSlot, support_item_code, true );
  }

  private void OnCancel( GameObject gameobject ) {
    Close();
  }

  private void OnGoToShop( GameObject gameobject ) {
    WindowManager.PerformedToCreateAndWindow<UIShopMenu>( ( wnd ) => {
      wnd.DisplayType = UIShopMenu.ShopDisplayType.GoodsList;
      wnd.OnGoodsListClose = ( obj ) => {
        obj.Close();
        OnReturnFromShop();
      };
      // This window closes before the shop opens; the shop's OnGoodsListClose closes the shop and
      // calls OnReturnFromShop.
      Close();
      OpenWnd( wnd );
    }, Window.WindowIndex.ShopMenu );
  }
}
