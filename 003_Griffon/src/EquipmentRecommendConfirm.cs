using System;
using UnityEngine;
using Solleren.Griffon.Network;
using Griffon.Models;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

/// <summary>
/// The recommended-equipment confirm window that CharacterInfoWindow opens through the
/// WindowManager (Window.WindowIndex.EquipmentRecommendConfirm).
/// </summary>
public class EquipmentRecommendConfirm : WindowBase
{
	/// <summary>One row per slot of the recommendation, the first slots of ItemInventoryModel.MultiEquipPositions in its order.</summary>
	[SerializeField]
	private EquipmentRecommendItem[] items;

	/// <summary>Compare target for the character's status while the recommendation is shown.</summary>
	public event Action<CharacterInfo> OnChangeRecommendItems;

	public override void Open()
	{
		base.Open();
		new EquipmentRecommend().Execute(SetItems);
	}

	/// <summary>Each row shows the slot's current item and the recommended one.</summary>
	private void SetItems(EquipmentRecommend recommend)
	{
		ItemInventoryModel model = ItemInventoryModel.Get();
		CharacterInfo chara = UserInfoModel.Get().GetSelectedCharacter();
		for (int i = 0; i < items.Length; i++)
		{
			EQUIPPED_POSITION pos = ItemInventoryModel.MultiEquipPositions[i];
			PossessionItemInfo current = model.FindInventoryItemInfo(chara.GetEquipmentItem(pos), model.EquipItemList);
			items[i].SetItem(pos, current, model.FindInventoryItemInfo(recommend.GetRecommendItem(pos) ?? 0, model.EquipItemList));
			items[i].OnClickIcon -= OnClickIcon;
			items[i].OnClickIcon += OnClickIcon;
		}
		OnClickIcon(EQUIPPED_POSITION.NONE);
	}

	/// <summary>A row's click kept its current item: the compare target follows.</summary>
	private void OnClickIcon(EQUIPPED_POSITION pos)
	{
		CharacterInfo chara = (CharacterInfo)UserInfoModel.Get().GetSelectedCharacter().Clone();
		for (int i = 0; i < items.Length; i++)
		{
			chara.SetEquipmentItem(ItemInventoryModel.MultiEquipPositions[i], items[i].GetId());
		}
		if (OnChangeRecommendItems != null)
		{
			OnChangeRecommendItems(chara);
		}
	}

	/// <summary>Sends the rows' ids; the slots the recommendation does not cover keep their items.</summary>
	private void OnOK()
	{
		CharacterInfo chara = UserInfoModel.Get().GetSelectedCharacter();
		int?[] ids = Array.ConvertAll(ItemInventoryModel.MultiEquipPositions, pos => chara.GetEquipmentItem(pos) == 0 ? null : (int?)chara.GetEquipmentItem(pos));
		for (int i = 0; i < items.Length; i++)
		{
			ids[i] = items[i].GetNullableId();
		}
		ItemInventoryModel.Get().RequestMultiEquipItems(ids, true);
		Close();
	}
}
