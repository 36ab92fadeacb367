using System.Collections.Generic;
using Griffon.Models;
using UnityEngine;

/// <summary>
/// The items of a draw, together, after the production: one icon each, laid out in the draw's
/// sorted order.
/// </summary>
public class UIGachaResult : WindowBase
{
	[SerializeField]
	private GameObject itemPrefab;

	[SerializeField]
	private UILineUp itemRoot;

	private readonly List<UISwapProductionItemIcon> icons = new List<UISwapProductionItemIcon>();

	public GachaResult ResultInfo { get; set; }

	public override void Open()
	{
		base.Open();
		GachaResult.Item[] items = this.ResultInfo.GetSortList();
		for (int i = 0; i < items.Length; i++)
		{
			if (i == this.icons.Count)
			{
				this.icons.Add(UIUtility.InstantiateGetComponent<UISwapProductionItemIcon>(this.itemRoot.gameObject, this.itemPrefab));
			}
			UISwapProductionItemIcon icon = this.icons[i];
			icon.gameObject.SetActive(true);
			icon.GetComponent<UILineUpItem>().m_listIndex = i;
			if (items[i].EquipItem != null)
			{
				icon.SetItemMasterID(items[i].EquipItem.masterItemID);
			}
			else if (items[i].StackItem != null)
			{
				icon.SetStackItemMasterID(items[i].StackItem.Code);
			}
		}
		for (int i = items.Length; i < this.icons.Count; i++)
		{
			this.icons[i].gameObject.SetActive(false);
		}
		this.itemRoot.Reposition();
	}

	private void OnBtnClose()
	{
		this.Close();
	}
}
