/*
 * Hosts the mail box screen, showing either the received or the sent list according to BoxType. It
 * keeps the unread and unreceived-present counters in step with MailModel. Open subscribes to the
 * model's count event, and Reset, called from Close or OnDestroy, unsubscribes it. Both lists
 * share one lazily created filter menu: a list passes a FilterMenuParam to OpenFilterMenu, and the
 * menu's open, update and select handlers read that stored param to size, label and answer the
 * menu. The tab and create buttons route through UIMailMenu rather than changing BoxType here.
 */
using Griffon;
using Griffon.Models;
using System;
using System.Collections.Generic;
using UnityEngine;
using Game.NewResources;

/// <summary>
/// メール受信箱
/// </summary>
public class UIMailBox : WindowBase
{
	/// <summary>
	/// 受信箱ボタン
	/// </summary>
	[SerializeField]
	private GameButton receiveBoxButton;

	/// <summary>
	/// 送信箱ボタン
	/// </summary>
	[SerializeField]
	private GameButton sentBoxButton;

	/// <summary>
	/// 受信箱リスト
	/// </summary>
	[SerializeField]
	private UIReceivedMailList receiveBoxList;

	/// <summary>
	/// 送信箱リスト
	/// </summary>
	[SerializeField]
	private UISendMailList sendBoxList;

	/// <summary>
	/// 受信箱未確認数表示テキスト
	/// </summary>
	[SerializeField]
	private UITextFrame receivedUnreadCount;

	/// <summary>
	/// 受信箱未受け取りプレゼント数表示テキスト
	/// </summary>
	[SerializeField]
	private UITextFrame usreceivedPresentCount;

	/// <summary>
	/// 表示タイプ
	/// </summary>
	public MailBoxType BoxType { get; set; }

	/// <summary>
	/// リスト表示位置Z座標.
	/// </summary>
	[SerializeField]
	private
	int		filterListPositionZ = -80;

	/// <summary>
	/// フィルタメニューウォーニング用パラメータセット
	/// </summary>
	private FilterMenuParam filterMenuParam;

	/// <summary>
	/// フィルタメニューウインドウ
	/// </summary>
	private UICommonSelectList filterMenuWnd;

	/// <summary>
	/// フィルタメニュー用パラメータセットクラス
	/// </summary>
	public class FilterMenuParam
	{
		/// <summary>
		/// フィルターテキスト
		/// </summary>
		public List<string> filterItemList;

		/// <summary>
		/// 選択時イベントメソッド
		/// </summary>
		public System.Action<UICommonSelectListButton> OnSelectItem;
	}

	/// <summary>
	/// Both lists start inactive; UpdateBoxParts later opens only the one that matches BoxType.
	/// </summary>
	void Awake()
	{
		receiveBoxList.gameObject.SetActive(false);
		sendBoxList.gameObject.SetActive(false);
	}

	/// <summary>
	/// Reopening re-applies the current BoxType without subscribing to the count event again.
	/// </summary>
	public override void ReOpen()
	{
		UpdateBoxParts();
	}

	/// <summary>
	/// 開く
	/// </summary>
	public override void Open()
	{
		base.Open();

		// Counters stay hidden until the model raises its first count update.
		receivedUnreadCount.Hide();
		usreceivedPresentCount.Hide();

		var model = MailModel.Get();
		model.OnUpdateReceivedCount += OnUpdateReceivedCount;

		this.UpdateBoxParts();
	}

	/// <summary>
	/// 表示パーツの更新
	/// </summary>
	private void UpdateBoxParts()
	{
		// The active tab's button is locked, and the other list is closed before this one opens. A
		// BoxType other than Received or Sent changes nothing.
		if (BoxType == MailBoxType.Received)
		{
			receiveBoxButton.SetButtonLock(true);
			sentBoxButton.SetButtonLock(false);

			WindowBase.CloseWnd(sendBoxList);

			receiveBoxList.CallOpenFilterMenu = OpenFilterMenu;
			WindowBase.OpenWnd(receiveBoxList);
		}
		else if (BoxType == MailBoxType.Sent)
		{
			receiveBoxButton.SetButtonLock(false);
			sentBoxButton.SetButtonLock(true);

			WindowBase.CloseWnd(receiveBoxList);

			sendBoxList.CallOpenFilterMenu = OpenFilterMenu;
			WindowBase.OpenWnd(sendBoxList);
		}
	}

	protected override void Opened()
	{
		base.Opened();
	}

	/// <summary>
	/// 閉じる
	/// </summary>
	public override void Close()
	{
		// Unsubscribes before closing, so a closed box no longer receives count updates.
		this.Reset();

		base.Close();

		WindowBase.CloseWnd(receiveBoxList);
		WindowBase.CloseWnd(sendBoxList);
		WindowBase.CloseWnd(filterMenuWnd);
	}

	void OnDestroy()
	{
		Reset();
	}

	void Reset()
	{
		var model = MailModel.Get();
		// Removing a handler that is not subscribed has no effect on a C# event, so Reset can run
		// from both Close and OnDestroy.
		model.OnUpdateReceivedCount -= OnUpdateReceivedCount;
	}

	void OnUpdateReceivedCount(ReceivedMailModel model)
	{
		receivedUnreadCount.Text = model.ReceivedUnreadCount.ToString();
		// Each counter is hidden when its value is zero; with 3 unread mails it shows "3".
		receivedUnreadCount.Hide(model.ReceivedUnreadCount==0);

		usreceivedPresentCount.Text = model.UnreceivedPresentCount.ToString();
		usreceivedPresentCount.Hide(model.UnreceivedPresentCount==0);
	}

