/*
 * Drives the sort-out screen, where items from BattleResultItemList are either sold one at a time
 * or gathered into a bulk-sale slot. Each item's isMaterialSelect flag is the shared state.
 * Clicking a box slot in bulk mode or dropping an item into saleSlot sets the flag, removing the
 * item clears it, and UpdateSaleMoney sums sale_price over the flagged items. The sale buttons
 * pass the chosen items to ItemInventoryModel.LocalSaleItemUpdate, and the model's notify handlers
 * refresh the selection, the slot page and the price labels. RequestSlotMove switches between
 * individual and bulk mode by playing the slot animation forward or in reverse, and it clears bulk
 * selections whenever individual mode is set.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon.Models;

/// <summary>
/// 分類整理メイン画面
/// </summary>
public class SortOutItemMain : WindowBase
{
	/// <summary>
	/// Box slots showing one page of unsold result items; UpdateItemSlot fills them in list order
	/// and sets the leftover slots to null.
	/// </summary>
	public EquipItemSlot[] equipItemSlot;			// アイテムを入れた置くボックス

	// 売却明細
	public SortOutItemSlot saleSlot;				// 売却リスト入れ
	public ItemBasic selectItemDetail;				// 売却アイテム詳細
	public UILabel saleCostLabel;					// 売却アイテム価格
	public UILabel saleTogetherCostLabel;			// 一括売却価格
	public UILabel itemTotalLabel;					// アイテム所持数
	public UILabel switchTogetherLabel;				// 一括売却ボタンテキスト
	public GameButton switchTogetherBtn;			// 一括売却切り替えボタン
	public GameButton saleTogetherBtn;				// 一括売却ボタン
	public GameButton saleBtn;						// 数値ボタン

	// スロット移動用アニメーション
	public Animation moveSlotAnimation;				// スロット移動用アニメーション
	public string moveSlotAnimClipName;				// アニメーションクリップ

	/// <summary>
	/// True after the slot animation has played forward; RequestSlotMove compares against it so the
	/// clip plays only when the state really changes.
	/// </summary>
	private bool isSlotBeenMoved;					// 移動状態
	/// <summary>
	/// Always set to the inverse of isSlotBeenMoved; it decides whether a click on a box slot adds
	/// items to the bulk-sale slot or removes them.
	/// </summary>
	private bool isTogetherMode;					// 一括売却モード

	
	/// <summary>
	/// 初期化
	/// </summary>
	private void Awake()
	{
		// Every box slot is always clickable, but the click handler only acts in bulk mode, where
		// it toggles the clicked item in or out of saleSlot.
		foreach (EquipItemSlot e in equipItemSlot)
		{
			e.FuncIsCanClick += (arg) => { return true; };
			e.ActionOnClick += (obj) => {

				if (this.isTogetherMode) {

					if (obj.isMaterialSelect) {
						// Removal needs both calls: the slot drops its entry, and RemoveSaleItem
						// clears the flag and recomputes the bulk total.
						this.saleSlot.RemoveSlotItem(obj);
						this.RemoveSaleItem(obj);
					} else {
						// SortOutItemSlot reports the cursor item position as its drop position,
						// so the cursor is refreshed before the item is added.
						CursorItem.UpdateCursorPosition();
						this.saleSlot.AddListItem(obj);

					}
				}
			};
		}
	}

	/// <summary>
	/// メインウィンドウを開く
	/// </summary>
	/// 
	public override void Open()
	{
		// Labels, page 0 and the current selection are refreshed first; RequestSlotMove(true) then
		// puts the screen in individual mode, which also clears any leftover bulk selection.
		base.Open();

		// 表示情報更新
		UpdateSaleMoney();
		UpdateItemTotal();
		UpdateItemSlot(0);
		UpdateSlotSelectItem();

		// 売却スロット移動状態リクエスト
		RequestSlotMove(true);
	}

	protected override void Opened()
	{
		base.Opened();
		// The enter event fires from Opened, after the base opening completes, while the matching
		// exit event fires from Close.
		new EventTrigger().Event_SortOutItem_Enter_Sell();
	}

	/// <summary>
	/// メインウィンドウを閉じる
	/// </summary>
	public override void Close()
	{
		base.Close();
		new EventTrigger().Event_SortOutItem_Exit_Sell();
	}

	/// <summary>
	/// 有効化
	/// </summary>
	private void OnEnable()
	{
		// Hooks saleSlot's drag, add and drop-check events and the model's two notifications;
		// OnDisable removes exactly these handlers so repeated enable/disable cycles do not stack
		// subscriptions. A missing saleSlot or model skips only its own group.
		Griffon.Models.ItemInventoryModel model = Griffon.Models.ItemInventoryModel.Get();
		if (saleSlot != null) {
			this.saleSlot.m_actionSetDragItem += this.RemoveSaleItem;
			this.saleSlot.m_actionAddSlotItem += this.AddSaleItem;
			this.saleSlot.m_funcIsCanDrapitem += this.IsCanDrapItem;
		}
		if (model != null) {
			model.notify_slot_select_item_update += this.notify_slot_select_item_update;
			model.notify_sortout_sale_item_update += notify_sortout_sale_item_update;
			
		}
	
	}

	/// <summary>
	/// 無効化
	/// </summary>
	protected override void OnDisable()
	{
		if (this.saleSlot != null) {
			this.saleSlot.m_actionSetDragItem -= this.RemoveSaleItem;
			this.saleSlot.m_actionAddSlotItem -= this.AddSaleItem;
			this.saleSlot.m_funcIsCanDrapitem -= this.IsCanDrapItem;
		}
		Griffon.Models.ItemInventoryModel model = Griffon.Models.ItemInventoryModel.Get();
		if (model != null) {
			model.notify_slot_select_item_update -= this.notify_slot_select_item_update;
			model.notify_sortout_sale_item_update -= this.notify_sortout_sale_item_update;
		}

		// The base OnDisable runs after this window's handlers are detached.
		base.OnDisable();
	}


	/// <summary>
	/// Model callback for a selection change: it refreshes the detail panel and the single-item
	/// price.
	/// </summary>
	private void notify_slot_select_item_update(PossessionItemInfo item)
	{
		UpdateSlotSelectItem(item);
		UpdateSaleMoney();
	}

	//
	// 選択アイテムの表示更新
	//
	private void UpdateSlotSelectItem() {
		UpdateSlotSelectItem(ItemInventoryModel.SelectedItem);

	}

	/// <summary>
	/// A null item hides the detail panel and locks saleBtn, so the individual sale button can only
	/// be pressed while an item is selected.
	/// </summary>
	private void UpdateSlotSelectItem(PossessionItemInfo item) {


		if (item != null) {
			selectItemDetail.gameObject.SetActive(true);
			selectItemDetail.SetItem(item);
			this.saleBtn.SetButtonLock(false);
		} else {
			selectItemDetail.gameObject.SetActive(false);
			this.saleBtn.SetButtonLock(true);
		}
	}

	/// <summary>
	/// Model callback after a sale; the amount argument is unused. Redrawing page 0 removes sold
	/// items because UpdateItemSlot skips entries marked isSaleSelected.
	/// </summary>
	private void notify_sortout_sale_item_update(int result_sale_planned_amount) {
		UpdateSlotSelectItem(ItemInventoryModel.SelectedItem);
		UpdateItemSlot(0);
	}

	/// <summary>
	/// 更新
	/// </summary>
	private void Update()
	{
		// アイテムのアイコン更新
		UpdateListItemIcon();
	}

	/// <summary>
	/// アイテムアイコン描画更新
	/// </summary>
	private void UpdateListItemIcon()
	{
		// Runs every frame: each filled slot is grayed according to whether it holds the selected
		// item and whether that item is flagged for bulk sale.
		foreach (EquipItemSlot slot in this.equipItemSlot)
		{
			if (slot.Item != null) {
				slot.SetIconGrayOUt((slot.Item == ItemInventoryModel.SelectedItem), slot.Item.isMaterialSelect);
			}
		}
	}

	/// <summary>
	/// アイテムのスロット
	/// </summary>
	public void ClearSlotItem()
	{
		// Every result item is unflagged before saleSlot is emptied, so the bulk total recomputed
		// below comes out as 0.
		List<PossessionItemInfo> list = ItemInventoryModel.Get().BattleResultItemList;
		foreach (PossessionItemInfo item in list) {
			item.isMaterialSelect = false;
		}
		
		if (this.saleSlot != null)
		{
			this.saleSlot.ClearSlotItem();
		}
		UpdateSaleMoney();
	}

	//
	// 売却スロットからアイテムを削除ｒ
	//
	private void RemoveSaleItem(PossessionItemInfo item) {
		// Wired to saleSlot.m_actionSetDragItem, so dragging an item out of the bulk slot unflags
		// it; a null item is ignored.
		if (item == null) {
			return;
		}
		item.isMaterialSelect = false;
		UpdateSaleMoney();
	}

	//
	// 売却スロットアイテムを追加
	//
	private void AddSaleItem(PossessionItemInfo item) {
		// Wired to saleSlot.m_actionAddSlotItem; it flags the item for bulk sale and updates the
		// totals.
		if (item == null) {
			return;
		}
		item.isMaterialSelect = true;
		UpdateSaleMoney();
	}

	//
	// ドロップ可能かどうか
	//	
	private bool IsCanDrapItem(PossessionItemInfo item) {
		// Drop rule for saleSlot: it rejects null, items already sold and items already flagged.
		// Because of this, an item cannot enter twice even though saleSlot allows duplicate IDs.
		if ( item == null ) {
			return false;
		}
		if (item.isSaleSelected) {
			return false;
		}
		if (item.isMaterialSelect) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// アイテムボックスからのアイテムをドラッグ
	/// </summary>
	/// <param name="item">アイテム情報</param>
	private void DragWarehouceItem(PossessionItemInfo item)
	{
		if (item == null)
		{
			return;
		}

		item.isMaterialSelect = false;

		UpdateItemTotal();
	}
	
	/// <summary>
	/// アイテムボックスにアイテムを追加
	/// </summary>
	/// <param name="item">アイテム情報</param>
	private void AddWarehouceItem(PossessionItemInfo item)
	{
		if (item == null)
		{
			return;
		}
		item.isMaterialSelect = true;

		UpdateItemTotal();
	}

	/// <summary>
	/// アイテムスロットを更新
	/// </summary>
	/// <param name="page_index">表示開始ページ</param>
	private void UpdateItemSlot(int page_index)
	{
		// アイテムリストを取得
		List<PossessionItemInfo> list = ItemInventoryModel.Get().BattleResultItemList.FindAll((obj) => { return (obj.isSaleSelected == false); });
		
		int item_count = list.Count;					// アイテム総数
		int slot_max = this.equipItemSlot.Length;			// スロット最大数
		
		// Paging example: with 8 slots, page_index 1 gives list_head 8, so slot i shows list[8 +
		// i]. With 11 unsold items, slots 0 to 2 get items 8 to 10 and slots 3 to 7 are set to
		// null.
		int list_head = page_index * slot_max;			// 取得始まるインデックス番号

		for (int i = 0; i < slot_max; i++)
		{
			if ((list_head + i) < item_count)
			{
				// アイテム情報更新
				this.equipItemSlot[i].Item = list[list_head + i];

			} else {
				this.equipItemSlot[i].Item = null;
			}

		}
	}

	//
	// 一括売却価格の算出
	//
	private void UpdateSaleMoney() {

        // 一括売却金額の示す更新
        if (this.saleSlot != null && this.saleTogetherCostLabel != null) {

			// Bulk total is the sum of sale_price over every flagged result item; for example, two
			// flagged items priced 100 and 250 show 350. It is computed only when both saleSlot
			// and the label exist.
			int	sale_together_money = 0;
			List<PossessionItemInfo> recovery_item_list = ItemInventoryModel.Get().BattleResultItemList;
			foreach (PossessionItemInfo item in recovery_item_list) {
				if (item.isMaterialSelect) {
					sale_together_money += (int)item.ItemData.sale_price;
				}
			}

			this.saleTogetherCostLabel.text = sale_together_money.ToString();
		}

		// 売却金額の示す更新
		if (this.saleCostLabel != null) {
			// With nothing selected, the single-item price shows 0.
			int price = ItemInventoryModel.SelectedItem != null ? ItemInventoryModel.SelectedItem.ItemData.sale_price : 0;
			this.saleCostLabel.text = price.ToString();
		}
	}

	//
	// アイテム現在所持数更新
	//
	private void UpdateItemTotal() {
		if (this.itemTotalLabel == null)
		{
			return;
		}
		
		// Projected warehouse count: ResultWarehouseFill plus each result item that is neither
		// flagged for bulk sale nor sold. With a fill of 48, a maximum of 50 and three kept items,
		// the label reads 51 / 50, with the count in red because it exceeds the maximum.
		int fill = ItemInventoryModel.Get().ResultWarehouseFill;

		List<PossessionItemInfo> recovery_item_list = ItemInventoryModel.Get().BattleResultItemList;
		foreach (PossessionItemInfo item in recovery_item_list) {
			if (item.isMaterialSelect == false && item.isSaleSelected == false) {
				fill++;
			}
		}
		
		string color = ItemInventoryModel.Get().ResultWarehouseMax < fill ? "[FF0000]" : "[FFFFFF]";

		this.itemTotalLabel.text = color + ((int)fill).ToString() + "[FFFFFF] / " + ((int)ItemInventoryModel.Get().ResultWarehouseMax).ToString();
	}

	//
	// 売却スロットの移動リクエスト
	//
	private void RequestSlotMove(bool req_move) {

		// パラメータに変更ないときは操作不要
		if (isSlotBeenMoved != req_move) {
			// Forward plays when entering the moved state and Reverse when leaving it; the
			// DoNothing/DoNotDisable options leave the animated object's active state alone.
			ActiveAnimation.Play(this.moveSlotAnimation, this.moveSlotAnimClipName, (req_move == true ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse), AnimationOrTween.EnableCondition.DoNothing, AnimationOrTween.DisableCondition.DoNotDisable);
			isSlotBeenMoved = req_move;
		}

		// 売却ボタン切り替え動作
		isTogetherMode = !isSlotBeenMoved;
		// The mode is re-derived on every call, even when no clip plays, so only one of the two
		// sale buttons is ever shown.
		this.saleTogetherBtn.gameObject.SetActive(isTogetherMode);
		this.saleBtn.gameObject.SetActive(!isTogetherMode);
		// Setting individual mode, including on Open, discards all bulk selections.
		if (isTogetherMode == false) {
			ClearSlotItem();
		}
		this.switchTogetherBtn.SetButtonSelect(isTogetherMode);
	}

	/// <summary>
	/// 一括売却ボタン
	/// </summary>
	/// <param name="gameobject"> ボタンのGameObject </param>
	private void Btn_SaleTogether(GameObject gameobject)
	{
		// Collects every flagged result item and passes them to the model in a single request.
		List<PossessionItemInfo> recovery_item_list = ItemInventoryModel.Get().BattleResultItemList;
		List<PossessionItemInfo> sale_together_item_list = new List<PossessionItemInfo>();
		foreach (PossessionItemInfo item in recovery_item_list) {
			if (item.isMaterialSelect ) {
				sale_together_item_list.Add(item);
			}
		}

        ItemInventoryModel.Get().LocalSaleItemUpdate(sale_together_item_list);
	}

	/// <summary>
	/// 個別売却ボタン
	/// </summary>
	/// <param name="gameobject"> ボタンのGameObject </param>
	private void Btn_Sale(GameObject gameobject)
	{
		// Wraps the model's current selection in a one-element list so it takes the same model
		// call as the bulk sale.
		List<PossessionItemInfo> sale_item_list = new List<PossessionItemInfo>();
        sale_item_list.Add(ItemInventoryModel.SelectedItem);
        ItemInventoryModel.Get().LocalSaleItemUpdate(sale_item_list);
    }

	/// <summary>
	/// 完了ボタン
	/// </summary>
	/// <param name="gameobject"> ボタンのGameObject </param>
	private void Btn_Completion(GameObject gameobject)
	{
        // 分類整理終了リクエスト
        ItemInventoryModel.Get().RequestResultSortOutFinish();
	}

	/// <summary>
	/// 一括売却切り替え
	/// </summary>
	/// <param name="gameobject"> ボタンのGameObject </param>
	private void Btn_SwitchTogether(GameObject gameobject)
	{
		// Flips between individual and bulk mode.
		RequestSlotMove(!isSlotBeenMoved);
	}
}
