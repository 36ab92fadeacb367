/*
 * Lists the inventory items that fit one equipment position. Items are filtered by slot group and
 * character job, then narrowed by GetFilterEquippedQuery. They are sorted by one of three sort
 * types, picked by the kind of item equipped there. OpenWindow records the position, the current
 * item and the cost values, tells EquipmentMenu and EquipmentCostume to animate, and opens or
 * closes EquipmentComparing. A list click stores the item in ItemInventoryModel.SelectedItem and
 * raises isNeedUpdateItemDetail, which Update consumes each frame to refresh the comparison. Equip
 * and remove notifications adjust the cost display, and the sort types round-trip through the game
 * config.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;
using GriffonData;
using Item;
using UnityEngine;
using ItemPossession = PossessionItemInfo;
using EquipSlot = EquipItemSlot;

public class EquipmentDetailList : DetailItemList
{
	// 武器防具ソートタイプ
	protected Griffon.ItemSortType sortEmptyType = Griffon.ItemSortType.New;

	[SerializeField]
	private GameObject costParts;
	[SerializeField]
	private UILabel costLabel;

	/// <summary>
	/// Set by OpenWindow. It decides whether the equip and remove handlers do running cost
	/// arithmetic or call UpdateMaxCost.
	/// </summary>
	private bool isCostume;

	/// <summary>
	/// The cost of the item counted into m_currentCost for this position, kept so it can be
	/// subtracted when that item is replaced or removed.
	/// </summary>
	private int m_equipmentItemCost = 0;

	/// <summary>
	/// Shown as "label current/max" by SetCostValue.
	/// </summary>
	private int m_currentCost = 0;
	private int m_maxCost = 0;

	//表示対象のアイテムフィルタを、現在装備中と選択アイテムに絞る。
	private bool m_isItemFilterEquipped = true;

	//今選択している装備位置
	private EQUIPPED_POSITION m_equippedPosition;

	//現在装備しているアイテム
	private PossessionItemInfo m_equipmentItemInfo;

	//今選択している、今アイテム一覧に表示されているアイテムの種類
	private DISP_PARAM_TYPE? m_equipDispType;

	// --------------------------------------------------
	protected override void Awake()
	{
		base.Awake();

		// The sort types are stored in the config as ints and cast back to enums here. OnDestroy
		// writes them back the same way.
		Config.GameConfig conf = Config.GetGameConfig();
		this.sort1Type = (Griffon.ItemSortType)conf.equipWeaponSortType;
		this.sort2Type = (Griffon.ItemSortType)conf.equipArmorSortType;
		this.sortEmptyType = (Griffon.ItemSortType)conf.equipEmptySortType;

		ItemInventoryModel.Get().notify_item_update += OnNotifyItemUpdate;
		ItemInventoryModel.Get().notify_item_display_update += OnNotifyItemDisplayUpdate;

		ItemInventoryModel.Get().NotifyEquippedItem += OnNotifyEquippedItem;
		ItemInventoryModel.Get().NotifyRemovedItem += OnNotifyRemovedItem;

		// Costume notifications go to the same handlers, which branch on isCostume.
		ItemInventoryModel.Get().NotifyEquippedCostumeItem += OnNotifyEquippedItem;
		ItemInventoryModel.Get().NotifyRemovedCostumeItem += OnNotifyRemovedItem;
	}

	// --------------------------------------------------
	protected override void Update()
	{
		base.Update();

		SetItemDetail();

	}

	// --------------------------------------------------
	protected override void OnDestroy()
	{
		base.OnDestroy();

		// Set sort config
		Config.GameConfig conf = Config.GetGameConfig();
		conf.equipWeaponSortType = (int)this.sort1Type;
		conf.equipArmorSortType = (int)this.sort2Type;
		conf.equipEmptySortType = (int)this.sortEmptyType;
		// Marks the config as changed so the updated sort types get written.
		conf.WriteRequest = true;

		ItemInventoryModel.Get().notify_item_update -= OnNotifyItemUpdate;
		ItemInventoryModel.Get().notify_item_display_update -= OnNotifyItemDisplayUpdate;

		ItemInventoryModel.Get().NotifyEquippedItem -= OnNotifyEquippedItem;
		ItemInventoryModel.Get().NotifyRemovedItem -= OnNotifyRemovedItem;

		ItemInventoryModel.Get().NotifyEquippedCostumeItem -= OnNotifyEquippedItem;
		ItemInventoryModel.Get().NotifyRemovedCostumeItem -= OnNotifyRemovedItem;
	}

	// --------------------------------------------------
	protected override void Opened()
	{
		base.Opened();
		
		// 装備リスト表示処理開始
		EventTriggerExtensions.Event_Equip_Enter_ItemList(new EventTrigger(new EventEquipItemList{ listPosition = m_equippedPosition }));
	}

	// --------------------------------------------------
	public void OpenWindow(ItemPossession itemInfo, EQUIPPED_POSITION slot, int currentCost, int maxCost, bool isDrawCost, bool isCostume)
	{
		// Reads the old position before the position field is overwritten below. Because of the
		// rounding, moving between positions in the same group (for example SNOW_WEAPON_RIGHT to
		// SNOW_WEAPON_LEFT) does not call Open again while the window is open.
		var beforeRoundedSlot = RoundEquippedPosition(m_equippedPosition);
		var currentRoundedSlot = RoundEquippedPosition(slot);
		if (!IsOpen() || (beforeRoundedSlot != currentRoundedSlot))
		{
			Open();
		}

		m_equipmentItemInfo = itemInfo;
		m_equippedPosition = slot;
		this.isCostume = isCostume;
		if (m_equipmentItemInfo != null)
		{
			// A null display type later selects sortEmptyType for both sorting and the sort label.
			m_equipDispType = EquipmentItem.Read_DispParamType(itemInfo.ItemData);
		}
		else
		{
			m_equipDispType = null;
		}

		m_currentCost = currentCost;
		m_maxCost = maxCost;
		SetCostValue(m_currentCost, m_maxCost);

		costParts.SetActive(isDrawCost);

		// Baseline for the subtract-then-add arithmetic in OnNotifyEquippedItem.
		m_equipmentItemCost = m_equipmentItemInfo == null ? 0 : m_equipmentItemInfo.ItemData.cost;

		WindowManager.PerformedToWindow<EquipmentMenu>(window =>
		{
			window.OnOpenEquipmentList(m_equippedPosition);
		});
		WindowManager.PerformedToWindow<EquipmentCostume>(window =>
		{
			window.OnOpenEquipmentList(m_equippedPosition);
		});

		if (m_equipmentItemInfo != null)
		{
			WindowManager.PerformedToCreateAndWindow<EquipmentComparing>(window =>
			{
				// Compares the equipped item with whatever is in ItemInventoryModel.SelectedItem,
				// which may be null.
				window.OpenWindow(m_equipmentItemInfo, ItemInventoryModel.SelectedItem, m_equippedPosition, true, isCostume);
			});
		}
		else
		{
			// ２つ開くケースがあるので、装備なしの場合は必ず閉じる
			WindowManager.Close(Window.WindowIndex.EquipmentComparing);
		}
	}

	// --------------------------------------------------
	public override void Close()
	{
		base.Close();

		WindowManager.Close(Window.WindowIndex.EquipmentComparing);

		EventTriggerExtensions.Event_Equip_Exit_ItemList(new EventTrigger());

		WindowManager.PerformedToWindow<EquipmentMenu>(window =>
		{
			window.OnCloseEquipmentList(m_equippedPosition);
		});
		WindowManager.PerformedToWindow<EquipmentCostume>(window =>
		{
			window.OnCloseEquipmentList(m_equippedPosition);
		});
	}

	// --------------------------------------------------
	private void SetItemDetail()
	{
		// Called every frame from Update, but it returns at once unless a click raised the flag
		// and a selection exists.
		if (!ItemInventoryModel.isNeedUpdateItemDetail || ItemInventoryModel.SelectedItem == null)
		{ return; }

		// Selecting the item already equipped clears the selection, so the comparing window gets a
		// null second item.
		if (ItemInventoryModel.SelectedItem == m_equipmentItemInfo)
		{
			ItemInventoryModel.SelectedItem = null;
		}

		// 詳細表示
		WindowManager.PerformedToCreateAndWindow<EquipmentComparing>(window =>
		{
			window.OpenWindow(m_equipmentItemInfo, ItemInventoryModel.SelectedItem, m_equippedPosition, false, isCostume);
		});

		// フラグをリセットしておく
		ItemInventoryModel.isNeedUpdateItemDetail = false;
	}

	// --------------------------------------------------
	private void SetCostValue(int currentCost, int maxCost)
	{
		// Example: current 12 and max 30 give "<table text> 12/30".
		var text = string.Format("{0} {1}/{2}", StringTableHelper.GetStringData(100, 36), currentCost, maxCost);
		costLabel.text = text;
	}

	// --------------------------------------------------
	protected override DetailItemListItem MakeListItem(GameObject parent, int index)
	{
		var listItem = base.MakeListItem(parent, index);

		if (listItem == null)
		{ return null; }

		var nav = listItem.GetComponent<UINavigationControl>();
		if (nav != null)
		{
			nav.NavigationEventID = NavigationEventID.Equip_ListItem;
		}

		// Deciding on an item toggles its protection lock instead of selecting it.
		listItem.OnItemDecision += (ItemPossession i) =>
		{
			// ロックステータスを反転
			i.IsProtection = !i.IsProtection;
		};


		listItem.IsEnableItemSelectFilter += (ItemPossession item) =>
		{
			// 装備しているアイテム
			return item.IsEquipped();
		};

		//別ペインで選択しているアイテムとか
		listItem.IsEnableItemSelectFilterWhite += (ItemPossession item) =>
		{
			return ItemInventoryModel.SelectedItem == item;
		};

		// Dragging is disabled for every list item.
		listItem.IsEnableDragAction += (ItemPossession item) => { return false; };
		listItem.OnItemClick += (ItemPossession item) =>
		{
			// 装備済みアイテムのエリアはタッチで選択しない
			if (item.IsEquipped())
			{
				return;
			}
			ItemInventoryModel.SelectedItem = item;

			// Request display update
			ItemInventoryModel.isNeedUpdateItemDetail = true;
			// SetItemDetail consumes the flag on the next Update.
			ItemInventoryModel.Get().RequestItemDisplayUpdate(false);
		};

		return listItem;
	}

	// --------------------------------------------------
	void UpdateMaxCost(EQUIPPED_POSITION pos)
	{
		// Max cost is the cost of the item found in EquipItemList for the character's equipment id
		// at pos, or 0 when none is found. Example: an item of cost 25 makes the label read
		// "current/25".
		var chara = UserInfoModel.Get().GetSelectedCharacter();
		int id = chara.GetEquipmentItem(pos);

		var m = ItemInventoryModel.Get();
		var equippedItem = m.FindInventoryItemInfo(id, m.EquipItemList);
		m_maxCost = equippedItem != null ? equippedItem.ItemData.cost : 0;
		SetCostValue(m_currentCost, m_maxCost);
	}

	// --------------------------------------------------
	void BackBtn_Click()
	{
		this.Close();
	}

	// --------------------------------------------------
	void SwitchingBtn_Click()
	{
		Logger.Debug("SwitchingBtn_Click");

	}

	// --------------------------------------------------
	void SortBtn_Click()
	{
	}

	// --------------------------------------------------
	void SelectSortType()
	{
	}

	// --------------------------------------------------
	void OnNotifyItemUpdate(string result)
	{
		UpdateItemListStatus();
	}

	// --------------------------------------------------
	void OnNotifyItemDisplayUpdate(string result)
	{
		UpdateItemListStatus();
	}

	// --------------------------------------------------
	void OnNotifyEquippedItem(EQUIPPED_POSITION pos, ItemPossession item)
	{
		// Example: current 40, old item cost 10 and new item cost 15 give 40 - 10 + 15 = 45. The
		// stored cost becomes 15, so the next swap subtracts 15.
		if (!isCostume)
		{
			m_currentCost -= m_equipmentItemCost;
			m_currentCost += item.ItemData.cost;
			SetCostValue(m_currentCost, m_maxCost);
			m_equipmentItemCost = item.ItemData.cost;
		}
		else
		{
			UpdateMaxCost(pos);
		}

		m_equipmentItemInfo = item;
		RequestUpdate();
	}

	// --------------------------------------------------
	void OnNotifyRemovedItem(EQUIPPED_POSITION pos)
	{
		if (!isCostume)
		{
			// Zeroing the stored cost means a later equip adds its cost without subtracting
			// anything again.
			m_currentCost -= m_equipmentItemCost;
			SetCostValue(m_currentCost, m_maxCost);
			m_equipmentItemCost = 0;
		}
		else
		{
			UpdateMaxCost(pos);
		}

		m_equipmentItemInfo = null;
		RequestUpdate();
	}

	// --------------------------------------------------
	void OnClickSort()
	{
		WindowManager.PerformedToCreateAndWindow<UIItemSortMenu>(window =>
		{
			// The menu variant, and the field its callback writes, follow the same three-way
			// choice as UpdateSortLabel and GetSortQuery.
			if (m_equipDispType == null)
			{
				window.OpenSort2_EquipmentAll(obj =>
				{
					sortEmptyType = obj;
					RequestUpdate();
				});
			}
			else if (m_equipDispType == DISP_PARAM_TYPE.WEAPON)
			{
				window.OpenSort2_EquipmentWeapon(obj =>
				{
					sort1Type = obj;
					RequestUpdate();
				});
			}
			else
			{
				window.OpenSort2_EquipmentArmor(obj =>
				{
					sort2Type = obj;
					RequestUpdate();
				});
			}
		}, Window.WindowIndex.ItemSortMenu);
	}

	// --------------------------------------------------
	protected override void UpdateSortLabel()
	{
		if (sort2Label != null)
		{
			if (m_equipDispType == null)
			{
				sort2Label.text = UIItemSortMenu.SortTypeToString(sortEmptyType);
			}
			else if (m_equipDispType == DISP_PARAM_TYPE.WEAPON)
			{
				sort2Label.text = UIItemSortMenu.SortTypeToString(sort1Type);
			}
			else
			{
				sort2Label.text = UIItemSortMenu.SortTypeToString(sort2Type);
			}
		}
	}

	// --------------------------------------------------
	protected override IEnumerable<ItemPossession> GetSortQuery()
	{
		// 武器防具
		var itemList = GetItemList();
		// The query is deferred, so each filter below only composes onto it. Nothing runs until
		// the caller enumerates the result.
		var baseQuery = from it in itemList select it;

		// 武器防具サポートをフィルタリングする
		// 装備スロットが合っていればOK
		if (!Item.Utility.IsSupport(m_equippedPosition))
		{
			baseQuery = from it in baseQuery
						where RoundEquippedPosition(it.ItemData.equip_position)
							== RoundEquippedPosition(m_equippedPosition)
						select it;
		}

		// フィルタリング(ジョブチェック)
		var jobType = UserInfoModel.Get().GetSelectedCharacter().JobType();
		// Keeps only items whose equipJobs contains the selected character's job.
		baseQuery = from it in baseQuery
					where it.ItemData.equipJobs.Contains(jobType)
					select it;

		// This flag is initialised to true, so the equipped filter applies whenever a character is
		// selected.
		if (m_isItemFilterEquipped)
		{
			var chara = UserInfoModel.Get().GetSelectedCharacter();
			if (chara != null)
			{
				baseQuery = PossessionItemInfo.GetFilterEquippedQuery(chara, baseQuery);
			}
		}

		// ソート実行
		if (m_equipDispType == null)
		{
			baseQuery = UIItemSortMenu.GetSortQuery(sortEmptyType, baseQuery);
		}
		else if (m_equipDispType == DISP_PARAM_TYPE.WEAPON)
		{
			baseQuery = UIItemSortMenu.GetSortQuery(sort1Type, baseQuery);
		}
		else
		{
			baseQuery = UIItemSortMenu.GetSortQuery(sort2Type, baseQuery);
		}

		Logger.Debug("FilterSort Done. Item Num: " + workItemList.Count);
		return baseQuery;
	}

	/// <summary>
	/// 武器の右手左手系のペアを、ソート・フィルタリング用に丸める
	/// </summary>
	public static EQUIPPED_POSITION? RoundEquippedPosition(EQUIPPED_POSITION? pos)
	{
		// A null position returns null, and any position not listed returns unchanged. Example:
		// LOTTERY_WEAPON_HALF_1 becomes LOTTERY_WEAPON_FULL, while LOTTERY_WEAPON_SUB becomes
		// LOTTERY_WEAPON, so those two stay distinct groups.
		if (pos != null)
		{
			switch ((EQUIPPED_POSITION)pos)
			{
				case EQUIPPED_POSITION.UNISON_WEAPON_2:
				case EQUIPPED_POSITION.UNISON_WEAPON_3:
					return EQUIPPED_POSITION.UNISON_WEAPON_1;
				case EQUIPPED_POSITION.COSTUME_SUB_WEAPON_RIGHT:
				case EQUIPPED_POSITION.COSTUME_SUB_WEAPON_LEFT:
					return EQUIPPED_POSITION.COSTUME_SUB_WEAPON;
				case EQUIPPED_POSITION.SNOW_WEAPON_RIGHT:
				case EQUIPPED_POSITION.SNOW_WEAPON_LEFT:
					return EQUIPPED_POSITION.SNOW_WEAPON;
				case EQUIPPED_POSITION.LOTTERY_WEAPON_HALF_2:
				case EQUIPPED_POSITION.LOTTERY_WEAPON_HALF_1:
					return EQUIPPED_POSITION.LOTTERY_WEAPON_FULL;
				case EQUIPPED_POSITION.XMAS_WEAPON_HALF_2:
				case EQUIPPED_POSITION.XMAS_WEAPON_HALF_1:
					return EQUIPPED_POSITION.XMAS_WEAPON;
				case EQUIPPED_POSITION.LOTTERY_WEAPON_SUB:
					return EQUIPPED_POSITION.LOTTERY_WEAPON;
				default:
					break;
			}
		}
		return pos;
	}
}
