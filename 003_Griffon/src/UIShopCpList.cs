/*
 * Lists the CP products for sale and buys the one that is tapped. Open hides the pooled rows and
 * resets the scroll position. Opened subscribes to shop model changes and user info changes,
 * requests the product list, shows the current CP, checks for pending purchases and sets the shop
 * speech balloon. Rows are pooled and grown through ResourceUIGenerator. Close and OnDestroy
 * remove both handlers through Reset.
 */
using System.Collections.Generic;
using UnityEngine;
using Griffon.Models;
using Game.NewResources;
using GriffonData;

/// <summary>
/// 超次元石使用一覧
/// </summary>
public class UIShopCpList : WindowBase
{
	[SerializeField]
	private		List<UIShopCpListItem>	itemList;
	[SerializeField]
	private		UILineUp	lineUp;
	[SerializeField]
	private UIDraggablePanel dragPanel;
	[SerializeField]
	private UILabel	cpLabel;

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
	}
	
	protected override void Opened ()
	{
		base.Opened ();
		UpdateList();
		
		var model = CPShopModel.Get();		
		
		// 未処理の購入を確認
		model.CheckForPendingPurchase();
		
		// メッセージ表示
		UIShopMenu.SetupShopSpeechBalloon(3003);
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
		// Removing both handlers first means that opening again does not subscribe twice.
		Reset();
		var model = CPShopModel.Get();
		model.OnChange += UpdateItemList;
		model.Request();
		
		UserInfoModel user_info = UserInfoModel.Get();
		user_info.OnChange += UpdateUserInfo;
		// Called directly so the CP label is correct before any change event arrives.
		UpdateUserInfo(user_info);		
	}
	
	private void OnDestroy()
	{
		Reset();
	}

	private void Reset()
	{
		var model = CPShopModel.Get();
		model.OnChange -= UpdateItemList;
		
		UserInfoModel user_info = UserInfoModel.Get();
		user_info.OnChange -= UpdateUserInfo;
	}
	
	/// <summary>
	/// 表示リスト更新
	/// </summary>
	private void UpdateItemList(CPShopModel model)
	{
		// For example, 8 products and 6 rows give lacks 2, so two rows are generated and numbered
		// from wasCount + index + 1.
		var count = model.ShopItemList.Count;
		var lacks = count - this.itemList.Count;
		if (0 < lacks)
		{
			// Items内のListに追加
			var wasCount = itemList.Count;
			ResourceUIGenerator
				.Add(gameObject)
				.Setup ((obj, index) => {
					var cmp = obj.GetComponent<UIShopCpListItem>();
					cmp.Setup(dragPanel, wasCount + index + 1/*+1はIndex値変更*/);
					// Each generated row is hooked to the purchase handler as soon as it is
					// created.
					cmp.OnSelect += OnSelectListItem;
					itemList.Add(cmp);
					obj.SetActive(false);
				}, 
				(obj) => {
					UpdateItem(model);
				}, ResourceID.ShopCpListItem, lacks, lineUp.gameObject);
		}
		else
		{
			UpdateItem(model);
		}
	}
	
	/// <summary>
	/// 表示リスト更新
	/// </summary>
	private void UpdateItem(CPShopModel model)
	{
		var i = 0;
		var max = itemList.Count;
		foreach (var shopData in model.ShopItemList)
		{
			// 生成数以上は無視
			if (max <= i)
			{
				// Products beyond the pool are skipped, and i stops at the pool size.
				continue;
			}
			
			WindowBase.OpenWnd(itemList[i]);
			itemList[i].SetItem(shopData);
			i++;
		}
		
		// データ表示に足りていなければ隠す
		for (; i < max; i++)
		{
			WindowBase.CloseWnd(itemList[i]);
		}

		lineUp.Reposition();
	}
	
	/// <summary>
	/// ユーザー情報の更新
	/// </summary>
	private void UpdateUserInfo(UserInfoModel user_info)
	{
		this.cpLabel.text = user_info.Cp.ToString();
	}
	
	/// <summary>
	/// 選択中アイテムの変更
	/// </summary>
	private void OnSelectListItem(UIListItemBase item)
	{
		var select = item as UIShopCpListItem;
		// Buys using the product ID that SetItem stored on the row; the completion callback only
		// changes the balloon message.
		CPShopModel.BuyCP(select.ShopItemID, (invoice_code) => {
			// 購入完了時メッセージ表示
			UIShopMenu.SetupShopSpeechBalloon(3300);
		});
	}
	
	private void OnStoneDetailOpen()
	{
		// Opens the stone detail window through WindowManager.
		WindowManager.CreateAndOpen(Window.WindowIndex.StoneDetail);
	}
}