	/// <summary>
	/// ページ切り替え時の初期化
	/// </summary>
	public void ResetPage()
	{
		if (BoxType == MailBoxType.Received)
		{
			// Flags the visible list to return to its top as its page is reset.
			receiveBoxList.RequestListTop = true;
			receiveBoxList.ResetPage();
		}
		else if (BoxType == MailBoxType.Sent)
		{
			sendBoxList.RequestListTop = true;
			sendBoxList.ResetPage();
		}
	}

	/// <summary>
	/// フィルタメニューオープン
	/// </summary>
	/// <param name="param">フィルタメニュー用パラメータセット</param>
	private void OpenFilterMenu(FilterMenuParam param)
	{
		// The param is stored before the menu exists because the opened, update and select
		// handlers read it later, at call time.
		filterMenuParam = param;

		// The first call builds the menu asynchronously: setup subscribes the handlers and sets
		// depth and item resource, and result opens the window. Later calls reopen the cached
		// window.
		if (filterMenuWnd == null)
		{
			Action<UICommonSelectList> setup=(UICommonSelectList component)=>
			{
				filterMenuWnd = component;

				filterMenuWnd.ActionOnOpened += OnCountListOpened;
				filterMenuWnd.OnSelectListItem += OnCountListSelectItem;
				filterMenuWnd.OnUpdateListItem += OnCountListUpdateItem;

				filterMenuWnd.SetPositionZ(filterListPositionZ);

				filterMenuWnd.ItemResourceID = ResourceID.CommonFrontSelectListButton;
			};

			Action<UICommonSelectList> result=(UICommonSelectList component)=>
			{
				WindowBase.OpenWnd(component);
			};

			WindowGenerator.WindowResourceAction<UICommonSelectList>(
				setup,
				result,
				filterMenuWnd,
				ResourceID.CommonFrontSelectList,
				this.gameObject);
		}
		else
		{
			WindowBase.OpenWnd(filterMenuWnd);
		}
	}

	void	OnCountListOpened(WindowBase window)
	{
		UICommonSelectList select_list=window as UICommonSelectList;

		if( select_list==null)
		{
			return;
		}

		if( filterMenuParam==null)
		{
			return;
		}

		// The menu gets one row per filter text.
		select_list.UpdateList(filterMenuParam.filterItemList.Count);
	}

	/// <summary>
	/// フィルタメニュー項目選択
	/// </summary>
	/// <param name="item">項目</param>
	void	OnCountListSelectItem(UIListItemBase item)
	{
		UICommonSelectListButton	select_button=item as UICommonSelectListButton;

		if( select_button==null)
		{
			return;
		}

		if( filterMenuParam==null)
		{
			return;
		}

		// The owning list's callback runs before the menu closes.
		filterMenuParam.OnSelectItem(select_button);

		WindowBase.CloseWnd(filterMenuWnd);
	}

	/// <summary>
	/// フィルタメニュー表示項目更新
	/// </summary>
	/// <param name="item">項目</param>
	/// <param name="index">登録インデックス番号</param>
	void OnCountListUpdateItem(UIListItemBase item, int index)
	{
		// Rows at or beyond the item count are hidden. With three filters, rows 0 to 2 show their
		// texts and row 3 is closed.
		if( filterMenuParam!=null && index<filterMenuParam.filterItemList.Count)
		{
			UICommonSelectListButton icon = item as UICommonSelectListButton;

			if( icon!=null)
			{
				icon.ButtonText = filterMenuParam.filterItemList[index];
				icon.Index = index;
			}

			WindowBase.OpenWnd(item);
		}
		else
		{
			WindowBase.CloseWnd(item);
		}
	}

	/// <summary>
	/// フィルタメニュー削除
	/// </summary>
	public void DeleteList()
	{
		if( filterMenuWnd!=null)
		{
			// Destroying and nulling the window makes the next OpenFilterMenu build and subscribe
			// a new one. The stored param is dropped too.
			filterMenuWnd.DeleteThisObject();
			filterMenuWnd = null;
		}
		filterMenuParam = null;
	}

	#region Event
	/// <summary>
	/// 受信箱
	/// </summary>
	void OnReceiveBox(GameObject gameobject)
	{
		// Switching boxes goes through the mail menu, which picks the display type.
		UIMailMenu.Get(window =>
		{
			window.OpenByType(UIMailMenu.MailDisplayType.ReceivedMailBox);
		});
	}

	/// <summary>
	/// 送信箱
	/// </summary>
	void OnSentBox(GameObject gameobject)
	{
		UIMailMenu.Get(window =>
		{
			window.OpenByType(UIMailMenu.MailDisplayType.SentMailBox);
		});
	}

	/// <summary>
	/// メール作成
	/// </summary>
	void OnCreateMail(GameObject gameobject)
	{
		UIMailMenu.Get(window =>
		{
			window.OpenByType(UIMailMenu.MailDisplayType.CreateMail);
		});
	}

	/// <summary>
	/// プレゼント一括受け取り
	/// </summary>
	void OnReceiveTogether(GameObject gameobject)
	{
		// Both bulk actions work on the selected received-mail model and pass an empty completion
		// callback.
		var receiveModel = MailModel.Get().SelectReceivedMailModel;
		receiveModel.ReceivePresentsForTogether(() => { });
	}

	/// <summary>
	/// 全件削除
	/// </summary>
	void OnDeleteAll(GameObject gameobject)
	{
		var receiveModel = MailModel.Get().SelectReceivedMailModel;
		receiveModel.RemoveReceivedSystemMails(() => { });
	}

	#endregion Event
}
