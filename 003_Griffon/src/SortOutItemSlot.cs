/*
 * Acts as the bulk-sale drop slot for the sort-out screen, built on MultiItemSlot with duplicate
 * ID checks turned off. It holds no sale state of its own: the dragged item lives in
 * ItemInventoryModel.DragDropItem, and the drag, add and drop-check hooks are passed through its
 * three events to the subscribing window.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon.Models;


public class SortOutItemSlot : MultiItemSlot
{
	public event System.Action<PossessionItemInfo> m_actionSetDragItem;
	public event System.Action<PossessionItemInfo> m_actionAddSlotItem;
	public event System.Func<PossessionItemInfo, bool> m_funcIsCanDrapitem;

	/// <summary>
	/// 初期化
	/// </summary>

	private void Awake()
	{
		// 重複は許可する
		this.m_checkDuplicateForID = false;
	}

	public List<MultiItemSlot.SlotItem> SlotItemList { get { return m_itemList; }}
	
	/// <summary>
	/// スロットアイテムを削除
	/// </summary>
	public void ClearSlotItem()
	{
		// 全アイテム削除
		DeleteAll();
	}

	/// <summary>
	/// ドラッグ中のアイテムを取得
	/// </summary>
	/// <returns></returns>
	protected override PossessionItemInfo GetDragItem()
	{
		return ItemInventoryModel.DragDropItem;
	}

	/// <summary>
	/// ドラッグ中のアイテムを設定
	/// </summary>
	/// <param name="item">アイテム</param>
	protected override void SetDragItem(PossessionItemInfo item)
	{
		// The set-drag event is raised before the model's drag item is replaced.
		if (this.m_actionSetDragItem != null) {
			this.m_actionSetDragItem(item);
		}
		ItemInventoryModel.DragDropItem = item;
	}

	protected override void OnAddItem(PossessionItemInfo item) {
		if (m_actionAddSlotItem == null) {
			return;
		}
		this.m_actionAddSlotItem(item);
	}

	/// <summary>
	/// ドロップ可能か
	/// </summary>
	/// <param name="item">アイテム</param>
	/// <returns>false == 不可</returns>
	protected override bool IsCanDropItem(PossessionItemInfo item)
	{
		// With no subscriber, every drop is refused.
		if (m_funcIsCanDrapitem == null ) {
			return false;
		}
		return this.m_funcIsCanDrapitem(item);
	}



	protected override void FuncWhileRemoveSlotItem(PossessionItemInfo item)
	{
	}

	protected override Vector3 GetDropPosition()
	{
		// Drops land at the cursor item's position.
		return CursorItem.GetCursorItemPosition();
	}
}
