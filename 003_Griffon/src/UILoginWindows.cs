/*
 * Holds several title and login screen windows. UINicknameInput checks a nickname, has the user
 * confirm it with an optional invitation code, sends it through AccountModel and, after showing
 * any invite rewards, closes and moves on to character creation. UIRerms shows WebURL in a web
 * view, and UITermsLanviNia sets that URL to the terms or privacy page and opens it. UITitleMenu
 * offers cache clearing, which deletes inactive windows, unloads asset bundles and clears Unity's
 * cache with short pauses while a loading image is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Griffon.Models;

/// <summary>
/// ニックネーム入力WindowU
/// </summary>
public class UINicknameInput : WindowBase
{
	//========================
	// Inspector
	//========================
	/// <summary>
	/// プレイヤーの名前（ニックネーム）入力ボックス
	/// </summary>
	[SerializeField]
	UIInput nicknameInput = null;

	/// <summary>
	/// 招待IDを入力する場合（＝新規作成時）
	/// </summary>
	[SerializeField]
	UIInput invitationIdInput = null;

	/// <summary>
	/// アカウントBANを強制表示する場合に使用する
	/// </summary>
	[SerializeField]
	private DebugUIControl debugUIControl = null;

	[SerializeField]
	private GameButton invitetionButton = null;

	//========================
	// メソッド
	//========================
	/// <summary>
	/// Open
	/// </summary>
	public override void Open()
	{		
		base.Open();

		// アカウントがBANされている場合に表示するようにDebugUIControlを更新
		DebugUIControl.updateVisible(this.debugUIControl);
	}

	/// <summary>
	/// close
	/// </summary>
	public override void Close()
	{
		base.Close();
	}

	/// <summary>
	/// 名前ボックス＞名前
	/// </summary>
	private void OnSubmitName()
	{
	}

	private void OnSubmitInvitationId()
	{
		// Resets the invitation button's status when the invitation ID is submitted.
		invitetionButton.ResetStatus();
	}

	/// <summary>
	/// 決定
	/// </summary>
	/// <param name="gameObject"> Game Object</param>
	private void OnDecision(GameObject gameobject)
	{
		string name = this.nicknameInput.text;

		// An empty name stops here with an error dialog; null text counts as empty.
		if (string.IsNullOrEmpty(name))
		{
			// 名前が入っていない場合はエラー
			CommonDialog.Open_Ok(
				string.Format(StringTableHelper.GetStringData(3, 6)),
				null
			);
			// 何もしない
			return;
		}

		// Names matching the NG word table are turned away before any request is sent.
		if( NgwordTableHelper.CheckWebErrorWord( name ) )
		{
			// ユーザーネームに使ってはいけない単語
			CommonDialog.Open_Ok(
				string.Format(StringTableHelper.GetStringData(100, 104)),
				null
			);
			// 何もしない
			return;
		}

        // Outside review mode the user confirms first; in review mode the name goes straight to
        // SetNickname with no invitation code, ignoring the invitation field.
        if( !AccountModel.Get().IsReview ){

		    string invitation_code = null;
		    // 入力がされていた場合
		    if(string.IsNullOrEmpty(this.invitationIdInput.text) == false){
			    invitation_code = this.invitationIdInput.text;
		    }
	        // Both confirm dialogs call SetNickname with the same arguments and differ only in the
	        // message, which includes the code when one was entered; cancelling does nothing and
	        // leaves the window open.
	        if (invitation_code == null) {
		    // 招待IDの入力がされていない場合
		    CommonDialog.Open_OkCancel(
			    string.Format(StringTableHelper.GetStringData(3, 4), name),
			    () => { this.SetNickname(name, invitation_code); }, null);
	        } else {
		    // 招待IDの入力がされている場合
		    CommonDialog.Open_OkCancel(
			    string.Format(StringTableHelper.GetStringData(3, 5), name, invitation_code),
			    () => { this.SetNickname(name, invitation_code); }, null);
	        }

        }else{
            // 査読用サーバーの場合
            this.SetNickname(name, null);
        }
    }

    /// <summary>
    /// 閉じる
    /// </summary>
    /// <param name="gameObject"> Game Object</param>
    private void OnClose(GameObject gameobject)
    {
        // Opens the login window after this one closes.
        this.Close();
        // ログイン画面を開く
        WindowManager.CreateAndOpen(Window.WindowIndex.Login);
    }

    /// <summary>
    /// ユーザー情報を更新する
    /// </summary>
    private void SetNickname(string name, string invitation_code)
    {
        // ユーザー情報の更新リクエスト
        AccountModel accountModel = AccountModel.Get();
        // The callback runs after the update request completes; with invite rewards pending it
        // shows them first and calls OnFinished only when that list window closes.
        accountModel.UpdateUserName(name, invitation_code, () =>
        {
            if (InviteItemModel.Get().AcquisitionInviteItemList.Count != 0)
            {
                WindowManager.PerformedToCreateAndWindow<UIAcquisitionItemList>((wnd) =>
                {
                    wnd.ActionOnClosed = new Action<WindowBase>(obj => {
                        // Clears the handler before moving on, so a second close callback cannot
                        // call OnFinished again.
                        wnd.ActionOnClosed = null;
                        this.OnFinished();
                    });
                    wnd.RequestOpen(InviteItemModel.Get().AcquisitionInviteItemList, StringTableHelper.GetStringData(44, 26), StringTableHelper.GetStringData(44, 22), StringTableHelper.GetStringData(44, 24));
                }, Window.WindowIndex.AcquisitionItemList);
            }
            else
            {
                this.OnFinished();
            }
        });
    }

    private void OnFinished()
    {
        this.Close();

        // キャラクター作成へ遷移する
        EventTriggerExtensions.Event_Title_GoToCharacterMake(new EventTrigger()
        {
            OnResult = () =>
            {
                // Sets slot 1 for character creation before the character make window opens.
                UserInfoModel.Get().CharacterMakeSlot = 1;
                WindowManager.CreateAndOpen(Window.WindowIndex.SimpleCharacterMake);
            }
        });
    }
}

public class UIRerms : WindowBase
{
	//========================
	// Inspector
	//========================
	/// <summary>
	/// WebView表示UI
	/// </summary>
	[SerializeField]
	UIWebView webView = null;

	//========================
	// メソッド
	//========================
	/// <summary>
	/// 利用規約ページのURL
	/// </summary>
	public string WebURL { get; set; }

	/// <summary>
	/// Opened
	/// </summary>
	protected override void Opened()
	{
		base.Opened();

		// WebView表示開始
		this.webView.OnOpen = (view) => {
			view.SetVisibility(true);
			view.LoadURL(this.WebURL);
		};
		this.webView.OpenWebView();
	}

	/// <summary>
	/// 閉じる
	/// </summary>
	public override void Close()
	{
		// The web view is closed before the base window close runs.
		this.webView.CloseWebView(true);
		base.Close();
	}

	#region ボタンリスナー

	/// <summary>
	/// 閉じる
	/// </summary>
	void OnClickClose()
	{
		this.Close();
	}

	#endregion ボタンリスナー
}

public class UITermsLanviNia : WindowBase
{
	//========================
	// Inspector
	//========================
	/// <summary>
	/// 利用規約 Window
	/// </summary>
	[SerializeField]
	UIRerms rermsWindow = null;

	//========================
	// カスタム的なフィールド
	//========================
	/// <summary>
	/// 利用規約のバージョン番号
	/// </summary>
	public int TermsVer { get; set; }

	#region ボタンリスナー

	/// <summary>
	/// 利用規約＞利用規約
	/// </summary>
	void OnClickTerms()
	{
        // The URL is assigned before Open so the web view loads the chosen page.
        rermsWindow.WebURL = UIWebView.GetUrl(UIWebView.UrlType.Terms);
		this.rermsWindow.Open();
	}

	/// <summary>
	/// 利用規約＞プライバシーポリシー
	/// </summary>
	void OnClickPrivacy()
	{
        rermsWindow.WebURL = UIWebView.GetUrl(UIWebView.UrlType.Privacy);
		this.rermsWindow.Open();
	}

	/// <summary>
	/// 利用規約＞閉じる
	/// </summary>
	void OnClickClose()
	{
		this.Close();
	}

	#endregion ボタンリスナー
}

/// <summary>
/// メインWindow.
/// </summary>
public class UITitleMenu : WindowBase
{
	//========================
	// Inspector
	//========================
	[SerializeField]
	UILoadingImage loadImage = null;

	[SerializeField]
	UILabel loadLabel = null;

	[SerializeField]
	List<int> loadImageIds = null;

	//========================
	// Public メソッド
	//========================
	/// <summary>
	/// Open
	/// </summary>
	public override void Open()
	{
		base.Open();

		// Hides the loading image on open, so it is shown only while the cache is being cleaned.
		this.CloseLoadImage();
	}

	/// <summary>
	/// Close
	/// </summary>
	public override void Close()
	{
		base.Close();
	}

	/// <summary>
	/// 項目選択の終了
	/// </summary>
	void OnClose()
	{
		this.Close();
	}

	/// <summary>
	/// 項目選択（キャッシュクリア）
	/// </summary>
	private void OnCleanCache()
	{
		// Cleaning starts only if the user confirms.
		CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(4, 8), () => {
			this.StartCoroutine(this.CacheCleanProcess());
		}, null);
    }

    /// <summary>
    /// キャッシュの整理
    /// </summary>
    private IEnumerator CacheCleanProcess()
    {
        // 「キャッシュを削除しています」表示
        this.OpenLoadImage(StringTableHelper.GetStringData(4, 10));
        // 0.3秒ディレイ

        yield return new WaitForSeconds(0.3f);
        // 表示されているWindowを削除する
        WindowManager.DeleteInactiveWindowAll();

        // 0.3秒ディレイ
        yield return new WaitForSeconds(0.3f);
        // バンドルの削除
        Game.NewResources.ResourcesManager manager = SingletonClass<Game.NewResources.ResourcesManager>.GetInstance();
        // Each step is separated by 0.3-second waits while the loading image stays on screen.
        manager.UnloadAssetBundles();
        // 0.3秒ディレイ
        yield return new WaitForSeconds(0.3f);
        // Unity標準キャッシュクリア
        Caching.CleanCache();
        // 次フレーム待ち
        yield return null;
        // 「キャッシュを削除しました。」表示
        CommonDialog.Open_Ok(StringTableHelper.GetStringData(4, 9), (result, select_btn, dialog) => {
            // The loading image stays until the user dismisses the done dialog.
            this.CloseLoadImage();
            dialog.Close();
        });
    }

    private void OpenLoadImage(string label)
    {
        this.loadImage.gameObject.SetActive(true);

		// Random.Range with ints excludes the upper bound, so the index runs from 0 to Count - 1;
		// with no IDs set, no picture is set up.
		if (loadImageIds != null && loadImageIds.Count > 0) {
			var index = UnityEngine.Random.Range(0, this.loadImageIds.Count);
			this.loadImage.SetupPicture(this.loadImageIds[index]);
		}

        this.loadLabel.text = label;
    }

    private void CloseLoadImage()
    {
        this.loadImage.gameObject.SetActive(false);
    }
}
