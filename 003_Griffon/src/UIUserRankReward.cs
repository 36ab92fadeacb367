/*
 * List item for one rank's reward. SetRank shows the rank name, and shows the crystal, gold and
 * equipment-item parts separately, each only when its value is non-zero. A null rank hides the
 * whole item. SetEmpty shows the item with all reward parts hidden.
 */
using UnityEngine;

public class UIUserRankReward : UIListItemBase
{
	[SerializeField]
	private GameObject crystalColletObject;
	
	[SerializeField]
	private GameObject goldCollectObject;
	
	[SerializeField]
	private GameObject itemCollectObject;
	
	[SerializeField]
	private UIItemIconRoot equipItemIconRoot;
    						// [装]ランク名
	[SerializeField]
    private UILabel			rankNameLabel;
						 	// クリスタル数
	[SerializeField]
	private UILabel			crystalCountLabel;
						 	// ゴールド数
    [SerializeField]
	private UILabel			goldCountLabel;
						 	// アイテム名
    [SerializeField]
	private UILabel			itemNameLabel;

	/// <summary>
	/// セット情報
	/// </summary>
	/// <param name="info">Info.</param>
	public void SetRank(GriffonData.UserRankInfo info)
	{
		if (info != null)
		{
			this.gameObject.SetActive(true);
			if (rankNameLabel != null)
			{
				rankNameLabel.text = info.name;
			}
			// A zero amount hides the crystal group rather than showing 0.
			if (info.bountyCrystal != 0)
			{
				crystalCountLabel.text = info.bountyCrystal.ToString();
				crystalColletObject.SetActive(true);
			}
			else
			{
				crystalColletObject.SetActive(false);
			}
			if (info.bountyGold != 0)
			{
				goldCountLabel.text = info.bountyGold.ToString();
				goldCollectObject.SetActive(true);
			}
			else
			{
				goldCollectObject.SetActive(false);
			}
			// bountyItem is an equipment item id; the item's name and icon come from the equipment
			// table.
			if (info.bountyItem != 0)
			{
				GriffonData.EquipmentItem item = EquipmentItemTableHelper.GetEquipItem(info.bountyItem);
				itemNameLabel.text = item.name;
				itemCollectObject.SetActive(true);

				if (equipItemIconRoot != null)
				{
					equipItemIconRoot.SetIconActivate(true);
					equipItemIconRoot.SetItem(item);
				}
			}
			else
			{
				itemCollectObject.SetActive(false);
				if (equipItemIconRoot != null)
				{
					equipItemIconRoot.SetIconActivate(false);
				}
			}
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 賞金報酬なしのランクとして、セットする。
	/// </summary>
	public void SetEmpty()
	{
		// The rank name label is not changed here, so it keeps whatever it showed before.
		this.gameObject.SetActive(true);
		
		crystalColletObject.SetActive(false);
		goldCollectObject.SetActive(false);
		itemCollectObject.SetActive(false);
	}
}
