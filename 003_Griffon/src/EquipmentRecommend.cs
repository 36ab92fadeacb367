/*
 * Picks one inventory item per equipment slot for the selected character and stores its item id
 * per position, which callers read through the public GetRecommendItem. Execute filters the
 * inventory by job and by what other characters have equipped. It then fills the five main slots
 * through a chain of tie-break filters, removing each pick so no item is recommended twice. For
 * non-primary jobs each main slot's three sub slots are filled within a cost budget set by the
 * main item, and ArrangementRecommendItem then swaps sub-slot picks. A tutorial path instead keeps
 * the current equipment and fills empty sub slots with fixed master items; both paths call
 * onComplete synchronously at the end.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using GriffonData;
using Griffon.Models;

public partial class EquipmentRecommend
{
	/// <summary>
	/// Every RARITY value, placed in descending order of underlying value by the constructor; it is
	/// typed as Array because Enum.GetValues returns one.
	/// </summary>
	private readonly Array RarityOrder;

	/// <summary>
	/// Main slot positions. Index j here must pair with index j of InvisibleOrders, because Execute
	/// carries each main item's cost from mainCosts[j] to the sub slots at the same index.
	/// </summary>
	private readonly EQUIPPED_POSITION[] VisibleOrder = new EQUIPPED_POSITION[5]
	{
		EQUIPPED_POSITION.WEAPON_RIGHT,
		EQUIPPED_POSITION.WEAPON_LEFT,
		EQUIPPED_POSITION.HEAD,
		EQUIPPED_POSITION.BODY,
		EQUIPPED_POSITION.LEG
	};

	private readonly EQUIPPED_POSITION[] InvisibleWeaponRightOrder = new EQUIPPED_POSITION[3]
	{
		EQUIPPED_POSITION.WEAPON_RIGHT_1,
		EQUIPPED_POSITION.WEAPON_RIGHT_2,
		EQUIPPED_POSITION.WEAPON_RIGHT_3
	};

	private readonly EQUIPPED_POSITION[] InvisibleWeaponLeftOrder = new EQUIPPED_POSITION[3]
	{
		EQUIPPED_POSITION.WEAPON_LEFT_1,
		EQUIPPED_POSITION.WEAPON_LEFT_2,
		EQUIPPED_POSITION.WEAPON_LEFT_3
	};

	private readonly EQUIPPED_POSITION[] InvisibleHeadOrder = new EQUIPPED_POSITION[3]
	{
		EQUIPPED_POSITION.HEAD_1,
		EQUIPPED_POSITION.HEAD_2,
		EQUIPPED_POSITION.HEAD_3
	};

	private readonly EQUIPPED_POSITION[] InvisibleBodyOrder = new EQUIPPED_POSITION[3]
	{
		EQUIPPED_POSITION.BODY_1,
		EQUIPPED_POSITION.BODY_2,
		EQUIPPED_POSITION.BODY_3
	};

	private readonly EQUIPPED_POSITION[] InvisibleLegOrder = new EQUIPPED_POSITION[3]
	{
		EQUIPPED_POSITION.LEG_1,
		EQUIPPED_POSITION.LEG_2,
		EQUIPPED_POSITION.LEG_3
	};

	/// <summary>
	/// Sub-slot groups, built in the constructor in the same order as VisibleOrder.
	/// </summary>
	private readonly EQUIPPED_POSITION[][] InvisibleOrders;

	/// <summary>
	/// One field per position, holding the recommended item id. Null means no recommendation, and
	/// the tutorial path can also store 0.
	/// </summary>
	private int? weaponRight;

	private int? weaponRight_1;

	private int? weaponRight_2;

	private int? weaponRight_3;

	private int? weaponLeft;

	private int? weaponLeft_1;

	private int? weaponLeft_2;

	private int? weaponLeft_3;

	private int? head;

	private int? head_1;

	private int? head_2;

	private int? head_3;

	private int? body;

	private int? body_1;

	private int? body_2;

	private int? body_3;

	private int? leg;

	private int? leg_1;

	private int? leg_2;

	private int? leg_3;

	public EquipmentRecommend()
	{
		// Sorting and then reversing puts the highest underlying enum value first.
		RarityOrder = Enum.GetValues(typeof(RARITY));
		Array.Sort(RarityOrder);
		Array.Reverse(RarityOrder);
		InvisibleOrders = new EQUIPPED_POSITION[5][]
		{
			InvisibleWeaponRightOrder,
			InvisibleWeaponLeftOrder,
			InvisibleHeadOrder,
			InvisibleBodyOrder,
			InvisibleLegOrder
		};
	}

	/// <summary>
	/// Keeps only items whose data lists the selected character's job. An item that is not packed
	/// is dropped when any other character has it equipped, so the selected character's own gear
	/// stays eligible. A packed item survives only when requireUnequipped is true and its
	/// CharacterId is 0, so the tutorial path, which passes false, drops every packed item.
	/// </summary>
	private List<PossessionItemInfo> SelectEquippedItems(List<PossessionItemInfo> items, bool requireUnequipped)
	{
		CharacterInfo selectedCharacter = UserInfoModel.Get().GetSelectedCharacter();
		JOB job = selectedCharacter.JobType();
		List<CharacterInfo> characterList = UserInfoModel.Get().CharacterList;
		return items.FindAll(delegate(PossessionItemInfo obj)
		{
			if (!obj.ItemData.equipJobs.Contains(job))
			{
				return false;
			}
			if (!obj.IsPacked())
			{
				foreach (CharacterInfo item in characterList)
				{
					if (item.Id == selectedCharacter.Id)
					{
						continue;
					}
					if (item.IsEquipedItem(obj.Info.Id))
					{
						return false;
					}
				}
				return true;
			}
			return (requireUnequipped && obj.Info.CharacterId == 0) ? true : false;
		});
	}

	private List<PossessionItemInfo> SelectEquippedPositionItems(List<PossessionItemInfo> items, EQUIPPED_POSITION position)
	{
		// The requested position goes through RoundEquippedPosition and is compared to each item's
		// own equip_position, so a sub-slot request matches whatever slot that call maps it to; a
		// null result matches no item.
		EQUIPPED_POSITION? pos = EquipmentDetailList.RoundEquippedPosition(position);
		return items.FindAll((PossessionItemInfo obj) => ((EQUIPPED_POSITION?)obj.ItemData.equip_position == pos) ? true : false);
	}

	private List<PossessionItemInfo> SelectHighestRarityItems(List<PossessionItemInfo> items)
	{
		// RarityOrder runs from the highest rarity down; the first one that any item has wins.
		foreach (RARITY rarity in RarityOrder)
		{
			List<PossessionItemInfo> found = items.FindAll((PossessionItemInfo obj) => obj.ItemData.rarity == rarity);
			if (found.Count > 0)
			{
				// FindAll returns a new list, so the in-place sorts of the later filters never
				// reorder the caller's list.
				return found;
			}
		}
		// None: an empty list ends GetRecommendItem's filters with no recommendation.
		return null;
	}

	private List<PossessionItemInfo> SelectHighestCostItems(List<PossessionItemInfo> items)
	{
		// Sorts the caller's list in place and reads items[0]: the rarity filter before it leaves
		// no empty list.
		items.Sort((PossessionItemInfo x, PossessionItemInfo y) => y.ItemData.cost - x.ItemData.cost);
		int value = items[0].ItemData.cost;
		return items.FindAll((PossessionItemInfo obj) => (obj.ItemData.cost == value) ? true : false);
	}

	private List<PossessionItemInfo> SelectHighestPrefixSlotItems(List<PossessionItemInfo> items)
	{
		// Same pattern as the cost filter (sort descending, keep ties with the first), applied to
		// the total prefix slot count.
		items.Sort((PossessionItemInfo x, PossessionItemInfo y) => y.GetAllPrefixSlotCount() - x.GetAllPrefixSlotCount());
		int value = items[0].GetAllPrefixSlotCount();
		return items.FindAll((PossessionItemInfo obj) => (obj.GetAllPrefixSlotCount() != value) ? false : true);
	}

	private List<PossessionItemInfo> SelectHighestParameterItems(List<PossessionItemInfo> items)
	{
		// Ranks by SortParamTotalPointForRecommend and keeps every item tied with the top score.
		items.Sort((PossessionItemInfo x, PossessionItemInfo y) => y.SortParamTotalPointForRecommend() - x.SortParamTotalPointForRecommend());
		int param = items[0].SortParamTotalPointForRecommend();
		return items.FindAll((PossessionItemInfo obj) => (obj.SortParamTotalPointForRecommend() == param) ? true : false);
	}

	private List<PossessionItemInfo> SelectHighestExpItems(List<PossessionItemInfo> items)
	{
		// Last tie-break is enhancement experience; ties that remain go to the random pick in
		// GetRecommendItem.
		items.Sort((PossessionItemInfo x, PossessionItemInfo y) => y.Info.EnhanceExp - x.Info.EnhanceExp);
		int exp = items[0].Info.EnhanceExp;
		return items.FindAll((PossessionItemInfo obj) => (obj.Info.EnhanceExp == exp) ? true : false);
	}

	/// <summary>
	/// Narrows items through the five filters in order, each keeping only the ties at the top of
	/// its measure, and returns as soon as one item is left. Example: two items share the top
	/// rarity and cost 50 each, with prefix slot counts 2 and 1; the prefix filter leaves one,
	/// which is returned. An empty input makes the rarity filter return null, the loop breaks, and
	/// the result is null.
	/// </summary>
	private PossessionItemInfo GetRecommendItem(List<PossessionItemInfo> items)
	{
		Func<List<PossessionItemInfo>, List<PossessionItemInfo>>[] array = new Func<List<PossessionItemInfo>, List<PossessionItemInfo>>[5]
		{
			SelectHighestRarityItems,
			SelectHighestCostItems,
			SelectHighestPrefixSlotItems,
			SelectHighestParameterItems,
			SelectHighestExpItems
		};
		List<PossessionItemInfo> list = items;
		foreach (Func<List<PossessionItemInfo>, List<PossessionItemInfo>> func in array)
		{
			if (list == null)
			{
				break;
			}
			list = func(list);
			if (list != null && list.Count == 1)
			{
				return list[0];
			}
		}
		if (list != null && list.Count > 0)
		{
			// Ties that survive all five filters are broken at random; Unity's integer Range
			// excludes the upper bound, so the index stays within 0..Count-1.
			int index = UnityEngine.Random.Range(0, list.Count);
			return list[index];
		}
		return null;
	}

	/// <summary>
	/// Positions outside the twenty listed cases are ignored.
	/// </summary>
	private void SetRecommendItem(EQUIPPED_POSITION position, int? id)
	{
		switch (position)
		{
		case EQUIPPED_POSITION.WEAPON_RIGHT:
			weaponRight = id;
			break;
		case EQUIPPED_POSITION.WEAPON_RIGHT_1:
			weaponRight_1 = id;
			break;
		case EQUIPPED_POSITION.WEAPON_RIGHT_2:
			weaponRight_2 = id;
			break;
		case EQUIPPED_POSITION.WEAPON_RIGHT_3:
			weaponRight_3 = id;
			break;
		case EQUIPPED_POSITION.WEAPON_LEFT:
			weaponLeft = id;
			break;
		case EQUIPPED_POSITION.WEAPON_LEFT_1:
			weaponLeft_1 = id;
			break;
		case EQUIPPED_POSITION.WEAPON_LEFT_2:
			weaponLeft_2 = id;
			break;
		case EQUIPPED_POSITION.WEAPON_LEFT_3:
			weaponLeft_3 = id;
			break;
		case EQUIPPED_POSITION.HEAD:
			head = id;
			break;
		case EQUIPPED_POSITION.HEAD_1:
			head_1 = id;
			break;
		case EQUIPPED_POSITION.HEAD_2:
			head_2 = id;
			break;
		case EQUIPPED_POSITION.HEAD_3:
			head_3 = id;
			break;
		case EQUIPPED_POSITION.BODY:
			body = id;
			break;
		case EQUIPPED_POSITION.BODY_1:
			body_1 = id;
			break;
		case EQUIPPED_POSITION.BODY_2:
			body_2 = id;
			break;
		case EQUIPPED_POSITION.BODY_3:
			body_3 = id;
			break;
		case EQUIPPED_POSITION.LEG:
			leg = id;
			break;
		case EQUIPPED_POSITION.LEG_1:
			leg_1 = id;
			break;
		case EQUIPPED_POSITION.LEG_2:
			leg_2 = id;
			break;
		case EQUIPPED_POSITION.LEG_3:
			leg_3 = id;
			break;
		}
	}

	/// <summary>
	/// Reads back the id stored by the last run; returns null for positions never set or not
	/// listed.
	/// </summary>
	public int? GetRecommendItem(EQUIPPED_POSITION position)
	{
		switch (position)
		{
		case EQUIPPED_POSITION.WEAPON_RIGHT:
			return weaponRight;
		case EQUIPPED_POSITION.WEAPON_LEFT:
			return weaponLeft;
		case EQUIPPED_POSITION.HEAD:
			return head;
		case EQUIPPED_POSITION.BODY:
			return body;
		case EQUIPPED_POSITION.LEG:
			return leg;
		case EQUIPPED_POSITION.WEAPON_RIGHT_1:
			return weaponRight_1;
		case EQUIPPED_POSITION.WEAPON_RIGHT_2:
			return weaponRight_2;
		case EQUIPPED_POSITION.WEAPON_RIGHT_3:
			return weaponRight_3;
		case EQUIPPED_POSITION.WEAPON_LEFT_1:
			return weaponLeft_1;
		case EQUIPPED_POSITION.WEAPON_LEFT_2:
			return weaponLeft_2;
		case EQUIPPED_POSITION.WEAPON_LEFT_3:
			return weaponLeft_3;
		case EQUIPPED_POSITION.HEAD_1:
			return head_1;
		case EQUIPPED_POSITION.HEAD_2:
			return head_2;
		case EQUIPPED_POSITION.HEAD_3:
			return head_3;
		case EQUIPPED_POSITION.BODY_1:
			return body_1;
		case EQUIPPED_POSITION.BODY_2:
			return body_2;
		case EQUIPPED_POSITION.BODY_3:
			return body_3;
		case EQUIPPED_POSITION.LEG_1:
			return leg_1;
		case EQUIPPED_POSITION.LEG_2:
			return leg_2;
		case EQUIPPED_POSITION.LEG_3:
			return leg_3;
		default:
			return null;
		}
	}

	/// <summary>
	/// Nulls all fifteen sub-slot recommendations so that a primary job keeps none left from an
	/// earlier run on this instance.
	/// </summary>
	private void ClearInvisibleEquipment()
	{
		for (int i = 0; i < InvisibleOrders.Length; i++)
		{
			EQUIPPED_POSITION[] array = InvisibleOrders[i];
			foreach (EQUIPPED_POSITION position in array)
			{
				SetRecommendItem(position, null);
			}
		}
	}

	/// <summary>
	/// Takes the tutorial path while the sub-equipment tutorial is active; otherwise runs the
	/// normal recommendation with requireUnequipped set to true.
	/// </summary>
	public void Execute(Action<EquipmentRecommend> onComplete)
	{
		if (EventScriptTutorial.IsTutorialSubEquipment())
		{
			ExecuteSubEquipTutorial(onComplete);
		}
		else
		{
			Execute(true, onComplete);
		}
	}

	private void Execute(bool requireUnequipped, Action<EquipmentRecommend> onComplete)
	{
		// Holds the cost of each main pick by VisibleOrder index. A slot left empty keeps 0, so
		// its sub slots can then take only items costing 0 or less.
		int[] mainCosts = new int[VisibleOrder.Length];
		List<PossessionItemInfo> list = SelectEquippedItems(ItemInventoryModel.Get().EquipItemList, requireUnequipped);
		CharacterInfo selectedCharacter = UserInfoModel.Get().GetSelectedCharacter();
		// While this button function is locked, the right weapon is not chosen by the filters. It
		// stays the character's current EquipWeaponRight item, found by id in the filtered list,
		// and the slot gets null if that item is not there.
		bool flag = GameButton.IsFunctionLocked(ButtonEventID.Equip_MainWeaponR);
		for (int j = 0; j < VisibleOrder.Length; j++)
		{
			EQUIPPED_POSITION position = VisibleOrder[j];
			PossessionItemInfo possessionItemInfo = null;
			if (flag && position == EQUIPPED_POSITION.WEAPON_RIGHT)
			{
				possessionItemInfo = list.Find((PossessionItemInfo obj) => (obj.Info.Id == selectedCharacter.EquipWeaponRight) ? true : false);
			}
			else
			{
				List<PossessionItemInfo> items = SelectEquippedPositionItems(list, position);
				possessionItemInfo = GetRecommendItem(items);
			}
			SetRecommendItem(position, (possessionItemInfo != null) ? new int?(possessionItemInfo.Info.Id) : null);
			if (possessionItemInfo != null)
			{
				mainCosts[j] = possessionItemInfo.ItemData.cost;
				// Removing the pick stops the same item from being recommended for another slot,
				// including the sub slots below.
				list.Remove(possessionItemInfo);
			}
		}
		JobData jobData = JobTableHelper.GetJobData(selectedCharacter.JobType());
		// A missing job entry is treated like a primary job, so no sub slots are recommended.
		if (jobData == null || jobData.IsPrimary)
		{
			ClearInvisibleEquipment();
		}
		else
		{
			for (int k = 0; k < InvisibleOrders.Length; k++)
			{
				EQUIPPED_POSITION[] extraPositions = InvisibleOrders[k];
				// Budget for the three sub slots of main slot k. Example: a main item costing 100
				// and a first sub pick costing 60 leave 40, so the next sub slot only considers
				// items costing 40 or less.
				int num = mainCosts[k];
				foreach (EQUIPPED_POSITION extraPosition in extraPositions)
				{
					List<PossessionItemInfo> extraItems = SelectEquippedPositionItems(list, extraPosition);
					// Only items within the remaining budget enter the tie-break chain; an empty
					// set yields null.
					PossessionItemInfo extraItem = GetRecommendItem(extraItems.FindAll((PossessionItemInfo obj) => (obj.ItemData.cost <= num) ? true : false));
					SetRecommendItem(extraPosition, (extraItem != null) ? new int?(extraItem.Info.Id) : null);
					if (extraItem != null)
					{
						num -= extraItem.ItemData.cost;
						list.Remove(extraItem);
					}
				}
			}
		}
		// Runs after all picks so the swaps see the final recommendations; the tutorial path never
		// calls it.
		ArrangementRecommendItem();
		if (onComplete != null)
		{
			onComplete(this);
		}
	}

	/// <summary>
	/// Main slots simply mirror the character's current equipment. Each sub slot keeps its current
	/// item id. When that id is 0, the inventory item whose masterItemID equals
	/// GetSubEquipTutorialItem's value for the slot is used, and if no such item exists 0 is stored
	/// rather than null.
	/// </summary>
	private void ExecuteSubEquipTutorial(Action<EquipmentRecommend> onComplete)
	{
		List<PossessionItemInfo> list = SelectEquippedItems(ItemInventoryModel.Get().EquipItemList, false);
		CharacterInfo selectedCharacter = UserInfoModel.Get().GetSelectedCharacter();
		for (int i = 0; i < VisibleOrder.Length; i++)
		{
			EQUIPPED_POSITION position = VisibleOrder[i];
			SetRecommendItem(position, selectedCharacter.GetEquipmentItem(position));
		}
		for (int j = 0; j < InvisibleOrders.Length; j++)
		{
			EQUIPPED_POSITION[] array = InvisibleOrders[j];
			foreach (EQUIPPED_POSITION position2 in array)
			{
				int num = selectedCharacter.GetEquipmentItem(position2);
				if (num == 0)
				{
					List<PossessionItemInfo> items = SelectEquippedPositionItems(list, position2);
					int masterId = GetSubEquipTutorialItem(position2);
					PossessionItemInfo possessionItemInfo = items.Find((PossessionItemInfo obj) => (obj.masterItemID == masterId) ? true : false);
					num = ((possessionItemInfo == null) ? num : possessionItemInfo.Info.Id);
				}
				SetRecommendItem(position2, num);
			}
		}
		if (onComplete != null)
		{
			onComplete(this);
		}
	}

	/// <summary>
	/// Fixed master item id per sub slot for the tutorial; any other position returns 0.
	/// </summary>
	private int GetSubEquipTutorialItem(EQUIPPED_POSITION pos)
	{
		switch (pos)
		{
		case EQUIPPED_POSITION.WEAPON_RIGHT_1:
			return 21100111;
		case EQUIPPED_POSITION.WEAPON_RIGHT_2:
			return 23100111;
		case EQUIPPED_POSITION.WEAPON_RIGHT_3:
			return 22100111;
		case EQUIPPED_POSITION.WEAPON_LEFT_1:
			return 44100111;
		case EQUIPPED_POSITION.WEAPON_LEFT_2:
			return 43100111;
		case EQUIPPED_POSITION.WEAPON_LEFT_3:
			return 45100111;
		case EQUIPPED_POSITION.HEAD_1:
			return 1231611;
		case EQUIPPED_POSITION.HEAD_2:
			return 1230112;
		case EQUIPPED_POSITION.HEAD_3:
			return 1221611;
		case EQUIPPED_POSITION.BODY_1:
			return 2230112;
		case EQUIPPED_POSITION.BODY_2:
			return 2212511;
		case EQUIPPED_POSITION.BODY_3:
			return 2310111;
		case EQUIPPED_POSITION.LEG_1:
			return 3110111;
		case EQUIPPED_POSITION.LEG_2:
			return 3230111;
		case EQUIPPED_POSITION.LEG_3:
			return 3310111;
		default:
			return 0;
		}
	}

	/// <summary>
	/// For each sub-slot recommendation for which FindEquippedPosition reports a position, swaps it
	/// with the recommendation held at that position. Example: HEAD_2 is recommended id 7 and 7 is
	/// reported at HEAD_1, so HEAD_1 then holds 7 and HEAD_2 takes HEAD_1's former pick, which may
	/// be null.
	/// </summary>
	private void ArrangementRecommendItem()
	{
		CharacterInfo selectedCharacter = UserInfoModel.Get().GetSelectedCharacter();
		if (selectedCharacter == null)
		{
			return;
		}
		for (int i = 0; i < InvisibleOrders.Length; i++)
		{
			EQUIPPED_POSITION[] array = InvisibleOrders[i];
			foreach (EQUIPPED_POSITION position in array)
			{
				int? recommendItem = GetRecommendItem(position);
				int? recommendItem2;
				// An empty sub slot has nothing to move.
				if (!recommendItem.HasValue)
				{
					continue;
				}
				EQUIPPED_POSITION? eQUIPPED_POSITION = selectedCharacter.FindEquippedPosition(recommendItem.Value);
				if (!eQUIPPED_POSITION.HasValue)
				{
					continue;
				}
				recommendItem2 = GetRecommendItem(eQUIPPED_POSITION.Value);
				SetRecommendItem(position, recommendItem2);
				SetRecommendItem(eQUIPPED_POSITION.Value, recommendItem);
			}
		}
	}
}
