/*
 * Holds the material slots of the buildup screen and keeps them in step with ItemInventoryModel.
 * Each add, removal or drag out of a slot is reported to the model, and InitSlot fills the slots
 * from the model's current material list. Drops are refused when no base item is chosen, and, with
 * a dialog, for protected or equipped items. The slot is locked while no base is chosen, and it is
 * emptied when the base is cleared, the window closes or synthesis finishes.
 */
using UnityEngine;

using Game.NewResources;

using Griffon;
using Griffon.Models;

/// <summary>
/// 合成素材用スロット
/// </summary>
public class SynthesisMaterialItemSlot : MultiItemSlot
{
	/// <summary>
	/// スロットのスプライトの色変化コンポーネント
	/// </summary>
	public ButtonSpriteChange m_backSprite;

	/// <summary>
	/// 文字列データ 保護されているので素材に選べない
	/// </summary>
	private GriffonData.StringData StrDropMaterialProtected = new GriffonData.StringData(50, 101);

	/// <summary>
	/// 文字列データ 装備しているので素材に選べない
	/// </summary>
	private GriffonData.StringData StrDropMaterialEquipped = new GriffonData.StringData(50, 102);

	// 初期化
	protected override void InitSlot()
	{
		// 設定されている素材アイテムをセットする
		Synthesis.PriorInfo prior_info = ItemInventoryModel.Get().SynthesisPriorInfo;

		// Rebuilds the slots from the model's material list, so reopening shows materials already
		// chosen.
		foreach (PossessionItemInfo item in prior_info.material_item_list)
		{
			AddListItem(item);
		}
	}

	// 取得用(D&D用)
	protected override PossessionItemInfo GetDragItem()
	{
		return ItemInventoryModel.DragDropItem;
	}
	// 設定用(D&D用)
	protected override void SetDragItem(PossessionItemInfo item)
	{
		// Dragging an item out of a slot first removes it from the model's materials, then makes
		// it the shared drag item.
		ItemInventoryModel.Get().Synthesis_NotifyRemoveMaterialItem(item);

		ItemInventoryModel.DragDropItem = item;
	}

	// 選択状態/D&D状態 のアイテムをクリック
	protected override void OnSlotClick()
	{
		// A click removes the nearest slot item from both the slot and the model. Nothing happens
		// when no item is near.
		SlotItem s = GetNearSlotItem();
		if (s != null)
		{
			RemoveSlotItem(s);
			ItemInventoryModel.Get().Synthesis_NotifyRemoveMaterialItem(s.item);
		}
	}
	
	// アイテムの D&D でドロップ後 追加可能判定通過後に実行
	protected override void OnAddItem(PossessionItemInfo item)
	{
		ItemInventoryModel.Get().Synthesis_NotifyAddMaterialItem(item);
	}

	// アイテムの D&D でドロップ後 追加可能判定時に実行
	protected override bool IsCanDropItem(PossessionItemInfo item)
	{
		// The checks run in order: null, no base, protected, equipped, then the base class rules.
		// Only the protected and equipped cases show a message.
		if (item == null)
		{
			return false;
		}

		// ベースアイテム未選択中
		if (ItemInventoryModel.Get().SynthesisBaseItem == null)
		{
			return false;
		}

		// 保護アイテム
		if (item.IsProtection == true)
		{
			CommonDialog.Open_Ok(
				StringTableHelper.GetStringData(this.StrDropMaterialProtected),
				null
			);
			return false;
		}

		// 装備されているアイテム
		if (item.IsEquipped() == true)
		{
			CommonDialog.Open_Ok(
				StringTableHelper.GetStringData(this.StrDropMaterialEquipped),
				null
			);
			return false;
		}

		return base.IsCanDropItem(item);
	}

	// スロットからアイテム削除される際に実行される
	// 主にListItemの選択状態解除に使用する
	protected override void FuncWhileRemoveSlotItem(PossessionItemInfo item)
	{
	}

	// D&Dアイテムのドロップ演出 向き
	protected override Vector3 GetDropPosition()
	{
		return CursorItem.GetCursorItemPosition();
	}

	//==================================================================
	//  outside callbacks method.
	//
	// 黒枠用
	public void OnOpen()
	{
		// ベースアイテムが選択されていない場合スロットロック
		SlotLock(ItemInventoryModel.Get().SynthesisBaseItem == null);
	}

	// 素材リスト削除用
	public void OnClosed()
	{
		// Clears both the model's materials and the slots.
		RemoveMaterialItemAll();
	}
	//==================================================================
	//
	// UnityEngine callbacks
	//
	public void OnEnable()
	{
		var item_model = ItemInventoryModel.Get();
		item_model.notify_synthesis_finish += notify_synthesis_finish;								// 錬金終了
		item_model.notify_synthesis_base_item_update += notify_synthesis_base_item_update;			// ベースアイテム更新
	}

	public void OnDisable()
	{
		var item_model = ItemInventoryModel.Get();
		item_model.notify_synthesis_finish -= notify_synthesis_finish;
		item_model.notify_synthesis_base_item_update -= notify_synthesis_base_item_update;
	}

	//==================================================================
	//
	private void SlotLock(bool is_lock)
	{
		// 背景のスプライト色変更
		if (m_backSprite != null)
		{
			m_backSprite.SetButtonLock(is_lock);
		}
	}

	public void RemoveMaterialItemAll()
	{
		// 全て選択解除
		ItemInventoryModel.Get().Synthesis_NotifyRemoveMaterialItemAll();

		// スロットのアイテムを全て削除
		DeleteAll();
	}
	//==================================================================
	// ベースアイテム更新時
	private void notify_synthesis_base_item_update(PossessionItemInfo base_item)
	{
		// 素材アイテムを削除
		if (base_item == null)
		{
			// Clearing the base removes all materials. Any base update relocks or unlocks the
			// slot.
			RemoveMaterialItemAll();
		}
		SlotLock(base_item == null);
	}

	// 錬金完了通知
	private void notify_synthesis_finish(string result)
	{
		// Only the slots are emptied here; the model is not notified.
		DeleteAll();
	}
}
