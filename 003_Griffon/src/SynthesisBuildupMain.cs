using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

using Game.NewResources;

using Griffon;
using Griffon.Models;

using Solleren.Griffon.Network;

/// <summary>
/// SynthesisBuildupMain
/// </summary>
public class SynthesisBuildupMain : DetailItemList
{
	/// <summary>
	/// 対象ベースアイテム
	/// </summary>
	[SerializeField]
	private SynthesisBuildupBaseItem m_baseItem;

	/// <summary>
	/// アイテムスロット
	/// </summary>
	[SerializeField]
	private SynthesisMaterialItemSlot m_materialSlot;

	/// <summary>
	/// 錬金代ラベル
	/// </summary>
	[SerializeField]
	private UILabel m_costLabel;

	/// <summary>
	/// 錬金不可パネル
	/// </summary>
	[SerializeField]
	private UIAlertPopupControl costPopup;

	/// <summary>
	/// ワーニングマーク
	/// </summary>
	[SerializeField]
	private UISprite costOverSprite;

	/// <summary>
	/// 錬成ボタン
	/// </summary>
	[SerializeField]
	private GameButton m_btnDicision;

	/// <summary>
	/// 錬金代ラベルの通常色
	/// </summary>
	public Color m_costLabelColor;

	/// <summary>
	/// 錬金代ラベルの所持金不足時の色
	/// </summary>
	public Color m_costOverLabelColor;

	/// <summary>
	/// スロット移動アニメ
	/// </summary>
	public Animation m_moveSlotAnimation;

	/// <summary>
	/// スロット移動アニメのクリップ名
	/// </summary>
	public string m_moveSlotAnimClipName;

	/// <summary>
	/// Z position given to the batch selection window each time OpenBatchSelectionMenu creates it.
	/// </summary>
	[SerializeField]
	private float commonListPositionZ = -100;

	/// <summary>
	/// スロットが移動しているかどうか
	/// </summary>
	private bool m_isSlotBeenMoved;

	/// <summary>
	/// Batch selection window, set in the creation callback of OpenBatchSelectionMenu. Its three
	/// events point back at this component, so OnDestroy detaches them.
	/// </summary>
	private UICommonSelectList commonSelectList;

	/// <summary>
	/// Table from row index to batch type for the open batch menu. OnCommonListOpened fills it, and
	/// it is reset to null after a choice is handled.
	/// </summary>
	private List<BatchSelectionType> batchSelectionList;

	/// <summary>
	/// Declaration order matters: OnCommonListOpened lists the values in this order, and each row's
	/// Index is the value's number. The label's string id is also built from that number, e.g.
	/// UnusedNormalFollowing (4) reads id 10004.
	/// </summary>
	private enum BatchSelectionType
	{
		DeselectAll,
		UnusedSamePrefix,
		SamePrefix,
		UnusedRareAndNormalPrefixFollowing,
		UnusedNormalFollowing,
		NormalFollowing,
		UnusedRareFollowing,
		RareFollowing,
	}

	/// <summary>
	/// String-table entry appended after the number in the cost label.
	/// </summary>
	private GriffonData.StringData STR_G = new GriffonData.StringData(100, 0);
	
	/// <summary>
	/// Loads both sort keys from the saved game config, where they are stored as ints and cast back
	/// to ItemSortType.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();

