/*
 * Keeps a row of costume slots in step with the selected character's costume items, and plays the
 * slide animation for the equipment list. Start subscribes to the inventory model's costume equip
 * and remove notifications, and OnDestroy unsubscribes them. Each notification, and each Open,
 * re-runs SetItemIcons. Clicking a slot icon opens EquipmentDetailList for that position. That
 * window then calls OnOpenEquipmentList and OnCloseEquipmentList back on this one. Closing this
 * window also closes the comparing and detail list windows.
 */
using UnityEngine;

using Griffon;
using Griffon.Models;

using Solleren.Griffon.Network;

public class EquipmentCostume : WindowBase
{
	[SerializeField]
	private EquipItemSlot[] itemSlots = null;
	
	// 装備リストのアニメーション
	[SerializeField]
	private Animation itemListAnim = null;
	/// <summary>
	/// Together with the direction below, records the last clip played, so a repeated request for
	/// the same clip and direction is skipped.
	/// </summary>
	private string lastPlayedAnimClipName;
	private AnimationOrTween.Direction lastPlayedAnimDirection;

	// --------------------------------------------------

	void Start()
	{
		var inst = ItemInventoryModel.Get();
		inst.NotifyEquippedCostumeItem += OnNotifyEquippedCostumeItem;
		inst.NotifyRemovedCostumeItem += OnNotifyRemovedCostumeItem;
	}

	void OnDestroy()
	{
		var inst = ItemInventoryModel.Get();
		inst.NotifyEquippedCostumeItem -= OnNotifyEquippedCostumeItem;
		inst.NotifyRemovedCostumeItem -= OnNotifyRemovedCostumeItem;
	}

	public override void Open()
	{
		base.Open();
		SetItemIcons();
	}

	public override void Close()
	{
		base.Close();
		WindowManager.Close(Window.WindowIndex.EquipmentComparing);
		WindowManager.Close(Window.WindowIndex.EquipmentDetailList);
	}

	private void SetItemIcons()
	{
		var chara = UserInfoModel.Get().GetSelectedCharacter();
		var equippedItemList = ItemInventoryModel.Get().EquipItemList;
		for (int i = 0; i < itemSlots.Length; ++i)
		{
			// Slot index i maps to position i + 1, so itemSlots must follow the enum order
			// starting at value 1. The click handlers rely on the same mapping through (int)pos -
			// 1.
			EQUIPPED_POSITION pos = (EQUIPPED_POSITION)(i + 1);
			int id = chara.GetCostumeItem(pos);
			// When no equipped-list item has this id, Find returns null and the slot is given a
			// null item.
			var item = equippedItemList.Find(obj => obj.Info.Id == id);
			itemSlots[i].Item = item;
		}
	}

	public void OnOpenEquipmentList(EQUIPPED_POSITION equipPos)
	{
		OnOpenOrCloseEquipmentList(equipPos, true);
	}

	public void OnCloseEquipmentList(EQUIPPED_POSITION equipPos)
	{
		OnOpenOrCloseEquipmentList(equipPos, false);
	}

	void OnOpenOrCloseEquipmentList(EQUIPPED_POSITION equipPos, bool isOpen)
	{
		// 装備位置のアニメーションの名前
		var animName = CharacterInfoWindow.GetOpenOrCloseEquipmentListAnimName(equipPos);
		if (!string.IsNullOrEmpty(animName))
		{
			// 同じアニメーションを二回再生しないようにする
			var dir = isOpen ?
				AnimationOrTween.Direction.Forward :
				AnimationOrTween.Direction.Reverse;
			// Example: opening HEAD twice plays the Forward clip once. Closing HEAD afterwards
			// plays it because the direction changed to Reverse.
			if (dir != lastPlayedAnimDirection || animName != lastPlayedAnimClipName)
			{
				ActiveAnimation.Play(itemListAnim, animName, dir);
				lastPlayedAnimClipName = animName;
				lastPlayedAnimDirection = dir;
			}
		}
	}

	void OnNotifyEquippedCostumeItem(EQUIPPED_POSITION pos, PossessionItemInfo item)
	{
		SetItemIcons();
	}

	void OnNotifyRemovedCostumeItem(EQUIPPED_POSITION pos)
	{
		SetItemIcons();
	}

	void OnClickBack()
	{
		this.Close();
	}

	void OnClickIconWeaponRight()
	{
		var pos = EQUIPPED_POSITION.WEAPON_RIGHT; OnClickIcon(pos, itemSlots[(int)pos - 1].Item);
	}

	void OnClickIconWeaponLeft()
	{
		var pos = EQUIPPED_POSITION.WEAPON_LEFT; OnClickIcon(pos, itemSlots[(int)pos - 1].Item);
	}

	void OnClickIconHead()
	{
		var pos = EQUIPPED_POSITION.HEAD; OnClickIcon(pos, itemSlots[(int)pos - 1].Item);
	}
	void OnClickIconBody()
	{
		var pos = EQUIPPED_POSITION.BODY; OnClickIcon(pos, itemSlots[(int)pos - 1].Item);
	}
	void OnClickIconLeg()
	{
		var pos = EQUIPPED_POSITION.LEG; OnClickIcon(pos, itemSlots[(int)pos - 1].Item);
	}

	void OnClickIcon(EQUIPPED_POSITION pos, PossessionItemInfo info)
	{
		// Costume slots always open the list with costs 0/0, the cost display hidden, and costume
		// mode on.
		WindowManager.PerformedToCreateAndWindow<EquipmentDetailList>(window =>
		{
			window.OpenWindow(info, pos, 0, 0, false, true);
		});
	}
}
