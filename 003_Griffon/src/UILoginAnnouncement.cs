/*
 * Shows an item announcement window with a title, a body and up to three reward items, each given
 * either as an equipment item code or as a stacked item code with a count. Open stores the
 * announcement, and Setup fills the labels, copies the three item slots into
 * loginAnnouncementItemDetails and calls SetItem for each slot, which shows a button, icon and
 * name only for slots that hold data. Tapping an item starts IconDetailDisplay, which locks the
 * close button, opens an item detail window and steps WaitWindowClose until that window has
 * appeared and closed again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using GriffonData;
using UnityEngine;

/// <summary>
/// 応援商品お知らせWindow.
/// </summary>
public class UILoginAnnouncement : WindowBase
{
    [SerializeField]
    UILabel TitleLabel;

    [SerializeField]
    UILabel BodyLabel;

    [SerializeField]
    UILineUp ItemRoot;

	/// <summary>
	/// ItemLabel, ItemIcons and ItemButtons are indexed by slot 0 to 2 in step with
	/// loginAnnouncementItemDetails; SetItem reads all three arrays with the same index.
	/// </summary>
	[SerializeField]
	UILabel[] ItemLabel;

	[SerializeField]
	UIItemIconRoot[] ItemIcons;

	[SerializeField]
	GameButton[] ItemButtons;

	[SerializeField]
	private GameButton CloseButton;

	/// <summary>
	/// LogInアナウンスアイテム情報
	/// </summary>
	private ItemLoginAnnouncement itemLoginAnnouncement;

	/// <summary>
	/// ログインアナウンス情報を保持するもの
	/// </summary>
	private LoginAnnouncementItemDetail[] loginAnnouncementItemDetails = new LoginAnnouncementItemDetail[3];

	/// <summary>
	/// Reward data for one slot; every field is nullable so an absent item or stack is told apart
	/// from a set code.
	/// </summary>
	private class LoginAnnouncementItemDetail
	{
		public int? ItemCode;
		public int? StackedItemCode;
		public int? StackedItemCount;

		public LoginAnnouncementItemDetail(int? itemCode, int? stackedItemCode, int? stackedItemCount)
		{
			this.ItemCode = itemCode;
			this.StackedItemCode = stackedItemCode;
			this.StackedItemCount = stackedItemCount;
		}
	}

	/// <summary>
	/// Window開く（API通信成功後）
	/// </summary>
    public static void OpenWindow(Action<UILoginAnnouncement> OnCreate)
    {
        WindowManager.PerformedToCreateAndWindow<UILoginAnnouncement>((wnd) => {
			OnCreate(wnd);
		}, Window.WindowIndex.LoginAnnouncement);
	}

	/// <summary>
	/// Open
	/// </summary>
	/// <param name="itemLoginAnnouncement">Item login announcement.</param>
	public void Open(ItemLoginAnnouncement itemLoginAnnouncement)
	{
		base.Open();
		this.itemLoginAnnouncement = itemLoginAnnouncement;
		this.Setup();
	}

	/// <summary>
	/// 閉じるボタン押下
	/// </summary>
	private void OnClose()
	{
		this.Close();
	}

	/// <summary>
	/// Setup
	/// </summary>
	void Setup()
	{
		CloseButton.SetButtonLock(false);

		// Hides every item button first, so slots without data stay hidden; SetItem turns on only
		// the filled ones.
		for (int i = 0; i < this.ItemButtons.Length; i++)
        {
			GameButton itemButton = ItemButtons[i];
			itemButton.gameObject.SetActive(false);
		}

        // With no announcement the labels and items are left as they are and all item buttons stay
        // hidden.
        if(this.itemLoginAnnouncement != null)
        {
            // Subject and Body are inserted into format strings taken from the string table.
            UIUtility.SetLabelText(this.TitleLabel, string.Format(StringTableHelper.GetStringData( 109,   2 ), this.itemLoginAnnouncement.Subject));
            UIUtility.SetLabelText(this.BodyLabel,  string.Format(StringTableHelper.GetStringData( 109,   3 ), this.itemLoginAnnouncement.Body));

			// All three slots are rebuilt on each Setup, replacing any earlier entries.
			loginAnnouncementItemDetails[0] = new LoginAnnouncementItemDetail(
				this.itemLoginAnnouncement.MasterItemCode1,
				this.itemLoginAnnouncement.MasterStackedItemCode1,
				this.itemLoginAnnouncement.MasterStackedItemCount1
			);

			loginAnnouncementItemDetails[1] = new LoginAnnouncementItemDetail(
				this.itemLoginAnnouncement.MasterItemCode2,
				this.itemLoginAnnouncement.MasterStackedItemCode2,
				this.itemLoginAnnouncement.MasterStackedItemCount2
			);

			loginAnnouncementItemDetails[2] = new LoginAnnouncementItemDetail(
				this.itemLoginAnnouncement.MasterItemCode3,
				this.itemLoginAnnouncement.MasterStackedItemCode3,
				this.itemLoginAnnouncement.MasterStackedItemCount3
			);

			this.SetItem(0);
			this.SetItem(1);
			this.SetItem(2);
        }
    }

	/// <summary>
	/// アイテムセットアップ
	/// </summary>
	private void SetItem(int index)
	{
		LoginAnnouncementItemDetail itemDetail = loginAnnouncementItemDetails[index];

		int? itemCode = itemDetail.ItemCode;
		int? stackedItemCode = itemDetail.StackedItemCode;
		int? stackedItemCount = itemDetail.StackedItemCount;

		if (this.ItemIcons == null || this.ItemLabel == null || this.ItemButtons == null) {
			return;
		}

		// A slot is shown if it has an equipment code, or a stack code together with a count; for
		// example a stack code with a null count leaves the slot hidden.
		bool isEnableItem = itemCode != null || (stackedItemCode != null && stackedItemCount != null);

		this.ItemButtons[index].gameObject.SetActive(isEnableItem);

		if (isEnableItem) {
			// When both kinds of code are set, the equipment code wins for both the icon and the
			// name.
			if (itemCode != null) {
				this.ItemIcons[index].SetItem(itemCode.Value);
			} else if (stackedItemCode != null) {
				this.ItemIcons[index].SetStackItem(stackedItemCode.Value);
			}

			// The label stays empty if the table lookup returns null.
			string itemName = string.Empty;

			if (itemCode != null) {
				EquipmentItem item = EquipmentItemTableHelper.GetEquipItem(itemCode.Value);
				if (item != null) {
					itemName = string.Format(StringTableHelper.GetStringData(109,4), item.name);
				}
			} else if (stackedItemCode != null) {
				StackItem item = StackedItemTableHelper.GetStackItem(stackedItemCode.Value);
				if (item != null) {
					// The count is non-null here, because reaching this branch without an item
					// code means isEnableItem required both the stack code and the count.
					itemName = string.Format(StringTableHelper.GetStringData(109,5), item.name, stackedItemCount.Value);
				}
			}

			UIUtility.SetLabelText(ItemLabel[index], itemName);
		}

		// Lays the item row out again after each slot's visibility change.
		ItemRoot.Reposition();
	}

	#region 各アイテム押下処理

	private void OnItemClick1()
	{
		this.OnItemClick(0);
	}

	private void OnItemClick2()
	{
		this.OnItemClick(1);
	}

	private void OnItemClick3()
	{
		this.OnItemClick(2);
	}

	/// <summary>
	/// An entry is null until Setup fills it, so a click before then does nothing.
	/// </summary>
	private void OnItemClick(int index)
	{
		var func = loginAnnouncementItemDetails[index];
		if (func != null) {
			base.StartCoroutine(this.IconDetailDisplay(func));
		}
	}

	/// <summary> アイテム詳細表示リクエスト </summary>
	private IEnumerator IconDetailDisplay(LoginAnnouncementItemDetail loginAnnouncementItemDetail)
	{
		// 操作ボタンを停止
		CloseButton.SetButtonLock(true);

		// 詳細UI生成
		UIItemDetail detailUI = null;
		// If the slot has neither code, no window is created and detailUI stays null;
		// WaitWindowClose then stops after its two-second wait.
		if (loginAnnouncementItemDetail.ItemCode != null)
		{
			WindowManager.PerformedToCreateAndWindow<UIItemDetail>((window) =>
			{
				window.Open(EquipmentItemTableHelper.GetEquipItem(loginAnnouncementItemDetail.ItemCode.Value));
				// Captured by the lambda so the poll below sees the window once creation calls
				// back.
				detailUI = window;
			}, Window.WindowIndex.ItemDetail);
		}
		else if (loginAnnouncementItemDetail.StackedItemCode != null)
		{
			WindowManager.PerformedToCreateAndWindow<UIItemDetail>((window) =>
			{
				window.Open(StackedItemTableHelper.GetStackItem(loginAnnouncementItemDetail.StackedItemCode.Value));
				detailUI = window;
			}, Window.WindowIndex.ItemDetail);
		}

		// 詳細UIの生成を待つ
		IEnumerator waitClose = this.WaitWindowClose(() =>
		{
			return detailUI;
		});
		// Steps the nested enumerator by hand, yielding one frame per step, so the close button
		// stays locked until it finishes.
		while (waitClose.MoveNext())
		{
			yield return null;
		}

		// 操作ボタン停止を解除
		CloseButton.SetButtonLock(false);
	}

	/// <summary>
	/// 指定のWindowが生成されるかcloseまで待つ
	/// </summary>
	/// <returns>The window close.</returns>
	/// <param name="waitWindow">Wait window.</param>
	private IEnumerator WaitWindowClose(System.Func<WindowBase> waitWindow)
	{
		// 表示開始待ち
		float timeOut = 2.0f;	// 念の為タイムアウト
		// Polls every frame, for up to about two seconds of frame time, until the window exists.
		while (waitWindow() == null && timeOut > 0)
		{
			timeOut -= Time.deltaTime;
			yield return null;
		}
		// 表示終了待ち
		if (waitWindow() != null)
		{
			// Then waits frame by frame until the window no longer reports itself open.
			while (waitWindow().IsOpen())
			{
				yield return null;
			}				
		}
	}

	#endregion
}
