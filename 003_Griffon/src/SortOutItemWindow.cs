/*
 * Serves as the outer sort-out window: it opens the sign and main sub-windows together and closes
 * itself when the model reports that sorting has finished. It also leads to the warehouse. The
 * first visit requests an item list update and opens the warehouse when the request returns, while
 * later visits open it directly. The sub-windows are closed while the warehouse is shown and are
 * reopened when it closes.
 */
using UnityEngine;
using Griffon.Models;

public class SortOutItemWindow : WindowBase 
{
	public SortOutItemMain		m_main;				//
	public WindowSign			m_sign;				//

	private bool enableInventoryUpdate = true;
	
	void OnEnable()
	{
		ItemInventoryModel.Get().notify_sortout_finish += notify_sortout_finish;
	}
	protected override void OnDisable()
	{
		ItemInventoryModel.Get().notify_sortout_finish -= notify_sortout_finish;
		base.OnDisable();
	}
	
	public override void Open()
	{
		// ここの処理はトップページからこのページに来たときのみ実行
		ManageOpen();

		OpenSortOutMain();

		new EventTrigger().Event_SortOutItem_Enter_Top();	
	}

	private void OpenSortOutMain()
	{
		// The selection is cleared first so the main window opens with no item detail and a locked
		// sale button.
		ItemInventoryModel.SelectedItem = null;
		OpenWnd(m_sign);
		OpenWnd(m_main);
	}
	
	public override void Close()
	{
		CloseSortOutMain();
		
		ManageClose();
		
		new EventTrigger().Event_SortOutItem_Exit_Top();
	}

	private void CloseSortOutMain()
	{
		CloseWnd(m_sign);
		CloseWnd(m_main);
	}

	/// <summary>
	/// Bulk selections are cleared before this window closes.
	/// </summary>
	private void notify_sortout_finish(string result)
	{
		if (m_main != null)
		{
			// 買取明細リストをクリア
			m_main.ClearSlotItem();
		}

		// このウィンドウはここで閉じる（同期対策）
		Close();
	}

	public void Btn_GoToWarehouse(GameObject gameobject)
	{
		// The flag is never set back to true here, so only the first press sends a request.
		if ( enableInventoryUpdate )
		{
			// アイテム一覧通信
			ItemInventoryModel.Get().RequestItemUpdate(
				(result) => { OpenWarehouse(); }
			);

			// 自身で一度リクエストを出したら倉庫側のリクエスト送信不要（倉庫内アイテム操作直後にこのウィンドウを開いても重複リクエストを送らないため）
			enableInventoryUpdate = false;
		}
		else
		{
			OpenWarehouse();// アイテム一覧通信の同期待ち不要
		}
	}

	// 倉庫を開く
    public void OpenWarehouse()
    {
		WindowManager.PerformedToCreateAndWindow<WarehouseWindow>( // 倉庫ウィンドウを作成して開く
			(window) => { // 倉庫ウィンドウ初期化
				
				// Call chain: the warehouse opens only after m_main has finished closing. Each
				// callback sets itself to null after running, so it fires only once.
				m_main.ActionOnClosed = (main_window)=>{ // この画面で閉じられた時のアクションを返却
					window.Open();
					window.ActionOnClosed = (obj) => { // 倉庫ウィンドウが閉じられたらこの画面を開きなおす
						OpenSortOutMain();
						window.ActionOnClosed = null;
					};

					main_window.ActionOnClosed = null;
				};
		
				CloseSortOutMain(); // この画面を閉じる（倉庫ウィンドウを開くので、この画面を使うことはなくなる。画面が重なると誤動作するため。）
			}, Window.WindowIndex.Warehouse
		);
    }
}
