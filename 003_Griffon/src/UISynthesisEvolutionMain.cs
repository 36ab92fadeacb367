/*
 * Runs the item list for evolution synthesis. It filters, sorts and marks the player's items
 * depending on whether a base item is set in the shared ItemInventoryModel, and writes the
 * player's picks back into that model's base and material slots. Model events registered in
 * OnEnable and removed in OnDisable drive list refreshes and the slot slide animation. Open slides
 * the slot and the list in and sets the display mode, and Close slides the list out. Sort choices
 * are loaded from the game config in Awake and stored back in OnDestroy. IsCanSelectItem and
 * IsDisableCardFilter share the same eligibility rules, but only IsCanSelectItem also refuses
 * everything under the slot lock and the current material item.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using AnimationOrTween;
using Griffon;
using Models = Griffon.Models;
using GriffonData;

public class UISynthesisEvolutionMain : DetailItemList
{
	[SerializeField] UISynthesisEvolutionBaseItem baseItem;
	[SerializeField] UISynthesisEvolutionMaterialItem materialItem;
	[SerializeField] Animation moveSlotAnimation;
	[SerializeField] string moveSlotAnimClipName;
	[SerializeField] Animation moveItemListAnimation;
	[SerializeField] string moveItemListAnimClipName;
	[SerializeField] GameObject backToHomeBtn;
	[SerializeField] UITextFrame messageText;
	[SerializeField] GameObject evolutionDisplayOnObj;
	[SerializeField] GameObject evolutionDisplayOffObj;
	/// <summary>
	/// Remembers which way the slot animation last played, so RequestSlotMove plays only on a
	/// change; false is the starting, unmoved state.
	/// </summary>
	bool isSlotBeenMoved = false;

	protected override void Awake()
	{
		base.Awake();
		var gameConfig = Config.GetGameConfig();
		// The config stores the two sort keys as ints; OnDestroy casts them back and writes them.
		sort1Type = (ItemSortType)gameConfig.synthesisEvolutionSortType1;
		sort2Type = (ItemSortType)gameConfig.synthesisEvolutionSortType2;
		// Kept hidden until GetSortQuery finds a base item with no matching materials.
		messageText.gameObject.SetActive(false);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		var gameConfig = Config.GetGameConfig();
		gameConfig.synthesisEvolutionSortType1 = (int)sort1Type;
		gameConfig.synthesisEvolutionSortType2 = (int)sort2Type;
		// Marks the config for writing so the changed sort keys are saved.
		gameConfig.WriteRequest = true;
	}

	// Windowで使用
	public override void Open()
	{
		base.Open();
		if (baseItem != null)
		{
			baseItem.OnOpen();
		}
		if (materialItem != null)
		{
			materialItem.OnOpen();
		}
		// With no base item this slides the slot forward; with one it plays the slot animation in
		// reverse.
		OnUpdateEvolutionBaseItem();
		RequestItemListMove(true);
		// Evolution display mode is on only when no base is chosen, so slot filters mark missing
		// materials while a base is being picked.
		SetEvolutionDisplyMode(Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem == null);
	}

	protected override void Opened()
	{
		base.Opened();

		// チュートリアル制御イベント
		new EventTrigger().Event_Synthesis_Enter_Evolution();
	}

	// Windowで使用
	public override void Close()
	{
		base.Close();
		RequestItemListMove(false);

		// チュートリアル制御イベント
		new EventTrigger().Event_Synthesis_Exit_Evolution();
	}

	// Windowで使用
	protected override void Closed()
	{
		base.Closed();
		if (materialItem != null)
		{
			materialItem.OnClosed();
		}
	}

	void OnEnable()
	{
		var instance = Models.ItemInventoryModel.Get();
		// Every handler added here is removed in OnDisable; the two lists must stay paired or the
		// model keeps calling a disabled list.
		instance.notify_item_update += notify_item_update;
		instance.notify_item_display_update += notify_item_display_update;

		instance.NotifyEvolutionMaterialItemUpdate += NotifyEvolutionMaterialItemUpdate;
		instance.NotifyEvolutionBaseItemUpdate += NotifyEvolutionBaseItemUpdate;
		instance.NotifySynthesisEvolutionFinish += NotifySynthesisEvolutionFinish;
		instance.NotifyRemovePrefix += NotifyRemovePrefix;
	}

	protected override void OnDisable()
	{
		var instance = Models.ItemInventoryModel.Get();
		instance.notify_item_update -= notify_item_update;
		instance.notify_item_display_update -= notify_item_display_update;

		instance.NotifyEvolutionMaterialItemUpdate -= NotifyEvolutionMaterialItemUpdate;
		instance.NotifyEvolutionBaseItemUpdate -= NotifyEvolutionBaseItemUpdate;
		instance.NotifySynthesisEvolutionFinish -= NotifySynthesisEvolutionFinish;
		instance.NotifyRemovePrefix -= NotifyRemovePrefix;

		base.OnDisable();
	}

	private void notify_item_update(string result)
	{
		RequestUpdate();
	}
	private void notify_item_display_update(string result)
	{
		UpdateItemListStatus();
	}

	private void NotifyEvolutionMaterialItemUpdate(PossessionItemInfo item)
	{
		UpdateItemListStatus();
	}

	private void NotifyEvolutionBaseItemUpdate(PossessionItemInfo item)
	{
		OnUpdateEvolutionBaseItem();
		RequestUpdate();
		// A base change rebuilds the filtered list, and the page goes back to the first one.
		page = 0;
	}

	private void NotifySynthesisEvolutionFinish(Synthesis.EvolutionResultInfo result)
	{
		RequestUpdate();
	}

	private void NotifyRemovePrefix(PossessionItemInfo item)
	{
		// Refreshes only the item whose prefix changed instead of rebuilding the whole list.
		UpdateItemOne(item);
	}

	void OnDrop(GameObject go)
	{
		// Dropping on the list ends any drag. An item dragged out of the material slot was already
		// taken out of the slot, so releasing it here leaves the slot empty.
		if (Models.ItemInventoryModel.DragDropItem != null)
		{
			Models.ItemInventoryModel.DragDropItem = null;
		}
	}

	protected override void ExeSort()
	{
		base.ExeSort();
	}

	protected override IEnumerable<PossessionItemInfo> GetSortQuery()
	{
		var base_item = Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem;
		var itemlist = GetItemList();
		// Starts as an unfiltered query; the filters and sorts below are chained onto it and run
		// only when it is enumerated.
		var list = from s in itemlist
		select s;

		// チュートリアル制御中はベースアイテムと素材アイテムを固定で出す
		if (Models.TutorialProgressionModel.IsDuringEvolution)
		{
			// During the evolution tutorial the list is one fixed item: the tutorial base while no
			// base is set, and the tutorial material after that. Sorting, filtering and the
			// message are skipped.
			itemlist = new List<PossessionItemInfo>();
			if (base_item == null)
			{
				itemlist.Add(EventScriptTutorial.GetTutorialEvolutionBaseItemInfo());
			}
			else
			{
				itemlist.Add(EventScriptTutorial.GetTutorialEvolutionMaterialItemInfo());
			}
			return itemlist.AsEnumerable();
		}

		// ベースアイテムが選択されていたら
		if (base_item != null)
		{
			// Keeps items at or above the base's materialRarity, other than the base itself (by
			// Id), and in the same masterSeriesCode. Unlike IsCanSelectItem, the series must match
			// even when the base is not selfEvolving. Example: materialRarity 3 keeps rarity 3 and
			// above.
			list = list.Where(s => (int)base_item.ItemData.evolution.materialRarity <= (int)s.ItemData.rarity &&
				base_item.Info.Id != s.Info.Id && base_item.ItemData.evolution.masterSeriesCode == s.ItemData.evolution.masterSeriesCode);
		}

		// 並び順でソートする
		list = UIItemSortMenu.GetSortQuery(sort1Type, list);
		// The second sort key is applied after the first.
		list = UIItemSortMenu.GetSortQuery(sort2Type, list);

		// 装備変更対象キャラ別の装備済のアイテムは非表示に
		var select_chara = Models.UserInfoModel.Get().GetSelectedCharacter();
		if (select_chara != null)
		{
			// Hides items for which SortEquippedToOtherCharacterPoint against the selected
			// character gives exactly 1.
			list = list.Where(s => 1 != s.SortEquippedToOtherCharacterPoint(select_chara));
		}

		// 表示メッセージ
		string message = null;
		// Count() runs the whole query once here, and the caller enumerates it again. The message
		// appears only when a base is set and nothing qualifies.
		if (base_item != null && list.Count() == 0)
		{
			message = StringTableHelper.GetStringData(StringTableData.DATA_ID.SYSTEM_INFO, 36);
		}

		if (!string.IsNullOrEmpty(message))
		{
			// The message label's visibility is set as a side effect of building the query.
			messageText.gameObject.SetActive(true);
			messageText.Text = message;
		}
		else
		{
			messageText.gameObject.SetActive(false);
		}

		return list;
	}

	protected override DetailItemListItem MakeListItem(GameObject parent, int index)
	{
		var item = base.MakeListItem(parent, index);
		if (item == null) return null;

		// Deciding on an item toggles its IsProtection flag.
		item.OnItemDecision += (PossessionItemInfo item_info) =>
		{
			item_info.IsProtection = !item_info.IsProtection;
		};
		// The grey filter follows IsDisableCardFilter, while the frame and icon base highlight
		// only the current base item.
		item.IsEnableItemSelectFilter += IsDisableCardFilter;
		item.IsEnableItemSelectFrame += IsCurrentSelectCard;
		item.IsEnableItemSelectIconBase += IsCurrentSelectCard;
		// Returns the first reason the item can't be used, or null. With a base the checks are:
		// unusable as material, series mismatch for a selfEvolving base, then not at max level.
		// Without a base: not evolvable, not at max level, then not enough material. A rarity
		// below materialRarity gives no text here.
		item.OnItemAlertEnable += (PossessionItemInfo item_info) =>
		{
			var item_data = item_info.ItemData;
			var base_item = Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem;
			if (base_item != null)
			{
				if (item_data.evolution.materialUnusable)
				{
					return StringTableHelper.GetStringData(StringTableData.DATA_ID.ASSET_INFO, 25);
				}

				if (base_item.ItemData.evolution.selfEvolving && base_item.ItemData.evolution.masterSeriesCode != item_data.evolution.masterSeriesCode)
				{
					return StringTableHelper.GetStringData(StringTableData.DATA_ID.ASSET_INFO, 28);
				}

				if (!item_info.IsMaxLv())
				{
					return StringTableHelper.GetStringData(StringTableData.DATA_ID.ASSET_INFO, 21);
				}
			}
			else
			{
				if (!item_data.evolution.IsEvolution())
				{
					return StringTableHelper.GetStringData(StringTableData.DATA_ID.ASSET_INFO, 23);
				}

				if (!item_info.IsMaxLv())
				{
					return StringTableHelper.GetStringData(StringTableData.DATA_ID.ASSET_INFO, 21);
				}

				if (!PossessionItemInfo.EnoughEvolutionMaterial(item_info.ItemData))
				{
					return StringTableHelper.GetStringData(StringTableData.DATA_ID.ASSET_INFO, 24);
				}
			}

			// Checked last in both cases, so equipped items get this text only when no earlier
			// reason applies.
			if (0 < item_info.SortEquippedPoint())
			{
				return StringTableHelper.GetStringData(StringTableData.DATA_ID.ASSET_INFO, 22);
			}
			return null;
		};
		item.IsEnableDragAction += (PossessionItemInfo item_info) =>
		{
			if (item_info == null) return false;
			// Items can be dragged only when they pass IsCanSelectItem.
			if (IsCanSelectItem(item_info) == false) return false;
			return true;
		};
		item.OnItemClick += (PossessionItemInfo item_info) =>
		{
			if (item_info == null) return;

			// An item that can't be selected but already sits in a slot is taken out of that slot
			// on click, unless the slots are locked.
			if (IsCanSelectItem(item_info) == false)
			{
				if (UISynthesisEvolution.SlotLock) return;

				if (Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem == item_info)
				{
					Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem = null;
				}
				else if (Models.ItemInventoryModel.Get().SynthesisEvolutionMaterialItem == item_info)
				{
					Models.ItemInventoryModel.Get().SynthesisEvolutionMaterialItem = null;
				}
			}
			else
			{
				// A selectable item fills the base first. It fills the material slot only if that
				// slot is empty and IsCanSelectMaterial allows it. With both slots full the click
				// does nothing.
				CursorItem.UpdateCursorPosition();
				if (Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem == null)
				{
					Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem = item_info;
				}
				else if (Models.ItemInventoryModel.Get().SynthesisEvolutionMaterialItem == null && item_info.IsCanSelectMaterial())
				{
					Models.ItemInventoryModel.Get().SynthesisEvolutionMaterialItem = item_info;
				}
			}
		};
		item.OnSlotSettingEnable += (PossessionItemInfo item_info, UIDetailItemListPrefixSlot[] slot_list) => {
			var slot_count = slot_list.Length;
			// In evolution display mode, for an evolvable item, only the first three slots
			// (indexes 0–2) get a filter, shown where material index i is short. Slots from index
			// 3 on are left untouched here. Otherwise every slot's filter is cleared.
			if (isEvolutionDisplyMode && item_info.ItemData.evolution.IsEvolution())
			{
				// 進化素材で足りてない
				for (int i = 0; i < 3 && i < slot_count; i++)
				{
					slot_list[i].DisplayDisableSlotFilter(!PossessionItemInfo.EnoughEvolutionMaterial(item_info.ItemData, i));
				}
			}
			else
			{
				for (int i = 0; i < slot_count; i++)
				{
					slot_list[i].DisplayDisableSlotFilter(false);
				}
			}
		};
		return item;
	}

	/// <summary>
	/// Decides whether an item may be dragged or placed. The slot lock, the current material item
	/// and items below max level are refused before the base-dependent rules.
	/// </summary>
	bool IsCanSelectItem(PossessionItemInfo item)
	{
		if (UISynthesisEvolution.SlotLock) return false;
		if (item == Models.ItemInventoryModel.Get().SynthesisEvolutionMaterialItem)
		{
			return false;
		}
		if (item.IsMaxLv() == false) return false;

		var base_item = Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem;
		if (base_item != null)
		{
			if (item == base_item) return false;

			// 素材として使えないアイテム
			if (item.ItemData.evolution.materialUnusable) return false;

			// マスター素材が違うアイテム
			if (base_item.ItemData.evolution.selfEvolving && base_item.ItemData.evolution.masterSeriesCode != item.ItemData.evolution.masterSeriesCode) return false;

			// 素材レアリティが足りない
			if (item.ItemData.rarity < base_item.ItemData.evolution.materialRarity) return false;
		}
		else
		{
			if (item.ItemData.evolution.IsEvolution() == false) return false;
			if (PossessionItemInfo.EnoughEvolutionMaterial(item.ItemData) == false) return false;
		}

		// Equipped items are never selectable, with or without a base.
		if (0 < item.SortEquippedPoint()) return false;

		return true;
	}

	bool IsCurrentSelectCard(PossessionItemInfo item)
	{
		return Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem == item;
	}

	/// <summary>
	/// True means the item is shown greyed out. It uses the same rules as IsCanSelectItem except
	/// for the slot lock and the material check.
	/// </summary>
	bool IsDisableCardFilter(PossessionItemInfo item)
	{
		if (item.IsMaxLv() == false)
		{
			return true;
		}

		var base_item = Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem;
		if (base_item != null)
		{
			if (base_item == item) return true;

			if (item.ItemData.evolution.materialUnusable) return true;

			if (base_item.ItemData.evolution.selfEvolving && base_item.ItemData.evolution.masterSeriesCode != item.ItemData.evolution.masterSeriesCode) return true;
			
			if (item.ItemData.rarity < base_item.ItemData.evolution.materialRarity) return true;
		}
		else
		{
			if (item.ItemData.evolution.IsEvolution() == false) return true;
			if (PossessionItemInfo.EnoughEvolutionMaterial(item.ItemData) == false) return true;
		}

		if (0 < item.SortEquippedPoint())
		{
			return true;
		}

		return false;
	}

	private void OnUpdateEvolutionBaseItem()
	{
		var item = Models.ItemInventoryModel.Get().SynthesisEvolutionBaseItem;
		// The slot moves forward (true) only while no base item is set.
		RequestSlotMove(item == null);
	}

	private void RequestSlotMove(bool req_move)
	{
		// Example: first open with no base: the flag is false and the request is true, so it plays
		// Forward and the flag becomes true. Picking a base then requests false and plays Reverse.
		if (isSlotBeenMoved != req_move)
		{
			ActiveAnimation.Play(moveSlotAnimation, moveSlotAnimClipName, req_move ? Direction.Forward : Direction.Reverse, EnableCondition.DoNothing, DisableCondition.DoNotDisable);
			isSlotBeenMoved = req_move;
		}
	}

	public void RequestItemListMove(bool req_move) 
	{
		// Read before the object is activated, so it tells whether the list was hidden before this
		// call.
		bool was_opened = moveItemListAnimation.gameObject.IsActiveInHierarchy();
		if (req_move)
		{
			moveItemListAnimation.gameObject.SetActive(true);
		}
		var anime = ActiveAnimation.Play(moveItemListAnimation, moveItemListAnimClipName, req_move ? Direction.Forward : Direction.Reverse, EnableCondition.DoNothing, DisableCondition.DoNotDisable);
		// If no animation starts, the button and the finish callback are left unchanged.
		if (anime == null) return;
		if (req_move)
		{
			// The list is refreshed only when it slides in from a hidden state.
			if (was_opened == false)
			{
				moveItemListAnimation.gameObject.SetActive(true);
				RequestUpdate();
			}
			backToHomeBtn.SetActive(true);
			anime.onFinished = (_anim) =>
			{
			};
		}
		else
		{
			backToHomeBtn.SetActive(false);
			// The list is deactivated only after the reverse animation finishes, so the slide-out
			// stays visible.
			anime.onFinished = (_anim) =>
			{
				moveItemListAnimation.gameObject.SetActive(false);
			};
		}
	}

	private void SetEvolutionDisplyMode(bool enable)
	{
		// This is the mode flag that OnSlotSettingEnable reads for the slot filters.
		isEvolutionDisplyMode = enable;
		if (evolutionDisplayOnObj != null)
		{
			evolutionDisplayOnObj.SetActive(enable);
		}
		if (evolutionDisplayOffObj != null)
		{
			evolutionDisplayOffObj.SetActive(!enable);
		}
	}

	void OnOpenEvolutionItemList(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIStackItemList>((window) =>
		{
			// Opens the stacked item list limited to evolution items.
			window.FilterType = STACKED_ITEM_TYPE.EVOLUTION_ITEM;
			window.Open();
		}, Window.WindowIndex.StackItemList);
	}

	void OnOpenSummary(GameObject gameobject)
	{
		WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.SynthesisEvolution));
	}

	void OnBtnSort1(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIItemSortMenu>((window) =>
		{
			window.OpenSort1_Synthesis((x) =>
			{
				// The new key takes effect at once and is written to the config in OnDestroy.
				sort1Type = x;
				RequestUpdate();
			});
		}, Window.WindowIndex.ItemSortMenu);
	}

	void OnBtnSort2(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIItemSortMenu>((window) =>
		{
			window.OpenSort2_SynthesisEvolution((x) =>
			{
				sort2Type = x;
				RequestUpdate();
			});
		}, Window.WindowIndex.ItemSortMenu);
	}

	void OnBtnItemDisplayChange(GameObject gameobject)
	{
		SetEvolutionDisplyMode(!isEvolutionDisplyMode);
		// Rebuilds the list so the slot filters follow the toggled mode.
		RequestUpdate(false, false);
	}
}
