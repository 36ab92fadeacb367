/*
 * One row for a single prefix slot of the material item. GetSlotInfo gathers the slot's prefix,
 * level, experience, base success rate and grant checks against the base item. SetPrefixInfo turns
 * these into the before/after rate gauge, the rate and cost labels, and the add button's
 * visibility and lock. Pressing the button hands the slot back through the request action that the
 * owner supplied.
 */
using Griffon.Models;
using UnityEngine;
using GriffonData;
using Solleren.Griffon.Network;

// 合成 プレフィックス付与 プレフィックスのスロット
public class UISynthesisAddPrefixSlotInfo : GriffonBehaviour {
  /// <summary>
  /// Snapshot of one slot, built fresh on every refresh and not kept.
  /// </summary>
  private class SlotInfo {
    public PrefixData PrefixInfo { get; set; }
    public int Lv { get; set; }
    public int Exp { get; set; }
    public int BaseRate { get; set; }
    public bool IsEnablePrefixSlot { get; set; }
    public bool IsCanGrantOfInPrefixSlot { get; set; }
    public bool IsEmptyCategorySlot { get; set; }
  }

  [SerializeField]
  private UIPrefixSlot prefixSlot = null;

  //Pタブ用expGauge
  [SerializeField]
  private ExpGauge expGauge = null;

  // Pタブ用ラベル
  [SerializeField]
  private UILabel baseRateLabel = null;
  [SerializeField]
  private UILabel addRateLabel = null;
  [SerializeField]
  private UILabel addCostLabel = null;
  [SerializeField]
  private Color baseGaugeColor = Color.green;

  [SerializeField]
  private GameButton addButton = null;

  [SerializeField]
  private UIAlertPopupControl costPopup = null;
  [SerializeField]
  private UISprite costOverSprite = null;

  [SerializeField]
  private Color costLabelColor = Color.magenta;
  [SerializeField]
  private Color costOverLabelColor = Color.red;

  [SerializeField]
  private Color[] addGaugeColors = null;

  private System.Action<int> OnAddPrefixRequest = null;

  public string PrefixName {
    get {
      if ( prefixSlot != null ) {
        return prefixSlot.PrefixName;
      }

      return null;
    }
  }

  private SlotInfo GetSlotInfo( PossessionItemInfo base_item, PossessionItemInfo item, int slot ) {
    SlotInfo slotInfo = new SlotInfo();
    slotInfo.PrefixInfo = item.GetSlotPrefixData( slot );
    slotInfo.Lv = item.Info.GetPrefixLevel( slot );
    slotInfo.Exp = item.Info.GetPrefixExp( slot );
    slotInfo.BaseRate = GetBaseRate( slotInfo.PrefixInfo );

    // Grantability uses the param at the slot's current level; an empty slot is never grantable.
    slotInfo.IsCanGrantOfInPrefixSlot = slotInfo.PrefixInfo != null && item.IsCanGrantOfInPrefixSlot( base_item, PrefixTableHelper.GetParam( slotInfo.PrefixInfo, slotInfo.Lv ) );
    slotInfo.IsEnablePrefixSlot = item.IsEnablePrefixSlot( slot );
    slotInfo.IsEmptyCategorySlot = base_item.IsEmptyCategorySlot( slot );

    return slotInfo;
  }