		Config.GameConfig config = Config.GetGameConfig();
		sort1Type = (ItemSortType)config.synthesisBuildupSortType1;
		sort2Type = (ItemSortType)config.synthesisBuildupSortType2;
	}

	/// <summary>
	/// Saves the current sort keys and flags the config for writing. It then detaches from the
	/// batch window so that window's events no longer call into a destroyed component.
	/// </summary>
	protected override void OnDestroy()
	{
		Config.GameConfig config = Config.GetGameConfig();
		config.synthesisBuildupSortType1 = (int)sort1Type;
		config.synthesisBuildupSortType2 = (int)sort2Type;
		config.WriteRequest = true;

		if (commonSelectList != null)
		{
			commonSelectList.ActionOnOpened -= OnCommonListOpened;
			commonSelectList.OnSelectListItem -= OnCommonListSelectItem;
			commonSelectList.OnUpdateListItem -= OnCommonListUpdateItem;
		}

		base.OnDestroy();
	}
	
	//==================================================================
	//  Window override.
	//
	public override void Open()
	{
		// Raises the enter event before the base window opens. Close raises the matching exit
		// event after the base close.
		EventTriggerExtensions.Event_Synthesis_Enter_BuildUp(new EventTrigger());

		base.Open();

		if (this.m_baseItem != null)
		{
			m_baseItem.OnOpen();
		}

		if (this.m_materialSlot != null)
		{
			this.m_materialSlot.OnOpen();
		}

		// Passing false shows the model's current cost rather than zero.
		UpdatePriorInfo(false);

		Update_DisitionButton();

		// アイテムが選択されていない場合移動動作行う
		RequestSlotMove(ItemInventoryModel.Get().SynthesisBaseItem == null);
	}

	protected override void Opened()
	{
		base.Opened();
	}

	public override void Close()
	{
		base.Close();

		EventTriggerExtensions.Event_Synthesis_Exit_BuildUp(new EventTrigger());
	}

	protected override void Closed()
	{
		base.Closed();

		// Closing the window drops every chosen material from both the slot and the model.
		if (this.m_materialSlot != null)
		{
			this.m_materialSlot.OnClosed();
		}
	}
	//==================================================================
	//  UnityEngine callbacks.
	//
	public void OnEnable()
	{
		// Handlers stay subscribed only while the component is enabled. OnDisable removes the same
		// six, so the shared model does not call into a disabled screen.
		var item_model = ItemInventoryModel.Get();
		item_model.notify_item_update += notify_item_update;
		item_model.notify_synthesis_material_item_update += notify_synthesis_material_item_update;
		item_model.notify_synthesis_base_item_update += notify_synthesis_base_item_update;
		item_model.notify_item_display_update += notify_item_display_update;
		item_model.notify_synthesis_finish += notify_synthesis_finish;
		item_model.NotifyRemovePrefix += NotifyRemovePrefix;
	}

	protected override void OnDisable()
	{
		var item_model = ItemInventoryModel.Get();
		item_model.notify_item_update -= notify_item_update;
		item_model.notify_synthesis_material_item_update -= notify_synthesis_material_item_update;
		item_model.notify_synthesis_base_item_update -= notify_synthesis_base_item_update;
		item_model.notify_item_display_update -= notify_item_display_update;
		item_model.notify_synthesis_finish -= notify_synthesis_finish;
		item_model.NotifyRemovePrefix -= NotifyRemovePrefix;

		base.OnDisable();
	}
	//==================================================================
	//  Event callbacks.
	//
	// モデルから通知受け取り - アイテムが更新されたとき.
	private void notify_item_update(string result)
	{
		UpdateItemListStatus();
	}

	// モデルから通知受け取り - 合成素材に使用するアイテム情報 更新されたとき.
	private void notify_synthesis_material_item_update(string result)
	{
		// A material change alters the cost, so the cost label and the decision button are
		// refreshed along with the list marks.
		UpdateItemListStatus();
		UpdatePriorInfo(false);
		Update_DisitionButton();
	}

	// モデルから通知受け取り - 合成ベースアイテム 更新されたとき.
	private void notify_synthesis_base_item_update(PossessionItemInfo item)
	{
		// A new or cleared base changes which items GetSortQuery lists, so the list is rebuilt and
		// the page reset to the first. A null base plays the slot animation forward.
		UpdatePriorInfo(false);
		Update_DisitionButton();
		RequestSlotMove(item == null);
		RequestUpdate();
		this.page = 0;
	}

	// モデルから通知受け取り - アイテムの表示状態フラグが更新されたとき.
	private void notify_item_display_update(string result)
	{
		UpdateItemListStatus();
	}

	// モデルから通知受け取り - 錬金完了したとき.
	private void notify_synthesis_finish(string result)
	{
		// After synthesis the cost display reads zero until the next material change.
		RequestUpdate();
		UpdatePriorInfo(true);
		Update_DisitionButton();
	}
	// 個別のプレフィックス削除
	private void NotifyRemovePrefix(PossessionItemInfo item)
	{
		// Only the affected row is redrawn.
		UpdateItemOne(item);
	}


	// 錬金 必要な情報を更新
	private void UpdatePriorInfo(bool init)
	{
		// With init true the cost stays 0, so the label reads 0 and the shortage colour, popup and
		// warning sprite appear only if Gold is below zero. With init false the cost comes from
		// the model's prior info; for example, cost 500 with 300 gold turns all three on.
		int cost = 0;
		Synthesis.PriorInfo prior_info = ItemInventoryModel.Get().SynthesisPriorInfo;
		if (init == false)
		{
			cost = prior_info.cost;
		}

		bool isCostOver = (UserInfoModel.Get().Gold < cost);

		if (this.m_costLabel != null)
		{
			this.m_costLabel.text = cost.ToString() + StringTableHelper.GetStringData(STR_G);
			this.m_costLabel.color = (isCostOver) ? this.m_costOverLabelColor : this.m_costLabelColor;
		}

		if (this.costPopup != null)
		{
			this.costPopup.Show(isCostOver);
		}

		if (costOverSprite != null)
		{
			costOverSprite.enabled = isCostOver;
		}
	}
	//==================================================================
	//  event callbacks.
	//
	private void OnDrop(GameObject go)
	{
		// A drop on the window itself cancels a drag by clearing the shared drag item.
		if (ItemInventoryModel.DragDropItem != null)
		{
			ItemInventoryModel.DragDropItem = null;
		}
	}
	//==================================================================
	//  IListWindow overrides.
	//
	protected override IEnumerable<PossessionItemInfo> GetSortQuery()
	{
		// Builds a lazy query over GetItemList. Both the list display and OnBatchSelectionExecute
		// enumerate it, so batch picks follow the on-screen order.
		List<PossessionItemInfo> list = GetItemList();
		IEnumerable<PossessionItemInfo> query = list.Select((s) => { return s; });

		//ベースアイテムが選ばれている場合は、表示するアイテムをさらに絞り込む
		PossessionItemInfo selection = ItemInventoryModel.Get().SynthesisBaseItem;
		// Without a base, ATHLETE-category items are left out. With a base, protected items are
		// left out, because the material slot refuses them.
		if (selection == null)
		{
			query = query.Where((s) => 
			{
				var eqCategory = s.ItemData.equip_category;
				return !(eqCategory == EQUIPPED_CATEGORY.ATHLETE && eqCategory != null);
			});
		}
		else
		{
			query = query.Where((s) => {
				return (s.IsProtection == false);
			});
		}

		// The first sort receives a flag telling whether no base has been chosen yet. The second
		// sort is applied after it.
		query = UIItemSortMenu.GetSortQuery(sort1Type, query, selection == null);

		query = UIItemSortMenu.GetSortQuery(sort2Type, query);

		// キャラ装備状態のソートは常にかかる
		CharacterInfo select_chara = UserInfoModel.Get().GetSelectedCharacter();
		if (select_chara != null)
		{
			// Unless the second sort is AllCharacter, items whose
			// SortEquippedToOtherCharacterPoint is 1 for the selected character are dropped.
			if (sort2Type != ItemSortType.AllCharacter)
			{
				query = query.Where(s => s.SortEquippedToOtherCharacterPoint(select_chara) != 1);
			}

			// Only while no base is chosen are rows reordered by the selected character's equip
			// points. OrderByDescending becomes the primary key, and the stable sort keeps the
			// earlier order among ties.
			if (selection == null)
			{
				if (sort2Type != ItemSortType.AllCharacter)
				{
					query = query.OrderByDescending(s => s.SortEquippedToSelfCharacterPoint(select_chara));
				}
				else
				{ 
					query = query.OrderByDescending(s => s.SortEquippedToCharacterPoint(select_chara.Slot));
				}
			}
		}

		//マイチームチュートリアル用の優先処理
		if (TutorialProgressionModel.IsDuringBuildup == true)
		{
			// Tutorial items are ordered last, so they come before every earlier sort. The story
			// tutorial case applies only once a base is chosen.
			List<int> tutorialIndexList = EventScriptTutorial.GetTutorialItems();
			query = query.OrderByDescending(s => s.SortSpecifiedItem(tutorialIndexList));
		}
		//ストーリーのチュートリアル用優先処理
		else if (EventScriptTutorial.IsTutorialSynthesisOrb() == true && selection != null)
		{
			int tutorialItemIndex = EventTutorialConstants.SynthesisOrbItem;
			query = query.OrderByDescending(s => s.SortSpecifiedItem(tutorialItemIndex));
		}

		return query;
	}

	// リストアイテムの作成 作成後info代入をOnInitWindow_ListItemでoverride
	protected override DetailItemListItem MakeListItem(GameObject parent, int index)
	{
		// Hooks the predicates and handlers that each row calls. The predicates read the model on
		// every call, so they reflect the current base and materials.
		DetailItemListItem	list_item = base.MakeListItem(parent, index);

		if (list_item == null)
		{
			return null;
		}

		// 保護アイテムトグル化
		list_item.OnItemDecision += (PossessionItemInfo item) =>
		{
			// A decision on a row flips its protection flag.
			item.IsProtection = !item.IsProtection;
		};
		
		// 選択不可フィルタ
		list_item.IsEnableItemSelectFilter += (PossessionItemInfo item) =>
		{
			// Returns true for items already chosen as materials, for the base item itself and,
			// when a base is chosen, for items that fail IsCanSelectMaterial. Without a base the
			// result is whether the item is equipped to another character, unless the second sort
			// is AllCharacter.
			if (item.isMaterialSelect == true)
			{
				return true;
			}

			PossessionItemInfo selection = ItemInventoryModel.Get().SynthesisBaseItem;
			if (selection != null)
			{
				if (selection == item)
				{
					return true;
				}

				if (item.IsCanSelectMaterial() == false)
				{
					return true;
				}
			}
			else
			{
				if (sort2Type != ItemSortType.AllCharacter)
				{
					return item.IsEquippedToOtherCharacter();
				}
			}

			return false;
		};

		// 選択枠表示
		list_item.IsEnableItemSelectFrame += (PossessionItemInfo item) =>
		{
			// The frame shows on the base item and on every chosen material.
			if (ItemInventoryModel.Get().SynthesisBaseItem == item)
			{
				return true;
			}

			return item.isMaterialSelect;
		};

		// 素材選択状態アイコン表示
		list_item.IsEnableItemSelectIcon += (PossessionItemInfo item) =>
		{
			return item.isMaterialSelect;
		};

		// 合成ベース状態アイコン表示
		list_item.IsEnableItemSelectIconBase += (PossessionItemInfo item) =>
		{
			return ItemInventoryModel.Get().SynthesisBaseItem == item;
		};

		// 強化ボーナスアイテムのオブジェクト表示
		list_item.IsEnableBuildupBonusObject += item =>
		{
			// The bonus mark is judged against the current base, which may be null.
			return item.IsBuildupBonus(ItemInventoryModel.Get().SynthesisBaseItem);
		};
		
		// D&D可能
		list_item.IsEnableDragAction += (PossessionItemInfo item) =>
		{
			// Dragging is allowed only for rows that IsCanSelectItem accepts.
			if (item == null)
			{
				return false;
			}

			if (IsCanSelectItem(item) == false) 
			{
				return false;
			}

			return true;
		};
		
		// 素材選択
		list_item.OnItemClick += (PossessionItemInfo item) =>
		{
			// A click on an unselectable row undoes its role: a material is removed from the model
			// and the slot, and the base is cleared. Other unselectable rows do nothing. A
			// selectable row becomes the base if none is set, otherwise it becomes a material if
			// it qualifies.
			if (item == null)
			{
				return;
			}

			// 選択不可
			if(IsCanSelectItem(item) == false)
			{
				// 素材選択なら
				if (item.isMaterialSelect == true)
				{
					ItemInventoryModel.Get().Synthesis_NotifyRemoveMaterialItem(item);
					m_materialSlot.RemoveSlotItem(item);
				}
				// ベースアイテムなら
				else if (ItemInventoryModel.Get().SynthesisBaseItem == item)
				{
					ItemInventoryModel.Get().SynthesisBaseItem = null;
				}
			}
			else
			{
				CursorItem.UpdateCursorPosition();
				
				// ベースアイテムが未選択
				if (ItemInventoryModel.Get().SynthesisBaseItem == null)
				{
					ItemInventoryModel.Get().SynthesisBaseItem = item;
				}
				else if (item.IsCanSelectMaterial() == true)
				{
					m_materialSlot.AddListItem(item);
				}
			}
		};

		return list_item;
	}

	/// <summary>
	/// Returns false for the current base, for items already among the materials, and for items
	/// equipped to another character unless the second sort is AllCharacter.
	/// </summary>
	private bool IsCanSelectItem(PossessionItemInfo item)
	{
		// 既に素材選択中
		if (item.isMaterialSelect == true)
		{
			return false;
		}

		// ベースアイテムに選択中
		if (ItemInventoryModel.Get().SynthesisBaseItem == item)
		{
			return false;
		}

		// 他キャラ装備品
		if (sort2Type != ItemSortType.AllCharacter && item.IsEquippedToOtherCharacter() == true)
		{
			return false;
		}

		return true;
	}

	private void Update_DisitionButton()
	{
		if (m_btnDicision != null)
		{
			// The button is locked whenever IsCanBuildUp fails.
			m_btnDicision.SetButtonLock(!IsCanBuildUp());
		}
	}

	private bool IsCanBuildUp()
	{
		// 素材インベントリから情報取得し、錬金できるかどうか判定する
		
		Synthesis.PriorInfo prior_info = ItemInventoryModel.Get().SynthesisPriorInfo;
		// Building up needs a base and at least one material. Lacking gold blocks it except during
		// the buildup tutorial; for example, 300 gold against cost 500 still returns true there.
		if (prior_info.base_item == null)
		{
			return false;
		}
		if (prior_info.material_item_list.Count == 0)
		{
			return false;
		}

		if (UserInfoModel.Get().Gold < prior_info.cost)
		{
			if (TutorialProgressionModel.IsDuringBuildup == false)
			{
				return false;
			}
		}

		return true;
	}

	private void BtnBatchSelectionMenu()
	{
		OpenBatchSelectionMenu();
	}

	private void OpenBatchSelectionMenu()
	{
		// The batch menu opens only when a base is chosen, since several batch rules compare items
		// against it.
		if (ItemInventoryModel.Get().SynthesisBaseItem == null)
		{
			return;
		}

		// Handlers are attached in the creation callback, and the window is opened in the second
		// callback. The window is parented to this object's parent.
		WindowGenerator.WindowResourceAction<UICommonSelectList>(
			(component) =>
			{
				commonSelectList = component;

				commonSelectList.ActionOnOpened += OnCommonListOpened;
				commonSelectList.OnSelectListItem += OnCommonListSelectItem;
				commonSelectList.OnUpdateListItem += OnCommonListUpdateItem;
				commonSelectList.ItemResourceID = ResourceID.CommonSelectListButton;
				commonSelectList.SetPositionZ(commonListPositionZ);
			},
			(component) => { WindowBase.OpenWnd(component); },
			commonSelectList,
			ResourceID.CommonSelectList,
			this.gameObject.transform.parent.gameObject
			);
	}

	private void OnCommonListOpened(WindowBase window)
	{
		UICommonSelectList	list = window as UICommonSelectList;
		if (list == null)
		{
			return;
		}

		// IndexにBatchSelectionTypeを設定する
		batchSelectionList = new List<BatchSelectionType>();
		// Enum.GetValues yields values in ascending numeric order, which here matches declaration
		// order, so row i maps to value i.
		foreach (BatchSelectionType selectionType in Enum.GetValues(typeof(BatchSelectionType)))
		{
			batchSelectionList.Add(selectionType);
		}

		list.UpdateList(batchSelectionList.Count); 
	}

	private void OnCommonListSelectItem(UIListItemBase item)
	{
		UICommonSelectListButton button = item as UICommonSelectListButton;
		if (button == null)
		{
			return;
		}

		PossessionItemInfo base_item = ItemInventoryModel.Get().SynthesisBaseItem;
		if (base_item == null)
		{
			return;
		}

		// The row's Index holds the enum number set in OnCommonListUpdateItem.
		BatchSelectionType type = (BatchSelectionType)button.Index;
		switch (type)
		{
		// Deselecting everything also resets the cost display to zero.
		case BatchSelectionType.DeselectAll:
			this.m_materialSlot.RemoveMaterialItemAll();
			RequestUpdate();
			UpdatePriorInfo(true);
			Update_DisitionButton();
			break;
		case BatchSelectionType.NormalFollowing:
			// Each batch rule below is a filter passed to OnBatchSelectionExecute. The Unused
			// variants also require CharacterId, EnhanceCount and EnhanceExp to be zero. The
			// rarity rules reject items whose rarity number exceeds the limit: 0 for Normal and 10
			// for Rare.
			OnBatchSelectionExecute(delegate(PossessionItemInfo i)
			{
				if (0 < (int)i.ItemData.rarity)
				{
					return false;
				}
				return true;
			});
			break;
		case BatchSelectionType.UnusedNormalFollowing:
			OnBatchSelectionExecute(delegate(PossessionItemInfo i)
			{
				if (i.Info.CharacterId != 0)
				{
					return false;
				}
				if (i.Info.EnhanceCount != 0)
				{
					return false;
				}
				if (i.Info.EnhanceExp != 0)
				{
					return false;
				}
				if (0 < (int)i.ItemData.rarity)
				{
					return false;
				}
				return true;
			});
			break;
		case BatchSelectionType.RareFollowing:
			OnBatchSelectionExecute(delegate(PossessionItemInfo i)
			{
				if (10 < (int)i.ItemData.rarity)
				{
					return false;
				}
				return true;
			});
			break;
		case BatchSelectionType.UnusedRareFollowing:
			OnBatchSelectionExecute(delegate(PossessionItemInfo i)
			{
				if (i.Info.CharacterId != 0)
				{
					return false;
				}
				if (i.Info.EnhanceCount != 0)
				{
					return false;
				}
				if (i.Info.EnhanceExp != 0)
				{
					return false;
				}
				if (10 < (int)i.ItemData.rarity)
				{
					return false;
				}
				return true;
			});
			break;
		case BatchSelectionType.UnusedSamePrefix:
			OnBatchSelectionExecute(delegate(PossessionItemInfo i)
			{
				if (i.Info.CharacterId != 0)
				{
					return false;
				}
				if (i.Info.EnhanceCount != 0)
				{
					return false;
				}
				if (i.Info.EnhanceExp != 0)
				{
					return false;
				}
				// The same-prefix rules keep items whose SortSamePrefixPoint against the base is
				// nonzero.
				if (i.SortSamePrefixPoint(base_item) == 0)
				{
					return false;
				}
				return true;
			});
			break;
		case BatchSelectionType.SamePrefix:
			OnBatchSelectionExecute(delegate(PossessionItemInfo i)
			{
				if (i.SortSamePrefixPoint(base_item) == 0)
				{
					return false;
				}
				return true;
			});
			break;
		case BatchSelectionType.UnusedRareAndNormalPrefixFollowing:
			OnBatchSelectionExecute(delegate(PossessionItemInfo i)
			{
				if (i.Info.CharacterId != 0)
				{
					return false;
				}
				if (i.Info.EnhanceCount != 0)
				{
					return false;
				}
				if (i.Info.EnhanceExp != 0)
				{
					return false;
				}
				if (10 < (int)i.ItemData.rarity)
				{
					return false;
				}
				// Besides a base rarity of at most 10, every present prefix must have a prefix
				// rarity below 10. A missing prefix is skipped.
				if (i.Prefix1Data != null && 10 <= (int)PrefixTableHelper.GetParam(i.Prefix1Data).rarity)
				{
					return false;
				}
				if (i.Prefix2Data != null && 10 <= (int)PrefixTableHelper.GetParam(i.Prefix2Data).rarity)
				{
					return false;
				}
				if (i.Prefix3Data != null && 10 <= (int)PrefixTableHelper.GetParam(i.Prefix3Data).rarity)
				{
					return false;
				}
				return true;
			});
			break;
		default:
			break;
		}

		// Every choice, including an unknown index, ends by clearing the row table and closing the
		// menu.
		this.batchSelectionList = null;
		WindowBase.CloseWnd(commonSelectList);
	}

	private void OnBatchSelectionExecute(Func<PossessionItemInfo, bool> selectionFunc)
	{
		bool result = false;
		// Walks items in the current sort order, so the earliest rows are picked first. It stops
		// once the slot reports it cannot take more.
		IEnumerable<PossessionItemInfo> query = GetSortQuery();
		foreach (PossessionItemInfo item in query)
		{
			// もう選べなくなったなら中断
			if (m_materialSlot.IsPossibleAddMaterial() == false)
			{
				break;
			}

			// 選択不可能なら飛ばす
			if (IsCanSelectItem(item) == false)
			{
				continue;
			}

			// 素材にできないなら飛ばす
			if (item.IsCanSelectMaterial() == false)
			{
				continue;
			}

			// 引数で定められた選択条件を満たさない場合飛ばす
			if (selectionFunc(item) == false)
			{
				continue;
			}

			// 素材として選ぶ
			m_materialSlot.AddListItem(item);
			result = true;
		}

		// The display is refreshed only if at least one item was added.
		if (result == true)
		{
			RequestUpdate();
			UpdatePriorInfo(false);
			Update_DisitionButton();
		}
	}

	private void OnCommonListUpdateItem(UIListItemBase item, int index)
	{
		// Rows beyond the number of batch types are closed rather than drawn.
		if (batchSelectionList.Count <= index)
		{
			WindowBase.CloseWnd(item);
			return;
		}

		// 一括選択タイプの描画

		UICommonSelectListButton button = item as UICommonSelectListButton;
		if (button != null)
		{
			// The label id is 10000 plus the type's number, looked up with first key 50; for
			// example, RareFollowing (7) reads 10007.
			button.ButtonText = StringTableHelper.GetStringData(50, 10000 + (UInt32)batchSelectionList[index]);
			button.Index = (int)batchSelectionList[index];
		}

		WindowBase.OpenWnd(item);
	}

	private void Btn_DisitionMaterial(GameObject gameObject)
	{
		// Rechecks the same rule that locks the button before requesting synthesis.
		if (!IsCanBuildUp())
		{
			return;
		}

		ItemInventoryModel.Get().RequestItemSynthesis(true);
	}
	
	private void Btn_SwitchVisibleEquip(GameObject gameObject)
	{
	}
	
	private void OnBtnSort1(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIItemSortMenu>(
			window =>
			{
				window.OpenSort1_Synthesis(
					obj =>
					{
						// Stores the chosen key and rebuilds the list. OnDestroy later saves the
						// key.
						sort1Type = obj;
						RequestUpdate();
					});

			},
			Window.WindowIndex.ItemSortMenu);
	}

	private void OnBtnSort2(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIItemSortMenu>(
			window =>
			{
				window.OpenSort2_SynthesisBuildup(
					obj =>
					{
						sort2Type = obj;
						RequestUpdate();
					});
			},
			Window.WindowIndex.ItemSortMenu);
	}
	
	//ベースアイテムが選択されているかどうかで移動アニメを切り替える
	private void RequestSlotMove(bool req_move)
	{
		// Plays only when the state changes: forward when req_move is true, reverse when it is
		// false. The flag starts false, so opening with no base plays forward once.
		if (this.m_isSlotBeenMoved != req_move)
		{
			ActiveAnimation.Play(
				this.m_moveSlotAnimation, this.m_moveSlotAnimClipName, 
				(req_move) ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse,
				AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);

			this.m_isSlotBeenMoved = req_move;
		}
	}
	
}
