/*
 * Fills one purchase history row with the item name, the lottery name and the purchase time, shown
 * as zero-padded month/day hour:minute with no year.
 */
using UnityEngine;
using Griffon.Models;

public class UIGachaBuyingHistoryListItem : UIListItemBase
{
    [SerializeField]
    private UILabel nameLabel;

    [SerializeField]
    private UILabel timeLabel;

    [SerializeField]
    private UILabel gachaNameLabel;

    public void SetItem(GachaBuyingHistoryModelInfo info)
    {
        this.nameLabel.text = info.ItemName;
        this.timeLabel.text = string.Format("{0:d2}/{1:d2} {2:d2}:{3:d2}", info.BoughtTime.Month, info.BoughtTime.Day, info.BoughtTime.Hour, info.BoughtTime.Minute);
        this.gachaNameLabel.text = info.LotName;
    }
}
