/*
 * Shows an owned-item list one page at a time using a fixed pool of row objects, sorting the
 * inventory and refilling only the visible rows. Requests are flags set by RequestUpdate and
 * consumed in Update, which starts MakeList as a coroutine to top the pool up to pageItemMax rows
 * and then runs ExeSort. ExeSort rebuilds the sorted workItemList when a sort is pending or the
 * cached list is empty. UpdateItemList then binds the current page's slice to rows, closes the
 * spare rows and repositions the grid. Page-button events only change the page and request a
 * refresh without re-sorting, and subclasses supply the source list and row setup through
 * GetItemList and MakeListItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Griffon;
using Griffon.Models;

public class DetailItemList : WindowBase
{
	#region "変数"
	#region "パブリック変数"
	[SerializeField]
	protected UILabel sort1Label;
	[SerializeField]
	protected UILabel sort2Label;

	//■表示用Lineup
	[SerializeField]
	private UILineUp lineUp;
	[SerializeField]
	private UIDraggablePanel dragPanel;
	[SerializeField]
	private GameObject listItemPrefab;
	[SerializeField]
	private ChangePageBtn changePageBtn;

	//表示数
	[SerializeField]
	private int pageItemMax = 10;	

	//今のページ
	protected int page = 0;

	/// <summary>
	/// Primary and secondary sort keys; GetSortQuery applies sort1Type first, then applies
	/// sort2Type to that result.
	/// </summary>
	protected Griffon.ItemSortType sort1Type = ItemSortType.VisibleWeapon;
	protected Griffon.ItemSortType sort2Type = ItemSortType.New;

	#endregion //#region "パブリック変数"

	#region "プロテクト変数"
	//生成したリストの情報
	protected List<DetailItemListItem> itemList = new List<DetailItemListItem>();
	/// <summary>
	/// Sorted snapshot of the source list, reused across page changes and cleared in Closed so the
	/// next open queries again.
	/// </summary>
	protected List<PossessionItemInfo> workItemList = new List<PossessionItemInfo>();
	/// <summary>
	/// Copied onto every bound row before SetItem in UpdateItemList.
	/// </summary>
	protected bool isEvolutionDisplyMode = false;
	#endregion //#region "プロテクト変数"

	#region "プライベート変数"
	//更新フラグ
	bool isRequestUpdate
	{
		get;
		set;
	}

	//ソートフラグ
	bool isRequestSort
	{
		get;
		set;
	}

	bool isRequestResetPosition
	{
		get;
		set;
	}

	/// <summary>
	/// True while the MakeList coroutine runs; UpdateList returns early while it is set.
	/// </summary>
	bool isDuringCreate;
	#endregion //#region "プライベート変数"
	#endregion //#region "変数"
	#region "パブリックメソッド"
	#region "高レベル"
	protected void RequestUpdate()
	{
		RequestUpdate(true, true);
	}

	/// <summary>
	/// Flags are only raised here, never lowered, so passing false leaves an earlier pending
	/// request in place: RequestUpdate(false, true) after RequestUpdate() still re-sorts. Update
	/// consumes the flags on the next frame.
	/// </summary>
	protected void RequestUpdate(bool sort, bool reposition)
	{
		isRequestUpdate = true;
		isRequestSort = sort ? sort : isRequestSort;
		isRequestResetPosition = reposition ? reposition : isRequestResetPosition;
	}
	#endregion //#region "高レベル"
	#endregion //#region "パブリックメソッド"

	#region "プロテクトメソッド"
	#region "高レベル"

	#region "★ライフサイクル"
	protected virtual void Awake()
	{
		SetUp();
	}

	protected virtual void OnDestroy()
	{
		DeleteItems();
		if (null != changePageBtn) {
			changePageBtn.OnPageChange -= OnPageChange;
		}
	}

	/// <summary>
	/// Hides every pooled row and resets the scroll before the window finishes opening; Opened then
	/// requests a full sort and rebuild.
	/// </summary>
	public override void Open()
	{
		base.Open();

		foreach (var item in itemList)
		{
		    item.SetHide(true);
		}

		UIUtility.ResetPanelPosition(dragPanel.panel);
	}

	protected override void Opened()
	{
		base.Opened();
		
		RequestUpdate();
	}

	public override void Close()
	{
		base.Close();
	}

	/// <summary>
	/// Emptying the snapshot forces ExeSort to call GetSortQuery again on the next open.
	/// </summary>
	protected override void Closed()
	{
		workItemList.Clear();

		base.Closed();
	}
	#endregion //#region "★ライフサイクル"

	protected virtual void SetUp()
	{
		if (null != changePageBtn) {
			changePageBtn.OnPageChange += OnPageChange;
		}
	}

	/// <summary>
	/// The update flag is cleared before the busy check, so a request arriving mid-build is
	/// absorbed, but ExeSort still reads the sort and reposition flags once the build finishes.
	/// </summary>
	private void UpdateList()
	{
		isRequestUpdate = false;

		if (isDuringCreate)
		{
			return;
		}

		isDuringCreate = true;

		StartCoroutine(MakeList(delegate(string obj)
		{
			isDuringCreate = false;
			ExeSort();
			return;
		}));
	}

	/// <summary>
	/// Creates the missing rows, one per frame, until the pool holds pageItemMax rows; if the pool
	/// is already full it calls OnFinish at once. The registered WaitUIControl reports completion
	/// through is_created.
	/// </summary>
	private IEnumerator MakeList(Action<string> OnFinish)
	{
		if (itemList.Count < pageItemMax)
		{
			bool is_wait = false;
			bool is_created = false;

			WaitUIControl wait_control = WaitUIControl.Add(this.gameObject);
			wait_control.OnReady += delegate (WaitUIControl obj)
			{
				is_wait = true;
				return;
			};
			wait_control.IsComplete += delegate (WaitUIControl obj)
			{
				return is_created;
			};

			while (is_wait) yield return null;

			for (int i = itemList.Count; i < pageItemMax; i++)
			{
				DetailItemListItem item = MakeListItem(lineUp.gameObject, i);

				if (null == item)
				{
					Logger.Warning("failed to create : Item list");
					yield break;
				}

				itemList.Add(item);

				yield return null;
			}

			is_created = true;
		}

		OnFinish(string.Empty);
	}

	/// <summary>
	/// Instantiates listItemPrefab under parent, gives it the drag panel and index, and returns it
	/// hidden; null means the instance had no DetailItemListItem component.
	/// </summary>
	protected virtual DetailItemListItem MakeListItem(GameObject parent, int index)
	{
		DetailItemListItem item = UIUtility.InstantiateGetComponent<DetailItemListItem>(parent, listItemPrefab);
		if (null == item)
		{
			return null;
		}

		item.Setup(dragPanel, index);
		item.SetHide(true);
		return item;
	}

	//指定のモデル情報から取得
	protected virtual List<PossessionItemInfo> GetItemList()
	{
		return ItemInventoryModel.Get().EquipItemList;
	}

	protected virtual void Update()
	{
		if (isRequestUpdate)
		{
			UpdateList();
		}
	}

	/// <summary>
	/// An empty snapshot also triggers a re-query, so with an empty inventory GetSortQuery runs on
	/// every refresh.
	/// </summary>
	protected virtual void ExeSort()
	{
		UpdateSortLabel();

		if (isRequestSort || workItemList.Count == 0)
		{
			workItemList = GetSortQuery().ToList();
			isRequestSort = false;
		}

		UpdateItemList();
	}

	protected virtual void UpdateSortLabel()
	{
		if (null != sort1Label) {
			sort1Label.text = UIItemSortMenu.SortTypeToString(sort1Type);
		}
		if (null != sort2Label) {
			sort2Label.text = UIItemSortMenu.SortTypeToString(sort2Type);
		}
	}

	//対象アイテムをクエリを通す
	protected virtual IEnumerable<PossessionItemInfo> GetSortQuery()
	{
		List<PossessionItemInfo> list = GetItemList();
		// Wraps the list as a lazily evaluated query; nothing is read until ToList in ExeSort.
		IEnumerable<PossessionItemInfo> query = list.Select(s => s);

		query = UIItemSortMenu.GetSortQuery(sort1Type, query);
		query = UIItemSortMenu.GetSortQuery(sort2Type, query);

		return query;
	}

	protected void DeleteItems()
	{
		itemList.Clear();
	}
	#endregion //#region "高レベル"

	#region "低レベル"
	//リストの再描画
	private void UpdateItemList()
	{

		List<PossessionItemInfo> viewList = new List<PossessionItemInfo>();

		//アイテムに格納し直しておく
		foreach (var item in this.workItemList) {
			viewList.Add(item);

		}
		//ページ
		PageInfo pageInfo = new PageInfo();

		//ページ情報クリア
		pageInfo.Update(viewList.Count, page, pageItemMax);

		//ページャーの設定
		pageInfo.UpdatePageBtn(changePageBtn);
		
		//表示されている数だけはループ
		int idx = 0;
		// Rows are always filled from index 0 whatever the page. With DispStart 10 and DispEnd 15,
		// rows 0 to 4 get items 10 to 14 and rows 5 onward go to CloseWnd. Once the pool runs out,
		// the remaining indices are skipped.
		for (int i = pageInfo.DispStart; i < pageInfo.DispEnd; i++)
		{
			//終わってたら抜ける
			if (itemList.Count <= idx) continue;

			//毎回個別にセッティング
			DetailItemListItem item = itemList[idx++];

			//それぞれにセッティング
			OpenWnd(item);
			item.EvolutionDisplayMode = isEvolutionDisplyMode;
			item.SetItem(viewList[i]);
		}

		//足りない分を閉じる
		for (; idx < itemList.Count; idx++)
		{
			CloseWnd(itemList[idx]);
		}

		//通知
		lineUp.Reposition();

		// Done after Reposition so the scroll resets against the final layout, and cleared so
		// later refreshes keep the scroll unless it is requested again.
		if (isRequestResetPosition) {
			UIUtility.ResetPanelPosition(dragPanel.panel);
			isRequestResetPosition = false;
		}
	}

	//ステータスの更新だけの場合
	protected void UpdateItemListStatus()
	{
		foreach (var item in itemList)
		{
			item.UpateStatus();
		}
	}

	//特定のアイテム情報を更新する場合
	protected void UpdateItemOne(PossessionItemInfo update_item)
	{
		// Every row whose item has the same Info.Id is rebound. Rows without an item are skipped,
		// and items not on the current page are not affected.
		foreach (var item in itemList)
		{
			//情報がなければ次
			if (null == item.itemInfo)
			{
				continue;
			}

			//Idが同じであれば情報を更新
			if (item.itemInfo.Info.Id == update_item.Info.Id)
			{
				item.SetItem(update_item);
			}
		}
	}
	#endregion //#region "低レベル"

	#endregion //#region "プロテクトメソッド"

	#region "プライベートメソッド"
	#region "高レベル"
	#endregion //#region "高レベル"

	#region "低レベル"
	//■コールバック
	public void OnPageChange(uint page_index) {
		// Stores the page and refreshes from the cached snapshot without re-sorting, but with the
		// scroll reset.
		page = (int)page_index;
		RequestUpdate(false, true);
	}
	#endregion //#region "低レベル"
	#endregion //#region "プライベートメソッド"

	/// <summary>
	/// Draws a flat wire rectangle for tm. The center is offset by tm's local x and y scaled by
	/// world_scale, the size is the local scale scaled the same way, and the depth is zeroed.
	/// </summary>
	private void DrawDummyGizumo(Transform tm, Vector3 center, Color color, ref Vector3 world_scale)
	{
		Gizmos.color = color;

		// 表示位置を合わせる
		center.x += tm.localPosition.x * world_scale.x;
		center.y += tm.localPosition.y * world_scale.y;

		// サイズを合わせる
		Vector3 size = tm.localScale;
		size.x *= world_scale.x;
		size.y *= world_scale.y;
		size.z *= 0;

		// 描画
		Gizmos.DrawWireCube(center, size);
	}
}
