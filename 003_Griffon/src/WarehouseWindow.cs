/*
 * Warehouse screen built on DetailItemList. It lists owned items sorted by two keys kept in the
 * game config, shows the tapped item in a detail panel with its sale price, and shows gold and
 * item count. In sale mode, taps toggle isSaleSelected on eligible items and keep a running total,
 * and the batch menu flags whole groups of items. The OK and confirmation buttons send the flagged
 * IDs to SellInventory. Model events are bound in OnEnable and unbound in OnDisable, and Open
 * clears isInit so that Init runs on the next Update.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Griffon;
using Griffon.Models;
using GriffonData;
using Solleren.Griffon.Network;

public class WarehouseWindow : DetailItemList
{
	/// <summary>
	/// Declaration order matters: each value's integer is its row index in the batch menu and also
	/// offsets that row's label string ID.
	/// </summary>
	private enum BatchSelectionType
	{
		DeselectAll,
		UnusedNormalFollowing,
		NormalFollowing,
		UnusedRareFollowing,
		RareFollowing,
	}

	public GameObject itemTotal;

	public GameButton saleModeButton;
	public GameButton saleModeOKButton;
	public GameButton saleModeCancelButton;
	[SerializeField] private GameObject saleNavigationBalloon;

	public UILabel totalSalePriceLable;

	public ItemBasic itemDetail;
	public UILabel itemDetailSalePriceLabel;

	//売却する装備の合計金額
	public GameObject totalInfo;
	public WindowBase totalInfoWindowBase;
	public UILabel money;

	[SerializeField] private BoxCollider lockCheckBox;
	[SerializeField] private UISprite lockBackGroundSprite;

	//売却モードの確認用
	public WindowBase saleCheckWindow;
	public UILabel saleCheckWindowSalePriceLabel;
	public UILabel saleCheckText;
	GriffonData.StringData strSaleCheckText = new GriffonData.StringData(56, 0);

	//売却モードかそうでないかの退避
	bool isInit = false;
	//一括選択メニュー
	[SerializeField]
	private float commonListPositionZ = -100f;	//UI重なり無しで
	private UICommonSelectList commonSelectList;
	/// <summary>
	/// Filled from BatchSelectionType when the batch menu opens, and set to null after a choice is
	/// made.
	/// </summary>
	List<BatchSelectionType> batchSelectionList;

	public int totalSalePrice { get; set; }

	/// <summary>
	/// Gates every sale-only predicate attached in MakeListItem, as well as the lock checkbox.
	/// </summary>
	bool isSaleMode;

	protected override void Awake()
	{
		base.Awake();
		var cfg = Config.GetGameConfig();
		// Sort keys are read from the config here and written back in OnDestroy, where
		// WriteRequest marks the config for writing.
		sort1Type = (ItemSortType)cfg.warehouseSortType1;
		sort2Type = (ItemSortType)cfg.warehouseSortType2;
	}

	protected override void OnDestroy()
	{
		var cfg = Config.GetGameConfig();
		cfg.warehouseSortType1 = (int)sort1Type;
		cfg.warehouseSortType2 = (int)sort2Type;
		cfg.WriteRequest = true;

		//一括選択リストのイベント削除
		if (commonSelectList != null)
		{
			// The batch list is created under this window's parent, not under this window, so its
			// handlers are removed here by hand.
			commonSelectList.ActionOnOpened -= OnCommonListOpened;
			commonSelectList.OnSelectListItem -= OnCommonListSelectItem;
			commonSelectList.OnUpdateListItem -= OnCommonListUpdateItem;
		}

		base.OnDestroy();
	}

	/// <summary>
	/// 装備アイテムの取得を開始
	/// </summary>
	/// <returns></returns>
	IEnumerator GetEquipItemList()
	{
		SetPossessionItemNumText();
		yield break;
	}

	/// <summary>
	/// 毎FRAMEのアップデート
	/// </summary>
	protected override void Update()
	{
		// Open clears isInit, so Init runs once on the first frame after each open.
		if (!isInit) Init();

		base.Update();
	}

	// 有効になっている時に実行する
	void OnEnable()
	{
		var userInfoModel = UserInfoModel.Get();
		// Each += here has a matching -= in OnDisable, so handlers do not pile up across enable
		// cycles.
		userInfoModel.OnChange += UpdateMoney;

		ItemInventoryModel.Get().notify_slot_select_item_update += notify_slot_select_item_update;

		ItemInventoryModel.Get().NotifyRemovePrefix += NotifyRemovePrefix;
	}

	protected override void OnDisable()
	{
		var userInfoModel = UserInfoModel.Get();
		userInfoModel.OnChange -= UpdateMoney;

		ItemInventoryModel.Get().notify_slot_select_item_update -= notify_slot_select_item_update;

		ItemInventoryModel.Get().NotifyRemovePrefix -= NotifyRemovePrefix;

		base.OnDisable();
	}

	/// <summary>
	/// 倉庫画面を開く
	/// </summary>
	public override void Open()
	{
		// Open always leaves sale mode and clears the detail item, so the lock checkbox below is
		// always enabled on open.
		this.isSaleMode = false;
		ItemInventoryModel.SelectedItem = null;

		UpdateMoney();
		isInit = false;
		base.Open();

		lockCheckBox.enabled = !isSaleMode;
		lockBackGroundSprite.enabled = !isSaleMode;
		UpdateSaleModeButton();
		saleCheckWindow.gameObject.SetActive(false);
	}

	protected override void Opened()
	{
		base.Opened();

		new EventTrigger().Event_Warehouse_Enter();
	}

	/// <summary>
	/// 倉庫画面を畳む
	/// </summary>
	public override void Close()
	{
		WindowBase.CloseWnd(saleCheckWindow);
		base.Close();
		// イベント：倉庫画面から戻ったら
		new EventTrigger().Event_Warehouse_Exit();
	}

	protected override void Closed()
	{
		base.Closed();
	}

	void notify_slot_select_item_update(PossessionItemInfo item)
	{
		// A null item means nothing is selected, so the detail panel is hidden and the price label
		// shows 0.
		if (item != null)
		{
			itemDetail.gameObject.SetActive(true);
			itemDetail.SetItem(item);
			this.itemDetailSalePriceLabel.text = item.ItemData.sale_price.ToString();
			// Refreshes this item's row so the predicates from MakeListItem are evaluated again.
			this.UpdateItemOne(item);
		}
		else
		{
			itemDetail.gameObject.SetActive(false);
			this.itemDetailSalePriceLabel.text = "0";
		}
	}

	void NotifyRemovePrefix(PossessionItemInfo item)
	{
		this.UpdateItemOne(item);
	}

	void Init()
	{
		SetPossessionItemNumText();

		saleCheckText.text = StringTableHelper.GetStringData(strSaleCheckText);

		this.totalInfo.SetActive(false);

		ItemInventoryModel.SelectedItem = null;

		//売却モード開始ボタン
		saleModeButton.SetButtonLock(false);

		ItemInventoryModel.isNeedUpdateItemDetail = false;

		//売却モードの状態初期化
		ClearSaleSelectedItem();
		// The total is zeroed before UpdateSaleModeButton reads it, which leaves the OK button
		// locked and the balloon hidden while sale mode is off.
		UpdateTotalPrice(0);
		UpdateSaleModeButton();

		isInit = true;
	}

	protected override IEnumerable<PossessionItemInfo> GetSortQuery()
	{
		var list = GetItemList();
		var query = list.Select((s) => s);
		// sort1Type is applied first and sort2Type is applied to its result; how the two combine
		// is decided by UIItemSortMenu.GetSortQuery.
		query = UIItemSortMenu.GetSortQuery(sort1Type, query);
		query = UIItemSortMenu.GetSortQuery(sort2Type, query);
		return query;
	}

	protected override DetailItemListItem MakeListItem(GameObject parent, int index)
	{
		DetailItemListItem result = base.MakeListItem(parent, index);
		if (result == null) return null;

		result.OnItemDecision += (item) =>
			{
				// Deciding on an item toggles its protection, and OnItemClick does not flag
				// protected items for sale.
				item.IsProtection = !item.IsProtection;
			};
		//オーバーレイフィルターを反映させるか
		result.IsEnableItemSelectFilter += (item) =>
			{
				//詳細表示アイテム
				if (ItemInventoryModel.SelectedItem == item)
					return false;

				// Outside sale mode nothing is dimmed, and the detail-item check above takes
				// priority even in sale mode.
				if (!isSaleMode)
					return false;

				//売却できないアイテムはフィルターを反映させる
				if (!item.ItemData.sellable)
					return true;

				return item.isSaleSelected;
			};

		result.IsEnableItemSelectFrame += (item) =>
			{
				if (!isSaleMode)
					return false;

				return item.isSaleSelected;
			};

		result.IsEnableItemSelectFilterWhite += (item) =>
			{
				// Only the detail item gets the white filter, in any mode.
				return ItemInventoryModel.SelectedItem == item;
			};

		//アイテム売却アイコンを表示させるか
		result.IsEnableItemSelectIcon += (item) =>
			{
				if (!isSaleMode)
					return false;

				return item.isSaleSelected;
			};

		// Rows can be dragged only in sale mode, and only when they hold an item.
		result.IsEnableDragAction += (item) =>
			{
				if (item == null)
					return false;

				//売却モード以外ならドラッグ不可にする
				if (!isSaleMode)
					return false;

				return true;
			};

		//タッチしたアイテムの内容
		result.OnItemClick += (item) =>
			{
				//売却モードならば、選択切替
				if (this.isSaleMode && !item.IsEquipped() && item.ItemData.sellable && !item.IsProtection)
				{
					// Reached only for unequipped, sellable, unprotected items in sale mode. The
					// total follows each toggle: 300 becomes 420 when a 120 item is selected and
					// returns to 300 when it is deselected.
					item.isSaleSelected = !item.isSaleSelected;
					//加減算
					if (item.isSaleSelected)	//Select Add
						totalSalePrice += item.ItemData.sale_price;
					else	//NotSelect Subtraction
						totalSalePrice -= item.ItemData.sale_price;

					this.totalSalePriceLable.text = this.totalSalePrice.ToString();
					//OKボタン表示判定
					this.UpdateSaleModeButton();
				}

				// Every tap, in or out of sale mode, makes the tapped item the detail item.
				var oldItem = ItemInventoryModel.SelectedItem;
				ItemInventoryModel.SelectedItem = item;	//ここで詳細に反映される

				// The previous detail item's row is refreshed so its white filter is evaluated
				// again.
				if (oldItem != null)
					this.UpdateItemOne(oldItem);
			};

		return result;
	}

	void SetPossessionItemNumText()
	{
		// Shows the owned count over the inventory size, for example 42 / 100.
		itemTotal.GetComponent<UILabel>().text = GetItemList().Count + " / " + UserInfoModel.Get().InventorySize;
	}

	void ClearSaleSelectedItem()
	{
		var allItems = GetItemList();
		foreach (var item in allItems)
		{
			item.isSaleSelected = false;
		}
	}

	//売却モードボタン
	void PushSaleModeButton(GameObject obj)
	{
		if (!isSaleMode)
		{
			ChangeSaleMode(true);

			//現在ページの売却可能でないアイテムをグレー表示
			UpdateItemListStatus();
		}
	}

	//売却機能: 確認画面でのOKボタン
	void PushOkInSaleCheckWindow(GameObject obj)
	{
		// Only the flagged IDs are sent, and all local changes wait for the callback.
		ItemInventoryModel.Get().SellInventory(GetSaleItemIdsInSaleMode(),
			() =>
			{
				// Must run before ChangeSaleMode(false), which clears isSaleSelected; in the
				// reverse order no IDs would be found and nothing would be removed locally.
				this.SaleSelectedItems();

				this.SetPossessionItemNumText();

				WindowBase.CloseWnd(this.saleCheckWindow);

				this.ChangeSaleMode(false);

				RequestUpdate();
			});
	}

	//売却機能: 確認画面でのキャンセルボタン
	void PushCancelInSaleCheckWindow(GameObject obj)
	{
		// Only the confirmation window closes, and sale mode and the flagged items stay as they
		// were.
		WindowBase.CloseWnd(saleCheckWindow);
		saleModeButton.SetButtonLock(false);
	}

	//売却モードでのOKボタン
	void PushOkInSaleMode(GameObject obj)
	{
		// The confirmation shows the total as it stands when OK is pressed.
		saleCheckWindowSalePriceLabel.text = this.totalSalePrice.ToString();
		WindowBase.OpenWnd(this.saleCheckWindow);
	}

	//売却モードでのキャンセルボタン
	void PushCancelInSaleMode(GameObject obj)
	{
		ChangeSaleMode(false);
		UpdateItemListStatus();
	}

	//売却モードの管理
	void ChangeSaleMode(bool enable)
	{
		// Leaving sale mode unflags every item, and in both directions the total resets to 0. For
		// as long as sale mode lasts, the sale button is locked and the lock checkbox is disabled.
		isSaleMode = enable;

		if (enable)
		{
			totalInfo.SetActive(true);
			totalInfoWindowBase.Open();
		}
		else
		{
			ClearSaleSelectedItem();
			totalInfoWindowBase.Close();
		}

		UpdateTotalPrice(0);
		UpdateSaleModeButton();

		saleModeButton.SetButtonLock(isSaleMode);

		lockCheckBox.enabled = !isSaleMode;
		lockBackGroundSprite.enabled = !isSaleMode;
	}

	/// <summary>
	/// コイン表示を 更新
	/// </summary>
	void UpdateMoney(UserInfoModel model)
	{
		money.text = model.Gold.ToString();
	}

	void UpdateMoney()
	{
		UpdateMoney(UserInfoModel.Get());
	}

	/// <summary>
	/// ホームへ戻るボタンが押された
	/// </summary>
	void Btn_GoToTop(GameObject gameobject)
	{
		Close();
		GameMainObject.GoToHomeTop();
	}

	void OnBtnSort1(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIItemSortMenu>((window) =>
			{
				window.OpenSort1_Warehouse((_sort1Type) =>
					{
						// The chosen key is kept in sort1Type, which OnDestroy writes to the
						// config, and then a list update is requested.
						sort1Type = _sort1Type;
						RequestUpdate();
					});
			}, Window.WindowIndex.ItemSortMenu);
	}

	void OnBtnSort2(GameObject gameobject)
	{
		WindowManager.PerformedToCreateAndWindow<UIItemSortMenu>((window) =>
			{
				window.OpenSort2_Warehouse((_sort2Type) =>
					{
						sort2Type = _sort2Type;
						RequestUpdate();
					});
			}, Window.WindowIndex.ItemSortMenu);
	}

	/// <summary>
	/// 売却モード: 売却値段の更新
	/// </summary>
	void UpdateTotalPrice(int price)
	{
		totalSalePrice = price;
		totalSalePriceLable.text = totalSalePrice.ToString();
	}

	/// <summary>
	/// 売却モード: OKボタンの表示切替
	/// </summary>
	void UpdateSaleModeButton()
	{
		// OK unlocks only for a non-zero total, so flagging only zero-price items keeps it locked.
		// The balloon shows in sale mode while the total is 0.
		bool bIsActive = totalSalePrice != 0;
		saleNavigationBalloon.gameObject.SetActive(isSaleMode && !bIsActive);
		saleModeOKButton.SetButtonLock(!bIsActive);
	}

	List<int> GetSaleItemIdsInSaleMode()
	{
		var allItems = GetItemList();
		var saleItems = allItems.Where((s) => s.isSaleSelected);
		var ids = saleItems.Select((s) => s.Info.Id);
		return ids.ToList();
	}

	/// <summary>
	/// 売却モード: チェックの入っているアイテムを削除
	/// </summary>
	void SaleSelectedItems()
	{
		var ids = GetSaleItemIdsInSaleMode();
		foreach (var id in ids)
		{
			// Makes one RemoveAll pass over EquipItemList for each sold ID.
			ItemInventoryModel.Get().EquipItemList.RemoveAll((s) => s.Info.Id == id);
		}
	}

	//一括選択ボタン押下
	void BtnBatchSelectionMenu()
	{
		//一括選択メニュー
		OpenBatchSelectionMenu();
	}

	//一括選択メニュー表示
	void OpenBatchSelectionMenu()
	{
		//リソース管理から生成
		WindowGenerator.WindowResourceAction<UICommonSelectList>((component) =>
			{
				// The first callback wires events and settings on the list component and the
				// second one opens it. The current list and this window's parent GameObject are
				// passed in as well.
				this.commonSelectList = component;
				//イベント追加
				this.commonSelectList.ActionOnOpened += OnCommonListOpened;
				this.commonSelectList.OnSelectListItem += OnCommonListSelectItem;
				this.commonSelectList.OnUpdateListItem += OnCommonListUpdateItem;
				//ボタン部分に割り当てるリソースIDを指定
				this.commonSelectList.ItemResourceID = Game.NewResources.ResourceID.CommonSelectListButton;
				//Z座標を置く(共通画面なので他画面より前）
				this.commonSelectList.SetPositionZ(this.commonListPositionZ);
			}, (component) =>
				{
					WindowBase.OpenWnd(component);
				}, this.commonSelectList, Game.NewResources.ResourceID.CommonSelectList, this.gameObject.transform.parent.gameObject);
	}
	//一括選択リスト表示の後
	void OnCommonListOpened(WindowBase window)
	{
		var list = window as UICommonSelectList;
		if (list == null)
			return;
		//選択リスト作成
		this.batchSelectionList = new List<BatchSelectionType>();
		// The five values in declaration order give rows 0 to 4, so UpdateList is called with 5.
		foreach (BatchSelectionType type in Enum.GetValues(typeof(BatchSelectionType)))
		{
			this.batchSelectionList.Add(type);
		}

		list.UpdateList(this.batchSelectionList.Count);
	}
	//一括選択リストアイテム押下
	void OnCommonListSelectItem(UIListItemBase item)
	{
		var button = item as UICommonSelectListButton;
		if (button == null)
			return;
		// Index holds the enum value set in OnCommonListUpdateItem, so it casts straight back.
		var btnType = (BatchSelectionType)button.Index;
		switch (btnType)
		{
		//全て選択解除
		case BatchSelectionType.DeselectAll:
			this.ClearSaleSelectedItem();
			this.RequestUpdate();
			//合計金額を更新
			this.UpdateSalePriceAll();
			break;
		//通常以下の装備一括選択
		case BatchSelectionType.NormalFollowing:
			// Batch choices add to the current flags and never clear them first; only DeselectAll
			// removes flags.
			OnBatchSelectionExecute(info =>
			{
				// Normal means rarity 0 or below, not a HIGH_WEAPON, and not equipped.
				if (0 < (int)info.ItemData.rarity)
					return false;
				if (info.ItemData.equip_category == EQUIPPED_CATEGORY.HIGH_WEAPON)	//予防措置
					return false;
				if (info.IsEquipped())
					return false;

				return true;
			});
			break;
		//通常以下の未強化未装備アイテム一括選択
		case BatchSelectionType.UnusedNormalFollowing:
			OnBatchSelectionExecute(info =>
			{
				// The unused variants require CharacterId 0 and zero enhance count and exp in
				// place of the IsEquipped check.
				if (info.Info.CharacterId != 0)
					return false;
				if (info.ItemData.equip_category == EQUIPPED_CATEGORY.HIGH_WEAPON)	//予防措置
					return false;
				if (info.Info.EnhanceCount != 0)
					return false;
				if (info.Info.EnhanceExp != 0)
					return false;
				if (0 < (int)info.ItemData.rarity)
					return false;

				return true;
			});
			break;
		//レア以下の装備一括選択
		case BatchSelectionType.RareFollowing:
			OnBatchSelectionExecute(info =>
			{
				// Rare means rarity up to 10 as an integer, with the same other checks as
				// NormalFollowing.
				if (10 < (int)info.ItemData.rarity)
					return false;
				if (info.ItemData.equip_category == EQUIPPED_CATEGORY.HIGH_WEAPON)	//予防措置
					return false;
				if (info.IsEquipped())
					return false;

				return true;
			});
			break;
		//レア以下の未強化未装備アイテム一括選択
		case BatchSelectionType.UnusedRareFollowing:
			OnBatchSelectionExecute(info =>
			{
				if (info.Info.CharacterId != 0)
					return false;
				if (info.ItemData.equip_category == EQUIPPED_CATEGORY.HIGH_WEAPON)	//予防措置
					return false;
				if (info.Info.EnhanceCount != 0)
					return false;
				if (info.Info.EnhanceExp != 0)
					return false;
				if (10 < (int)info.ItemData.rarity)
					return false;

				return true;
			});
			break;
		}

		// Cleared here, and OnCommonListOpened builds it again on the next open.
		this.batchSelectionList = null;
		//一括選択リスト非表示
		WindowBase.CloseWnd(this.commonSelectList);
	}

	void OnBatchSelectionExecute(Func<PossessionItemInfo, bool> selectionFunc)
	{
		//選択が無い時は更新なし
		bool isFlag = false;
		//アイテムループ
		var items = GetSortQuery();
		// Walks the sorted query, skipping unsellable and Info.Locked items whatever selectionFunc
		// would return.
		foreach (var item in items)
		{
			//売却不可はスルー
			if (!(item.ItemData.sellable))
				continue;
			//武器破壊チェックのがされているものは選択しない
			if (item.Info.Locked)
				continue;
			if(!selectionFunc(item))
				continue;

			//売却対象にチェック入れる
			item.isSaleSelected = true;
			isFlag = true;
		}

		// isFlag is set by any match, even an item that was already flagged, and then the list and
		// the total are refreshed.
		if (isFlag)
		{
			//リスト更新
			this.RequestUpdate();
			//合計金額を更新
			this.UpdateSalePriceAll();
		}
	}
	//一括選択リストのリスト更新
	void OnCommonListUpdateItem(UIListItemBase item, int index)
	{
		// Rows past the list length are closed, so only the five choices are shown.
		if (index < this.batchSelectionList.Count)
		{
			var button = item as UICommonSelectListButton;
			if (button != null)
			{
				// The label ID is 10000 plus the enum value in table 56, so RareFollowing gives
				// 10004.
				button.ButtonText = StringTableHelper.GetStringData(56u, 10000u + (uint)this.batchSelectionList[index]);
				button.Index = (int)this.batchSelectionList[index];
			}

			WindowBase.OpenWnd(item);
		}
		else
		{
			WindowBase.CloseWnd(item);
		}
	}

	//売却モード: 売却値段の更新(全品分合計)
	void UpdateSalePriceAll()
	{
		// The total is rebuilt from the flags rather than adjusted, so flagged prices of 100, 50
		// and 0 give 150.
		int sum = 0;
		var items = GetItemList();
		foreach (var item in items)
		{
			if (item.isSaleSelected)
				sum += item.ItemData.sale_price;
		}
		this.UpdateTotalPrice(sum);
		//OKボタン表示判定
		this.UpdateSaleModeButton();
	}

	//メダルリストボタン押下
	void BtnMedal()
	{
		//画面生成
		WindowManager.PerformedToCreateAndWindow<UIStackItemList>(
			(window) =>
			{
				window.FilterType = STACKED_ITEM_TYPE.MEDAL;
				window.Open();
			},
			Window.WindowIndex.StackItemList
		);
	}
}