  public void SetPrefixInfo( PossessionItemInfo base_item, PossessionItemInfo item, int slot, STACKED_ITEM_CODE? support_item, System.Action<int> request_action ) {
    if ( base_item == null || item == null) {
      return;
    }

    OnAddPrefixRequest = request_action;
    SlotInfo slotInfo = GetSlotInfo( base_item, item, slot );

    int supportRate = GetSupportRate( support_item );
    int maxExp = 100;

    int playerGold = UserInfoModel.Get().Gold;

    bool isTutorial = EventScriptTutorial.IsTutorialSynthesisPrefix();

    if ( prefixSlot != null ) {
      bool isEnable = slotInfo.PrefixInfo != null && slotInfo.IsEnablePrefixSlot;

      prefixSlot.SetItem( item, slot );
      // The tutorial makes the cost 0. GetCost returns -1 for an empty slot, which counts as over
      // cost.
      int cost = isTutorial ? 0 : GetCost( slotInfo.PrefixInfo, slotInfo.Lv );
      bool isOverCost = cost == -1 || cost > playerGold;
      if ( slotInfo.PrefixInfo != null ) {
        if (expGauge != null) {
          expGauge.gameObject.SetActive(true);
          expGauge.Before(1, slotInfo.BaseRate, maxExp);
          expGauge.BeforeColor( baseGaugeColor );
          // The after bar adds the booster bonus to the base rate and is clamped to 0..100. For
          // example, a base of 80 with a bonus of 30 draws 100.
          int afterExp = Mathf.Clamp(slotInfo.BaseRate + supportRate, 0, 100);
          expGauge.After(1, afterExp, maxExp);
          expGauge.AfterColor( addGaugeColors );
          expGauge.Disp( true );
        }
        LabelText( baseRateLabel, string.Format( StringTableHelper.GetStringData( 50, 19 ), slotInfo.BaseRate ) );
        LabelText( addRateLabel, string.Format( StringTableHelper.GetStringData( 50, 16 ), supportRate ) );
        LabelText( addCostLabel, cost.ToString() );
      }
      else {
        if (expGauge != null) {
          expGauge.gameObject.SetActive(false);
        }
        LabelText( baseRateLabel, string.Empty );
        LabelText( addRateLabel, string.Empty );
        LabelText( addCostLabel, string.Empty );
      }

      if ( addButton != null ) {
        // The button shows only for an enabled slot that holds a prefix. It is locked when gold is
        // short, when the prefix cannot go on the base item, or when the base item's matching slot
        // is not empty.
        addButton.gameObject.SetActive( isEnable );
        addButton.SetButtonLock( isOverCost || !slotInfo.IsCanGrantOfInPrefixSlot || !slotInfo.IsEmptyCategorySlot );
      }

      if ( addCostLabel != null ) {
        addCostLabel.color = isOverCost ? costOverLabelColor : costLabelColor;
      }

      if (costPopup != null) {
        // The cost warning popup and sprite show only when the button is visible and the cost is
        // over.
        costPopup.Show( isEnable && isOverCost );
      }

      if ( costOverSprite != null ) {
        costOverSprite.enabled = isEnable && isOverCost;
      }
    }
  }

  private int GetBaseRate( PrefixData info ) {
    if ( info == null ) {
      return 0;
    }

    // The base rate is the prefixProbability of the prefix's rarity entry; it is 0 for an empty
    // slot or a rarity missing from the table.
    RarityTableInfo rarity = RarityTableHelper.GetRarity( PrefixTableHelper.GetParam( info ).rarity );
    if ( rarity == null ) {
      return 0;
    }

    return rarity.prefixProbability;
  }

  private int GetCost( PrefixData info, int lv ) {
    if ( info != null ) {
      // The cost is read from the level table, keyed by the prefix's rarity and the slot's current
      // level.
      PrefixLevelData data = PrefixLevelTableHelper.GetPrefixLevelData( PrefixTableHelper.GetParam( info ).rarity, lv );
      return data.cost;
    }
    return -1;
  }

  // 経験値バーブースターによる上昇値
  private int GetSupportRate( STACKED_ITEM_CODE? support_item ) {
    if ( support_item == null ) {
      return 0;
    }

    StackItem item = StackedItemTableHelper.GetStackItem((int)support_item.Value);
    if ( item == null ) {
      return 0;
    }

    // 経験値関連のブースターのみ対応
    if ( !item.effectType.HasValue || item.effectType.Value != ITEM_EFFECT_TYPE.SYNTHESIS_SUCCES_PERCENT_UP ) {
      return 0;
    }

    return item.effectParam;
  }

  private void LabelText( UILabel label, string text ) {
    if ( label == null ) {
      return;
    }

    label.text = text;
  }

  // ボタンで付与画面開く
  void OnAddPrefixButton() {
    if (OnAddPrefixRequest != null) {
      // Passes the slot last given to prefixSlot.SetItem; rows built with a null action do
      // nothing.
      OnAddPrefixRequest(prefixSlot.Slot);
    }
  }
}
