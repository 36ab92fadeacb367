/*
 * Prefix slot for a synthesis result that compares an item before and after build-up. It shows the
 * result item's slot, the level gained, and an experience gauge that moves from the before state
 * to the after state.
 */
using UnityEngine;

public class UISynthesisResultPrefixSlot : UIPrefixSlot {
    [SerializeField]
    private ExpGauge moveExpGauge;

    [SerializeField]
    private UILabel addLvLabel;


    public void SetBuildupItem(
        PossessionItemInfo before_item,
        PossessionItemInfo after_item,
        int slot,
        Color base_color ,
        Color[] add_color)
    {
        GriffonData.PrefixData prefix = after_item.GetSlotPrefixData(slot);
        SetItem(after_item, slot);
        // When the result item has no prefix in this slot, only what SetItem shows is displayed;
        // the gain and the gauge are left as they were.
        if(prefix == null) {
            return;
        }
        if(addLvLabel != null) {
            // The gain is the after level minus the before level for the same slot, e.g. 5 - 3
            // shows "2".
            int add_lv = after_item.Info.GetPrefixLevel(slot) - before_item.Info.GetPrefixLevel(slot);
            addLvLabel.text = add_lv.ToString();
        }
        if(moveExpGauge != null) {
            moveExpGauge.Before(
                before_item.PrefixLevelForGauge(slot),
                before_item.GetPrefixDeltaExp(slot),
                before_item.GetPrefixNextExp(slot));
            moveExpGauge.After(
                after_item.PrefixLevelForGauge(slot),
                after_item.GetPrefixDeltaExp(slot),
                after_item.GetPrefixNextExp(slot));
            moveExpGauge.BeforeColor(base_color);
            moveExpGauge.AfterColor(add_color);
            moveExpGauge.Disp(true);
            moveExpGauge.gameObject.SetActive(after_item.GetSlotPrefixData(slot) != null);
        }
    }

    public void SetNameColor(Color color)
    {
        nameLabel.color = color;
    }
}
