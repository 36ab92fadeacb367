/*
 * Fills the detail panel for an item picked from an item list: icon, sale label, shortened name
 * with rarity text, four stats, prefix slots and experience gauge. SetItemDetail is the entry
 * point; a null item hides the panel and leaves the previous contents in place. Stat differences
 * are measured against the numbers currently shown by m_equipmentItemDetail's labels, so that
 * component must already hold its values when this runs.
 */
#region Using Directives

using UnityEngine;
using System.Collections.Generic;

using Solleren.Griffon;
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;
using GriffonData;

#endregion // Using Directives

/// <summary>
/// アイテム一覧で選択したアイテムの詳細表示
/// </summary>
public class SelectedItemDetail : GriffonBehaviour
{
	/// <summary>
	/// Passed as the limit to UITextAnalysis.LengthLimit before the rarity text is appended.
	/// </summary>
	private const int NameLengthLimit = 8; //名前のを省略表示にする制限

    /// <summary>
    /// String table entries for the up and down markers that SetStatus places between a stat and
    /// its difference.
    /// </summary>
    private GriffonData.StringData STR_PARAM_UP = new GriffonData.StringData(45, 10);
	private GriffonData.StringData STR_PARAM_DOWN = new GriffonData.StringData(45, 11);

	[SerializeField]
	private EquipItemSlot m_itemIcon;
	[SerializeField]
	private UILabel m_itemNameLabel;
	[SerializeField]
	private UILabel costLabel;
	[SerializeField]
	private UILabel m_statusLabel1;
	[SerializeField]
	private UILabel m_statusLabel2;
	[SerializeField]
	private UILabel m_statusLabel3;
	[SerializeField]
	private UILabel m_statusLabel4;
	[SerializeField]
	private GameObject m_itemDetail;
	[SerializeField]
	private ExpGauge m_expGauge;
	[SerializeField]
	private UIPrefixSlot[] prefixSlotList;
	[SerializeField]
	private EquipmentItemDetail m_equipmentItemDetail;

    void Start()
    {
		return;
    }

    void Update()
    {
		return;
    }
	void OnDestroy()
	{
		return;
	}

	/// <summary>
	/// 選択したアイテム詳細を表示
	/// </summary>
	/// <param name="item"></param>
	public void SetItemDetail(PossessionItemInfo item, bool enableDiff)
	{
		// Panel visibility follows whether an item was given; with null, no label or slot is
		// touched.
		m_itemDetail.SetActive(item != null);
		if (item != null)
		{
			m_itemIcon.Item = item;
			SetCost(item);
			SetItemName(item);
			SetStatus(item.param, enableDiff);
			SetPrefix(item);
			m_expGauge.SimpleDisp(item.GetDeltaExp(), item.GetNextExp());
		}
	}

    /// <summary>
    /// 売却費用をセット
    /// </summary>
    /// <param name="item">アイテム</param>
    private void SetCost(PossessionItemInfo item)
    {
		// 売却できないアイテムだった場合は「売却額：売却不可」と表示
		if (item.ItemData.is_visible)
		{
			// Both branches print the same cost number; only the leading table text differs,
			// chosen by ItemData.is_visible.
			this.costLabel.text = string.Format( "{0} {1}", StringTableHelper.GetStringData(52u, 17u), item.ItemData.cost);
		}
		else
		{
			this.costLabel.text = string.Format( "{0} {1}", StringTableHelper.GetStringData(52u, 3u), item.ItemData.cost);
		}
    }

    /// <summary>
    /// SET item name
    /// </summary>
    /// <param name="item">Item.</param>
    private void SetItemName(PossessionItemInfo item)
    {
		string tmpItemName = UITextAnalysis.LengthLimit(item.ItemData.name, NameLengthLimit);
		// The shortened name is followed by rarity and level text built from the rarity, the
		// current enhance level and the maximum enhance level.
		string itemName = string.Format("{0:s} {1:s}", tmpItemName, DatabaseAsset.GetRarityLvText(item.ItemData.rarity, item.Info.EnhanceLevel, item.ItemData.enhance.max_lv));
        m_itemNameLabel.text = itemName;
    }

