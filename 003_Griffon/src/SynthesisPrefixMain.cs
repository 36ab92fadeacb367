/*
 * Drives the prefix-synthesis item list, which picks a base item first and then a material. Rows
 * are filtered and sorted differently depending on whether a base item is set. Each row gets
 * callbacks that grey out, highlight or select items by writing SynthesisPrefixBaseItem or
 * SynthesisPrefixMaterialItem in the inventory model, where SynthesisPrefix then checks them. Two
 * sort types are read from game config in Awake and written back in OnDestroy. A slot animation
 * follows whether a base item exists. A second animation slides the list in and out and toggles
 * the back-home button.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

public class SynthesisPrefixMain : DetailItemList
{
	public SynthesisPrefixBaseItem	m_baseItem;
	public SynthesisPrefixMaterialItem	m_materialItem;

	public Animation m_moveSlotAnimation;
	public string    m_moveSlotAnimClipName;

	public Animation m_moveItemListAnimation;
	public string    m_moveItemListAnimClipName;

	public GameObject	m_backToHomeBtn;

	/// <summary>
	/// Direction last played by the slot animation; it starts false, so the first update with no
	/// base item plays it forward.
	/// </summary>
	bool m_isSlotBeenMoved;

	protected override void Awake()
	{
		base.Awake();
		Config.GameConfig config = Config.GetGameConfig();
		// Stored as ints in config and cast back; OnDestroy writes the current values and sets
		// WriteRequest so they are saved.
		sort1Type = (Griffon.ItemSortType)config.synthesisPrefixSortType1;
		sort2Type = (Griffon.ItemSortType)config.synthesisPrefixSortType2;
	}
	protected override void OnDestroy()
	{
		base.OnDestroy();
		Config.GameConfig config = Config.GetGameConfig();
		config.synthesisPrefixSortType1 = (int)sort1Type;
		config.synthesisPrefixSortType2 = (int)sort2Type;
		config.WriteRequest = true;
	}
	
	#region UI処理
	
	public override void Open()
	{
		Griffon.Models.ShopModel.Get().TalkType = Griffon.Models.ClerkTalkType.SynthesisPrefix;
		base.Open();

		if (m_baseItem != null) {
			m_baseItem.OnOpen();
		}
		if (m_materialItem != null) {
			m_materialItem.OnOpen();
		}

		// Brings the slot position in line with the current base item, then slides the list in.
		UpdatePrefixBaseItem();
		RequestItemListMove(true);
	}
	
	protected override void Opened()
	{
		base.Opened();
		new EventTrigger().Event_Synthesis_Enter_Prefix();
	}

	public override void Close()
	{
		base.Close();

		// Slides the list out; its finish callback deactivates the list object.
		RequestItemListMove(false);

		new EventTrigger().Event_Synthesis_Exit_Prefix();
	}

	protected override void Closed()
	{
		base.Closed();
		if (m_materialItem != null) {
			m_materialItem.OnClosed();
		}
	}

	#endregion
	
	
	void OnEnable() {
		Griffon.Models.ItemInventoryModel model = Griffon.Models.ItemInventoryModel.Get();
		model.notify_item_update                     += notify_item_update;
		model.notify_item_display_update             += notify_item_display_update;
		model.notify_prefix_material_item_update     += notify_prefix_material_item_update;
		model.notify_prefix_base_item_update         += notify_prefix_base_item_update;
		model.notify_synthesis_prefix_finish		 += notify_synthesis_prefix_finish;
		model.NotifyRemovePrefix					 += NotifyRemovePrefix;
	}
	
	protected override	 void OnDisable(){
		Griffon.Models.ItemInventoryModel model = Griffon.Models.ItemInventoryModel.Get();
		model.notify_item_update                     -= notify_item_update;
		model.notify_item_display_update             -= notify_item_display_update;
		model.notify_prefix_material_item_update     -= notify_prefix_material_item_update;
		model.notify_prefix_base_item_update         -= notify_prefix_base_item_update;
		model.notify_synthesis_prefix_finish         -= notify_synthesis_prefix_finish;
		model.NotifyRemovePrefix					 -= NotifyRemovePrefix;
		base.OnDisable();
	}
	
	void notify_item_update(string result)
	{
		UpdateItemListStatus();
	}
	
	void notify_item_display_update(string result)
	{
		UpdateItemListStatus();
	}

	void notify_prefix_material_item_update(PossessionItemInfo item)
	{
		UpdateItemListStatus();
	}

	void notify_prefix_base_item_update(PossessionItemInfo item)
	{
		// The filter in GetSortQuery depends on the base item, so the whole list is rebuilt and
		// the page reset to 0.
		UpdatePrefixBaseItem();
		RequestUpdate();
		page = 0;
	}

	void notify_synthesis_prefix_finish(Synthesis.PrefixResultInfo result)
	{
		RequestUpdate();
	}

	void NotifyRemovePrefix(PossessionItemInfo item)
	{
		// A removed prefix only changes that item, so only its row is refreshed.
		UpdateItemOne( item );
	}

	#region イベント処理
	
	void OnDrop(GameObject go)
	{
		// Dropping on the list discards the drag item; because the slot's OnDrag already cleared
		// the base item, the list is left with no base selected.
		if (Griffon.Models.ItemInventoryModel.DragDropItem != null) {
			Griffon.Models.ItemInventoryModel.DragDropItem = null;
		}
	}
	
	#endregion

	protected override IEnumerable<PossessionItemInfo> GetSortQuery()
	{
		PossessionItemInfo base_item = Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem;
		List<PossessionItemInfo> item_list = GetItemList();
		IEnumerable<PossessionItemInfo> query = item_list.Select(s => s);
		
		// プレフィックスベース（強化ベース）がある場合はプレフィックス付与不可アイテムは除く
		bool is_tutrial_materil = EventScriptTutorial.IsTutorialSynthesisPrefix();
		if (base_item == null) {
			// 装備してないもの
			query = query.Where(s => s.ItemData.equip_category != Solleren.Griffon.Network.EQUIPPED_CATEGORY.TRAP);
		} else {
			if (is_tutrial_materil) {
				// In the tutorial, the whole candidate list is replaced by the single tutorial
				// material item, which must still pass the filter below.
				item_list = new List<PossessionItemInfo>();
				item_list.Add(EventScriptTutorial.GetTutorialPrefixMaterialItemInfo());
				query = item_list.AsEnumerable();
			}
			
			// 付与可能なアイテム
			query = query.Where(s => (s.IsCanGrantOfInPrefix(base_item) && s.IsCanSelectMaterial() && (s.IsProtection == false)));
		}
		
		// The first sort also receives whether no base item is set; the second sort is then
		// applied to its output.
		query = UIItemSortMenu.GetSortQuery(sort1Type, query, base_item == null);
		query = UIItemSortMenu.GetSortQuery(sort2Type, query);

		// 所持キャラが選択されている場合は、他のキャラに装備させている
		// アイテムを表示しないようにする
		Griffon.Models.UserInfoModel userInfoModel = Griffon.Models.UserInfoModel.Get();

		Solleren.Griffon.Network.CharacterInfo select_chara = userInfoModel.GetSelectedCharacter();

		if( select_chara != null )
		{
			// Items that give 1 for SortEquippedToOtherCharacterPoint are dropped; in base mode,
			// LINQ's stable OrderByDescending puts self-equipped items first and keeps the menu
			// order among equal points.
			query = query.Where(s => (s.SortEquippedToOtherCharacterPoint(select_chara) != 1));

			if (base_item == null) {
				query = query.OrderByDescending(s => s.SortEquippedToSelfCharacterPoint(select_chara));
			}
		}
		if (is_tutrial_materil) {
			List<int> tutorial_items = EventScriptTutorial.GetTutorialItems ();
			// Tutorial items are moved to the front in either mode, with the earlier order kept
			// among equal keys.
			query = query.OrderByDescending(s => s.SortSpecifiedItem(tutorial_items));
		} 
		return query;
	}
	
	#region UI更新処理
	
	protected override DetailItemListItem MakeListItem(GameObject parent, int index)
	{
		// Each row gets its own delegates; a null row from the base class is passed through
		// unchanged.
		DetailItemListItem item = base.MakeListItem(parent, index);
		if (item == null) {
			return null;
		}
	
		item.OnItemDecision		 += delegate(PossessionItemInfo _item) 
		{
			// Toggling protection affects material mode, where GetSortQuery leaves protected items
			// out.
			_item.IsProtection = !_item.IsProtection;
		};
	
		// True greys the row. Items with no prefix slots are always greyed. With a base item, the
		// base itself, items that cannot grant to it and items not selectable as material are
		// greyed. Without one, items equipped to another character are greyed.
		item.IsEnableItemSelectFilter += delegate(PossessionItemInfo _item)
		{
			// プレフィックス無しなら強制的に無効にする
			if (_item.GetAllPrefixSlotCount() == 0) {
				return true;
			}

			Griffon.Models.ItemInventoryModel ItemModel = Griffon.Models.ItemInventoryModel.Get();
			PossessionItemInfo base_item = ItemModel.SynthesisPrefixBaseItem;
		
			if (base_item != null) {
				// 選択中のベースアイテムは無効
				if (base_item == _item) {
					return true;
				}
				// プレフィックスの引き継ぎが不可能なアイテムは無効
				if (!_item.IsCanGrantOfInPrefix(base_item)) {
					return true;
				}
				// プレフィックス抽出済は不可能
				return !_item.IsCanSelectMaterial();
			} else {
				// 所有キャラの装備アイテムだった
				if( _item.IsEquippedToOtherCharacter() == true )
				{
					return true;
				}

				return false;
			}
		};
	
		// Frame and icon base both highlight only the current base item.
		item.IsEnableItemSelectFrame += delegate(PossessionItemInfo _item)
		{
			Griffon.Models.ItemInventoryModel ItemModel = Griffon.Models.ItemInventoryModel.Get();
			PossessionItemInfo base_item = ItemModel.SynthesisPrefixBaseItem;
		
			// 選択されているか
			return (base_item == _item);
		};

		item.IsEnableItemSelectIconBase += delegate(PossessionItemInfo _item)
		{
			Griffon.Models.ItemInventoryModel ItemModel = Griffon.Models.ItemInventoryModel.Get();
			PossessionItemInfo base_item = ItemModel.SynthesisPrefixBaseItem;
		
			// 選択されているか
			return (base_item == _item);
		};

		item.IsEnableDragAction		 += delegate(PossessionItemInfo _item) 
		{
			if (_item == null) {
				return false;
			}
			// 選択不可の場合はドラッグも不可
			if (IsCanSelectItem(_item) == false) {
				return false;
			}
			return true;
		};
		
		item.OnItemClick			 += delegate(PossessionItemInfo _item) 
		{
			if (_item == null) {
				return;
			}

			// 選択不可
			if (IsCanSelectItem(_item) == false) {
				// Clicking an unselectable item that is the current base or material deselects it,
				// unless a transition is pending.
				if (SynthesisPrefix.SlotLock) {
					return;
				}

				// ベースアイテムは除去
				if (Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem == _item) {
					Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem = null;
				// 素材は除去
				} else if (Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixMaterialItem == _item) {
					Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixMaterialItem = null;
				}

				return;
			}
			// Updated before selecting, so the slot's icon tween starts from this row's position.
			CursorItem.UpdateCursorPosition();

			// ベースアイテムを選択する
			if (Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem == null) {
				Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem = _item;
			// プレフィックス素材として選択する
			} else if (Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixMaterialItem == null) {
				if (_item.IsCanSelectMaterial()) {
					Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixMaterialItem = _item;
				}
			}
		};

		item.OnSlotSettingEnable	+= delegate(PossessionItemInfo _item, UIDetailItemListPrefixSlot[] slotList) 
		{
			Griffon.Models.ItemInventoryModel ItemModel = Griffon.Models.ItemInventoryModel.Get();
			PossessionItemInfo base_item = ItemModel.SynthesisPrefixBaseItem;
			int slotCount = slotList.Length;
			
			if (base_item != null) {
				for (int i = 0; i < slotCount; ++i) {
					// Slots marked IsNotPrefix are never greyed; other slots are greyed when this
					// item cannot grant that slot to the base item.
					slotList[i].DisplayDisableSlotFilter(!slotList[i].IsNotPrefix && !_item.IsCanGrantOfInPrefixSlot(base_item, slotList[i].Slot));
				}
			} else {
				for (int i = 0; i < slotCount; ++i) {
					slotList[i].DisplayDisableSlotFilter(false);
				}
			}
		};

		return item;
	}

	/// <summary>
	/// Used by drag and click. It refuses while locked, for items already chosen as material or
	/// base, for items with no prefix slots, for items that cannot grant to the base, and for items
	/// equipped to another character.
	/// </summary>
	bool IsCanSelectItem(PossessionItemInfo item)
	{
		// スロット遷移中はアイテム選択を受け付けない
		if (SynthesisPrefix.SlotLock) {
			return false;
		}

		// 素材として選択されている場合
		if (item.isMaterialSelect) {
			return false;
		}
		
		// 素材として選択されている場合
		if (item == Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixMaterialItem) {
			return false;
		}
		
		// ベースアイテム選択中の場合
		PossessionItemInfo base_item = Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem;
		if (item == base_item) {
			return false;
		}

		// プレフィックス無しアイテムは無効
		if (item.GetAllPrefixSlotCount() == 0) {
			return false;
		}
		
		// プレフィックスの引き継ぎが不可能なアイテムは無効
		if (base_item != null && !item.IsCanGrantOfInPrefix(base_item)) {
			return false;
		}
		
		// 他キャラに装備しているアイテムは無効
		if( item.IsEquippedToOtherCharacter() == true )
		{
			return false;
		}
		
		return true;
	}

	// プレフィックスアイテム情報
	void UpdatePrefixBaseItem()
	{
		PossessionItemInfo select_item = Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixBaseItem;
		RequestSlotMove( select_item == null );
	}

	void RequestSlotMove(bool req_move)
	{
		// ベースアイテム選択状況が変わった場合は移動アニメ
		if (m_isSlotBeenMoved != req_move) {
			ActiveAnimation.Play(m_moveSlotAnimation, m_moveSlotAnimClipName, req_move ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse);
			m_isSlotBeenMoved = req_move;
		}
	}
	
	public void RequestItemListMove(bool req_move)
	{
		// Read before the forward case activates the object, so the list is rebuilt only when it
		// was hidden.
		bool is_activeobj = m_moveItemListAnimation.gameObject.IsActiveInHierarchy();
		if (req_move) {
			m_moveItemListAnimation.gameObject.SetActive(true);
		}
		ActiveAnimation active_anim = ActiveAnimation.Play(m_moveItemListAnimation, m_moveItemListAnimClipName, req_move ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse);
		
		// If Play returns no animation, the back-home button and callbacks are left unchanged.
		if (active_anim == null) {
			return;
		}
		
		if (req_move) {
			if (is_activeobj == false) {
				m_moveItemListAnimation.gameObject.SetActive(true);
				RequestUpdate();
			}
			m_backToHomeBtn.SetActive(true);
			// Overwrites any deactivate callback left on this ActiveAnimation by an earlier
			// reverse play.
			active_anim.onFinished = delegate(ActiveAnimation _anim) {};
		} else {
			// UI を閉じておく
			m_backToHomeBtn.SetActive(false);
			active_anim.onFinished = delegate(ActiveAnimation _anim) {
				m_moveItemListAnimation.gameObject.SetActive(false);
			};
		}
	}
	
	#endregion
	
	void OnBtnSort1(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIItemSortMenu>( 
				delegate( UIItemSortMenu window ) {
					window.OpenSort1_Synthesis( delegate(Griffon.ItemSortType obj) {
												// The chosen type rebuilds the list at once and is
												// saved to config in OnDestroy.
												sort1Type = obj;
												RequestUpdate();
					});
				}, Window.WindowIndex.ItemSortMenu );
	}
	
	void OnBtnSort2(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIItemSortMenu>( 
				delegate( UIItemSortMenu window ) {
					window.OpenSort2_SynthesisPrefix( delegate(Griffon.ItemSortType obj) {
													 sort2Type = obj;
													 RequestUpdate();
					});
				}, Window.WindowIndex.ItemSortMenu );
	}
}
