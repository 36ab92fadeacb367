/*
 * Fills a detail panel for one possessed item: the icon, the name with rarity and enhance text,
 * the cost, four status values, the prefix slots and an exp gauge. SetItemDetail activates the
 * panel and runs each setter in turn. HideItemDetail hides the prefix slots, resets the statuses
 * to "0" and deactivates the panel. DrawItemDetail only reactivates the panel and leaves the
 * labels as last written. The getters return the status label text as it currently stands.
 */
using UnityEngine;
using System;


using Griffon;
using Griffon.Models;
using ItemPossession = PossessionItemInfo;
using GriffonData;
using Solleren.Griffon.Network;

public class EquipmentItemDetail : GriffonBehaviour
{
	/// <summary>
	/// The item name is shortened to this length by UITextAnalysis.LengthLimit before the rarity
	/// text is appended.
	/// </summary>
	const int NameLengthLimit = 8;

	// アイテムボタンアイコンTexture
	[SerializeField]
	private EquipItemSlot m_itemIcon = null;

	// アイテム名ラベル
	[SerializeField]
	private UILabel m_itemNameLabel = null;

	// アイテムコストラベル
	[SerializeField]
	private UILabel costLabel = null;

	// ステータスラベル1
	[SerializeField]
	private UILabel m_statusLabel1 = null;

	// ステータスラベル2
	[SerializeField]
	private UILabel m_statusLabel2 = null;

	// ステータスラベル3
	[SerializeField]
	private UILabel m_statusLabel3 = null;

	// ステータスラベル4
	[SerializeField]
	private UILabel m_statusLabel4 = null;

	// アイテム詳細
	[SerializeField]
	private GameObject m_itemDetail = null;

	[SerializeField]
	private ExpGauge m_expGauge = null;

	// プレフィックススロット×3
	[SerializeField]
	private UIPrefixSlot[] prefixSlotList = null;

	// --------------------------------------------------
	void Start()
	{
		
	}

	// --------------------------------------------------
	void Update()
	{
		
	}

	// --------------------------------------------------
	void OnDestroy()
	{
		
	}

	// --------------------------------------------------
	public void SetItemDetail(ItemPossession item)
	{
		m_itemDetail.SetActive(true);

		// アイコン画像設定
		m_itemIcon.Item = item;

		// アイテムコスト
		SetCost(item);

		// アイテム名
		SetItemName(item);

		// Set Status
		SetStatus(item.param);

		// Set Prefix
		SetPrefix(item);

		// The gauge is fed the item's delta exp and next exp.
		m_expGauge.SimpleDisp(item.GetDeltaExp(), item.GetNextExp());
	}

	void SetItemName(ItemPossession item)
	{
		// Set item name.
		// アイテム名を文字数制限して短くする
		String limitedText = UITextAnalysis.LengthLimit(item.ItemData.name, NameLengthLimit);
		// The :s specifiers make no difference for string arguments. The label reads the shortened
		// name, a space, then the rarity and level text built from rarity, enhance level and max
		// level.
		String text = string.Format("{0:s} {1:s}",
			limitedText,
			DatabaseAsset.GetRarityLvText(
				item.ItemData.rarity, item.Info.EnhanceLevel,item.ItemData.enhance.max_lv));
		m_itemNameLabel.text = text;
	}

	void SetCost(ItemPossession item)
	{
		// Set cost
		if (item.ItemData.is_visible)
		{
			// is_visible only chooses between two string-table prefixes. The cost number is shown
			// in both cases.
			costLabel.text = string.Format("{0} {1}",
								StringTableHelper.GetStringData(52, 17),
								item.ItemData.cost);
		}
		else
		{
			costLabel.text = string.Format("{0} {1}",
								StringTableHelper.GetStringData(52, 3),
								item.ItemData.cost);
		}
	}

	/// <summary>
	/// Labels 1 to 4 hold atk, matk, def and mdef in that order, which is what GetStatusLabel1 to 4
	/// return.
	/// </summary>
	void SetStatus(ArmorParam param)
	{
		// Set status
		m_statusLabel1.text = param.atk.ToString();
		m_statusLabel2.text = param.matk.ToString();
		m_statusLabel3.text = param.def.ToString();
		m_statusLabel4.text = param.mdef.ToString();
	}

	void SetPrefix(ItemPossession item)
	{
		var prefixes = item.PrefixSlotDisplayOrder;
		var used = prefixes.Count;
		var max = prefixSlotList.Length;

		// Example: with 2 prefixes and 3 slots, slots 0 and 1 show prefixes[0] and prefixes[1] and
		// slot 2 is hidden. Prefixes beyond the slot count are not shown.
		for (int i = 0; i < max; i++)
		{
			if (i < used)
			{
				prefixSlotList[i].gameObject.SetActive(true);
				prefixSlotList[i].SetItem(item, prefixes[i]);
			}
			else
			{
				prefixSlotList[i].gameObject.SetActive(false);
			}
		}
	}

	#region Getter

	public string GetStatusLabel1()
	{
		return m_statusLabel1.text;
	}

	public string GetStatusLabel2()
	{
		return m_statusLabel2.text;
	}

	public string GetStatusLabel3()
	{
		return m_statusLabel3.text;
	}

	public string GetStatusLabel4()
	{
		return m_statusLabel4.text;
	}
	#endregion

	#region Event handler

	// --------------------------------------------------
	void PrefixBtn1_Click()
	{

	}

	// --------------------------------------------------
	void PrefixBtn2_Click()
	{

	}

	// --------------------------------------------------
	void PrefixBtn3_Click()
	{
		
	}
	#endregion

	// --------------------------------------------------
	public void DrawItemDetail()
	{
		m_itemDetail.SetActive(true);
	}

	// --------------------------------------------------
	public void HideItemDetail()
	{
		// Hide all prefix slots.
		foreach (var item in prefixSlotList)
		{
			item.gameObject.SetActive(false);
		}

		// Resetting the text means the getters read "0" after the panel is hidden.
		m_statusLabel1.text = "0";
		m_statusLabel2.text = "0";
		m_statusLabel3.text = "0";
		m_statusLabel4.text = "0";

		m_itemDetail.SetActive(false);
	}
}
