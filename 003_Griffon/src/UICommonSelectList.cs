using System;
using System.Collections.Generic;
using UnityEngine;
using Game.NewResources;

/// <summary>
/// 共通の選択リスト: ItemResourceID の項目を必要な数だけ作り、項目ごとに OnUpdateListItem で中身を
/// 埋めてもらい、押された項目を OnSelectListItem に渡す
/// </summary>
public class UICommonSelectList : WindowBase
{
	[SerializeField]
	private UILineUp lineUp;
	[SerializeField]
	private UIDraggablePanel dragPanel;

	/// <summary>
	/// 項目が押されたとき
	/// </summary>
	public event Action<UIListItemBase> OnSelectListItem;
	/// <summary>
	/// 項目ごとの更新 (項目, 番号)。番号が表示数以上の項目は呼ばれた側が閉じる
	/// </summary>
	public event Action<UIListItemBase, int> OnUpdateListItem;

	/// <summary>
	/// 項目として作るリソース
	/// </summary>
	public ResourceID ItemResourceID { get; set; }

	private List<UIListItemBase> itemList = new List<UIListItemBase>();

	public void SetPositionZ(float z)
	{
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(pos.x, pos.y, z);
	}

	/// <summary>
	/// count 個の項目で表示し直す (足りない項目は作る)
	/// </summary>
	public void UpdateList(int count)
	{
		int lacks = count - itemList.Count;
		if (lacks <= 0)
		{
			UpdateItems();
			return;
		}
		int first = itemList.Count;
		ResourceUIGenerator.Add(lineUp.gameObject).Setup(
			(go, i) =>
			{
				UIListItemBase item = go.GetComponent<UIListItemBase>();
				UIUtility.SetLayer(go, gameObject.layer);
				item.Setup(dragPanel, first + i);
				item.OnSelect = OnSelectItem;
				itemList.Add(item);
			},
			(_) =>
			{
				UpdateItems();
			},
			ItemResourceID, lacks, lineUp.gameObject);
	}

	private void UpdateItems()
	{
		for (int i = 0; i < itemList.Count; i++)
		{
			if (OnUpdateListItem != null)
			{
				OnUpdateListItem(itemList[i], i);
			}
		}
		lineUp.Reposition();
		if (dragPanel != null)
		{
			UIUtility.ResetPanelPosition(dragPanel.panel);
		}
	}

	private void OnSelectItem(UIListItemBase item)
	{
		if (OnSelectListItem != null)
		{
			OnSelectListItem(item);
		}
	}
}
