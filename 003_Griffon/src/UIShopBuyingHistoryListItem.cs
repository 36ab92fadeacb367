/*
 * Fills one purchase history row with the item name, the count in a localized format and the
 * purchase time as zero-padded month/day hour:minute; for example, March 5 at 9:07 becomes "03/05
 * 09:07".
 */
using UnityEngine;
using Griffon.Models;

/// <summary>
/// 購入履歴一覧ののリストアイテム
/// </summary>
public class UIShopBuyingHistoryListItem : UIListItemBase
{
	[SerializeField]
	private UILabel	nameLabel			= null;
	[SerializeField]
	private UILabel countLabel			= null;
	[SerializeField]
	private UILabel timeLabel			= null;
	
	/// <summary>
	/// 表示データを設定
	/// </summary>
	public void SetItem(ShopBuyingHistoryModelInfo info)
	{
		nameLabel.text = info.ItemName;
		countLabel.text = string.Format(StringTableHelper.GetStringData(62, 6/*×{0}*/), info.Count);
		timeLabel.text = string.Format("{0:d2}/{1:d2} {2:d2}:{3:d2}", info.BoughtTime.Month, info.BoughtTime.Day, info.BoughtTime.Hour, info.BoughtTime.Minute);
	}
}
