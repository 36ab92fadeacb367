using System;
using UnityEngine;
using Solleren.Griffon.Network;
using Griffon.Models;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

/// <summary>
/// The multi-equip confirm window that CharacterInfoWindow holds: it opens in multi-equipment
/// mode, and closing it leaves that mode, which drops the changes not sent.
/// </summary>
public class EquipmentMultiConfirm : WindowBase
{
	/// <summary>One row per slot, in ItemInventoryModel.MultiEquipPositions' order.</summary>
	[SerializeField]
	private EquipmentMultiItem[] items;

	/// <summary>Compare target for the character's status while items are picked.</summary>
	public event Action<CharacterInfo> OnChangeItems;

	/// <summary>Hidden until CharacterInfoWindow opens it.</summary>
	public void SetHide()
	{
		gameObject.SetActive(false);
	}

	public override void Open()
	{
		base.Open();
		ItemInventoryModel model = ItemInventoryModel.Get();
		model.NotifyEquippedItem += OnNotifyEquippedItem;
		model.NotifyRemovedItem += OnNotifyRemovedItem;
		model.NotifyMultiEquippedItems += Close;
		UpdateItems();
	}

	public override void Close()
	{
		ItemInventoryModel model = ItemInventoryModel.Get();
		model.NotifyEquippedItem -= OnNotifyEquippedItem;
		model.NotifyRemovedItem -= OnNotifyRemovedItem;
		model.NotifyMultiEquippedItems -= Close;
		model.IsMultiEquipmentMode = false;
		base.Close();
	}

	private void OnNotifyEquippedItem(EQUIPPED_POSITION pos, PossessionItemInfo item)
	{
		UpdateItems();
	}

	private void OnNotifyRemovedItem(EQUIPPED_POSITION pos)
	{
		UpdateItems();
	}

	/// <summary>
	/// Each row shows the item picked for its slot (its temporary position), none when the current
	/// item was taken off or moved to another slot, else the current item.
	/// </summary>
	private void UpdateItems()
	{
		ItemInventoryModel model = ItemInventoryModel.Get();
		CharacterInfo chara = (CharacterInfo)UserInfoModel.Get().GetSelectedCharacter().Clone();
		for (int i = 0; i < items.Length; i++)
		{
			EQUIPPED_POSITION pos = ItemInventoryModel.MultiEquipPositions[i];
			PossessionItemInfo current = model.FindInventoryItemInfo(chara.GetEquipmentItem(pos), model.EquipItemList);
			PossessionItemInfo request = model.EquipItemList.Find(obj => obj.temporaryEquipPosition == (int)pos);
			if (request != null)
			{
				items[i].SetItem(pos, current, request);
			}
			else if (current != null && current.temporaryEquipPosition != 0)
			{
				items[i].RemoveItem(pos, current);
			}
			else
			{
				items[i].Setup(pos, current);
			}
			items[i].SetBlink(!items[i].IsNoChange);
			chara.SetEquipmentItem(pos, items[i].GetId());
		}
		if (OnChangeItems != null)
		{
			OnChangeItems(chara);
		}
	}

	private void OnOK()
	{
		ItemInventoryModel.Get().RequestMultiEquipItems(Array.ConvertAll(items, item => item.GetNullableId()), false);
	}
}
