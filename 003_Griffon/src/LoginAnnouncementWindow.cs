/*
 * Shows a login announcement page in a web view window and keeps the close button locked while the
 * page loads. OpenWindow creates the window and hands it to the caller, who must call Setup with
 * the announcement before the web view's open callback runs, because that callback reads the
 * stored announcement's Url. Opened registers that callback; it locks the close button, loads the
 * page and starts CheckWebPageIsLoaded, which unlocks the button once loading stops or about five
 * seconds pass. Close marks the announcement as read only when the dismiss checkbox is ticked,
 * then closes the web view and the window.
 */
using System;
using System.Collections;
using Griffon.Models;
using UnityEngine;

/// <summary>
/// ログインお知らせ（WebView）Window.
/// </summary>
public class LoginAnnouncementWindow : WindowBase
{
	/// <summary>
	/// 閉じるボタンをロックしておく最大時間（秒）
	/// </summary>
	private const float closeButtonLockedMAXTimeout = 5f;

	/// <summary>
	/// WebView表示UI
	/// </summary>
	[SerializeField]
	private UIWebView webView = null;

	/// <summary>
	/// 閉じるボタン
	/// </summary>
	[SerializeField]
	private GameButton closeButton = null;

	/// <summary>
	/// 「今後表示しない」チェックボックス
	/// </summary>
	[SerializeField]
	private UICheckbox dismissCheckBox = null;

	/// <summary>
	/// 閉じるボタンをロックしてからの経過時間
	/// </summary>
	private float closeButtonLockedTimeout;

	/// <summary>
	/// ログインお知らせ情報
	/// </summary>
	private Solleren.Griffon.Network.LoginAnnouncement loginAnnouncement;

	/// <summary>
	/// Window開く
	/// </summary>
	public static void OpenWindow(Action<LoginAnnouncementWindow> OnCreate)
	{
		WindowManager.PerformedToCreateAndWindow<LoginAnnouncementWindow>((wnd) => {
			OnCreate(wnd);
		}, Window.WindowIndex.LoginAnnouncementWebView);
	}

	/// <summary>
	/// Setup
	/// </summary>
	/// <param name="loginAnnouncement">Login announcement.</param>
	public void Setup(Solleren.Griffon.Network.LoginAnnouncement loginAnnouncement)
	{
		this.loginAnnouncement = loginAnnouncement;
		// The dismiss checkbox is shown only for announcements flagged ShowUntilDismissed; when it
		// is hidden it stays unchecked after the open callback resets it, so Close records
		// nothing.
		this.dismissCheckBox.gameObject.SetActive(loginAnnouncement.ShowUntilDismissed);
	}

	/// <summary>
	/// Opened
	/// </summary>
	protected override void Opened()
	{
		base.Opened();

		// WebView表示開始
		this.webView.OnOpen = (view) => {
			// 読み込みが終わるまで閉じられないようにする
			this.closeButton.SetButtonLock(true);
			// Resets the counter that CheckWebPageIsLoaded adds to; without this a reopened window
			// would start from the old total and unlock early.
			this.closeButtonLockedTimeout = 0f;
			view.SetVisibility(true);
			view.LoadURL(this.loginAnnouncement.Url);
			this.dismissCheckBox.isChecked = false;
			// Started by method name; this coroutine is what later releases the lock set above.
			this.StartCoroutine("CheckWebPageIsLoaded");
		};
		this.webView.OpenWebView();
	}

	/// <summary>
	/// ページの読み込み完了（またはタイムアウト）まで待って閉じるボタンを解除する
	/// </summary>
	private IEnumerator CheckWebPageIsLoaded()
	{
		// The do-while waits one 0.2-second step before its first IsLoading check, so the lock
		// lasts at least 0.2 seconds; reaching the 5-second limit takes about 25 steps.
		do
		{
			yield return new WaitForSeconds(0.2f);
			this.closeButtonLockedTimeout += 0.2f;
			if (this.closeButtonLockedTimeout >= closeButtonLockedMAXTimeout)
			{
				break;
			}
		} while (this.webView.WebView.IsLoading());

		this.closeButton.SetButtonLock(false);
	}

	/// <summary>
	/// 閉じる
	/// </summary>
	public override void Close()
	{
		// チェックされていれば既読にする
		if (this.dismissCheckBox.isChecked)
		{
			// Only a ticked checkbox records the announcement as read; otherwise no read state is
			// stored.
			LoginAnnouncementModel.Get().MarkLoginAnnouncementAsRead(this.loginAnnouncement.Id);
		}
		// The web view is closed before the base window close runs.
		this.webView.CloseWebView(true);
		base.Close();
	}

	/// <summary>
	/// チェックボックス押下
	/// </summary>
	private void OnDismissCheckboxClick(bool isActive)
	{
	}

	/// <summary>
	/// 閉じるボタン押下
	/// </summary>
	private void OnClickClose()
	{
		this.Close();
	}
}
