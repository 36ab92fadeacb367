/*
 * Purchase history window. Open hides all pooled rows, resets the scroll position and blanks the
 * title. Opened subscribes to the history model's OnChange and sends a request. Each change sets
 * the title and fills the rows, creating more row objects when there are more entries than pooled
 * rows. Close and OnDestroy unsubscribe through Reset.
 */
using System.Collections.Generic;
using UnityEngine;
using Griffon.Models;
using Game.NewResources;

/// <summary>
/// 購入履歴
/// </summary>
public class UIShopBuyingHistory : WindowBase
{
	[SerializeField]
	private		List<UIShopBuyingHistoryListItem>	itemList;
	[SerializeField]
	private		UILineUp	lineUp;
	[SerializeField]
	private UIDraggablePanel dragPanel;
	[SerializeField]
	private UILabel titleLabel;
	
	public override void Open()
	{
		base.Open();
		
		// 初期化で隠しておく
		foreach (var item in itemList)
		{
			item.gameObject.SetActive(false);
		}
		
		// スクロールリセット
		UIUtility.ResetPanelPosition(dragPanel.panel);
		
		titleLabel.text = string.Empty;
	}
	
	protected override void Opened ()
	{
		base.Opened ();
		UpdateList();
	}

	public override void Close()
	{
		Reset();
		base.Close();
	}

	/// <summary>
	/// リストの更新
	/// </summary>
	private void UpdateList()
	{
		// Unsubscribing first means that opening again never adds a second handler.
		Reset();
		var model = ShopBuyingHistoryModel.Get();
		model.OnChange += UpdateItemList;
		model.Request(null);
	}
	
	private void OnDestroy()
	{
		Reset();
	}

	private void Reset()
	{
		var model = ShopBuyingHistoryModel.Get();
		model.OnChange -= UpdateItemList;
	}
	
	/// <summary>
	/// タイトルのTextを更新
	/// </summary>
	private void UpdateTitleName(BuyingHistoryTypeInfo info)
	{
		// Title string IDs start at 2000. For exchange history the exchange type value is added,
		// so a value of 3 gives 2003. Every other history type uses 2000.
		uint titleNo = 2000;
		switch (info.HistoryType)
		{
		case BuyingHistoryType.InExchange:
			titleNo += (uint)info.ExchangeType.Value;
			break;
		}

		this.titleLabel.text = StringTableHelper.GetStringData(62, titleNo);
	}
	
	/// <summary>
	/// 表示リスト更新
	/// </summary>
	private void UpdateItemList(BuyingHistoryTypeInfo info)
	{
		UpdateTitleName(info);
		
		var list = info.BuyingList;
		var count = list.Count;
		// For example, 12 entries and 10 rows give lacks 2, so two rows are generated. Each gets
		// wasCount + index + 1 as its number, and each starts hidden.
		var lacks = count - this.itemList.Count;
		if (0 < lacks)
		{
			// Items内のListに追加
			var wasCount = itemList.Count;
			ResourceUIGenerator
				.Add(gameObject)
				.Setup ((obj, index) => {
					var cmp = obj.GetComponent<UIShopBuyingHistoryListItem>();
					cmp.Setup(dragPanel, wasCount + index + 1/*+1はIndex値変更*/);
					itemList.Add(cmp);
					obj.SetActive(false);
				}, 
				(obj) => {
					// The rows are filled only after generation has finished, so the new rows are
					// already in itemList.
					UpdateItem(list);
				}, ResourceID.ShopBuyingHistoryListItem, lacks, lineUp.gameObject);
		}
		else
		{
			UpdateItem(list);
		}
	}
	
	/// <summary>
	/// 表示リスト更新
	/// </summary>
	private void UpdateItem (List<ShopBuyingHistoryModelInfo> list)
	{
		var i = 0;
		var max = itemList.Count;
		foreach (var buyInfo in list)
		{
			// 生成数以上は無視
			if (max <= i)
			{
				// continue rather than break: entries beyond the pool are skipped, and i stays at
				// the pool size.
				continue;
			}
			
			this.itemList[i].SetItem(buyInfo);
			WindowBase.OpenWnd(itemList[i]);
			
			++i;
		}
		
		// データ表示に足りていなければ隠す
		for (; i < max; ++i)
		{
			WindowBase.CloseWnd(itemList[i]);
		}

		// Runs after all visibility changes so that the layout matches the rows that are shown.
		lineUp.Reposition();
	}
}
