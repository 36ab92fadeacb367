using System.Collections.Generic;
using Griffon.Models;
using Solleren.Griffon.Network;
using UnityEngine;

/// <summary>
/// The list of the equipment sets (EquipmentSetModel), one row each, and below them a row that
/// offers the next slot while fewer than EquipmentSetModel.MaxSetListCount are held.
/// </summary>
public class UIEquipmentSetList : WindowBase
{
	[SerializeField]
	private GameObject itemPrefab;

	[SerializeField]
	private UILineUp lineUp;

	[SerializeField]
	private UIDraggablePanel dragPanel;

	private readonly List<UIEquipmentSetListItem> items = new List<UIEquipmentSetListItem>();

	protected override void Opened()
	{
		base.Opened();
		EquipmentSetModel model = EquipmentSetModel.Get();
		model.OnChange -= this.UpdateList;
		model.OnChange += this.UpdateList;
		model.Request();
	}

	public override void Close()
	{
		EquipmentSetModel.Get().OnChange -= this.UpdateList;
		base.Close();
	}

	private void UpdateList(EquipmentSetModel model)
	{
		JOB now_job = UserInfoModel.Get().GetSelectedCharacter().JobType();
		int set_count = model.SetList.Count;
		int row_count = set_count < EquipmentSetModel.MaxSetListCount ? set_count + 1 : set_count;
		for (int i = 0; i < row_count; i++)
		{
			if (i == this.items.Count)
			{
				this.items.Add(UIUtility.InstantiateGetComponent<UIEquipmentSetListItem>(this.lineUp.gameObject, this.itemPrefab));
			}
			UIEquipmentSetListItem item = this.items[i];
			item.gameObject.SetActive(true);
			item.Setup(this.dragPanel, i);
			item.SetItem(i < set_count ? model.SetList[i] : null, i, now_job);
		}
		for (int i = row_count; i < this.items.Count; i++)
		{
			this.items[i].gameObject.SetActive(false);
		}
		this.lineUp.Reposition();
	}
}