	/// <summary>
	/// ステータスをセット
	/// </summary>
	/// <param name="param">装備アイテムのパラメータ</param>
	/// <param name="enableDiff">差分を表示するか</param>
	private void SetStatus(ArmorParam param, bool enableDiff)
	{
		int diff = 0;
		int currentValue = 0;
		string calclateString = string.Empty;
		// These initial texts are never read; every entry is overwritten in the loop. The order
		// atk, matk, def, mdef must match the four labels on both components.
		string[] statusLableList = new string[] { m_statusLabel1.text, m_statusLabel2.text, m_statusLabel3.text, m_statusLabel4.text };
		string[] basicStatusLabelList = new string[] { m_equipmentItemDetail.GetStatusLabel1(), m_equipmentItemDetail.GetStatusLabel2(), m_equipmentItemDetail.GetStatusLabel3(), m_equipmentItemDetail.GetStatusLabel4() };
		int[] currentStatusList = new int[] { param.atk, param.matk, param.def, param.mdef };

		for (int i = 0; i < statusLableList.Length; ++i)
		{
			// The compared label is parsed even when enableDiff is false, so a label that is not a
			// plain integer throws FormatException here.
			currentValue = int.Parse(basicStatusLabelList[i]);
			// Worked example: shown 120 and item 150 gives "150", the up text and "30"; shown 150
			// and item 120 gives "120", the down text and "30"; equal values or enableDiff false
			// give just the item's value.
			if (!enableDiff || currentValue == currentStatusList[i])
			{
				calclateString = currentStatusList[i].ToString();
			}
			else if (currentValue < currentStatusList[i])
			{
				diff = currentStatusList[i] - currentValue;
				calclateString = currentStatusList[i].ToString();
				calclateString += StringTableHelper.GetStringData(STR_PARAM_UP) + diff.ToString();
			}
			else
			{
				diff = currentValue - currentStatusList[i];
				calclateString = currentStatusList[i].ToString();
				calclateString += StringTableHelper.GetStringData(STR_PARAM_DOWN) + diff.ToString();
			}

			statusLableList[i] = calclateString;
		}
		m_statusLabel1.text = statusLableList[0];
		m_statusLabel2.text = statusLableList[1];
		m_statusLabel3.text = statusLableList[2];
		m_statusLabel4.text = statusLableList[3];

	}

	private void SetPrefix(PossessionItemInfo item)
	{
		// Slots are filled in display order. With 2 prefixes and 3 slots, slots 0 and 1 are shown
		// and slot 2 is hidden; prefixes beyond the slot count are not displayed.
		List<int> prefixList = item.PrefixSlotDisplayOrder;
		int count = prefixList.Count;
		for (int i = 0, max = prefixSlotList.Length; i < max; ++i)
		{
			if (i < count)
			{
				prefixSlotList[i].gameObject.SetActive(true);
				prefixSlotList[i].SetItem(item, prefixList[i]);
			}
			else
			{
				prefixSlotList[i].gameObject.SetActive(false);
			}
		}
	}

	//======================================================//
	// UI用のメソッド
	//======================================================//
	private void PrefixBtn1_Click()
	{
		return;
	}

	private void PrefixBtn2_Click()
	{
		return;
	}

	private void PrefixBtn3_Click()
	{
		return;
	}
	
	/// <summary>
	/// アイテムの詳細を表示
	/// </summary>
	public void DrawItemDetail()
	{
			// Only re-shows the panel, with whatever SetItemDetail last wrote.
			m_itemDetail.SetActive(true);
	}

	/// <summary>
	/// アイテムの詳細を非表示
	/// </summary>
	public void HideItemDetail()
	{
		m_itemDetail.SetActive(false);
	}

}
