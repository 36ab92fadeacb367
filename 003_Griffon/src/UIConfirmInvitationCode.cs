/*
 * Invitation-code window. Opening it clears the labels, hides the share buttons and locks the
 * campaign button. It then subscribes to the invitation-code model, requests that model's data,
 * and sets up the web view to load a URL built from that data. Opened starts a coroutine that
 * waits until the model's change callback has fired, and only then opens the web view, so the URL
 * is built after the data has arrived. The change callback fills the code label and allows
 * campaign-code entry only while no code is registered. A submitted code goes to the invite-item
 * model; its callback shows the items received and closes this window.
 */
using System;
using System.Collections;
using UnityEngine;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

public class UIConfirmInvitationCode : WindowBase 
{
	[SerializeField]
	private UIWebView webView;
	
	/// <summary>
	/// 招待コード表示用ラベル
	/// </summary>
	[SerializeField]
	private UILabel codeLabel;
    
	/// <summary>
	/// キャンペーンコード入力フォーム
	/// </summary>
	[SerializeField]
	private UIInput campaignInput;
    
	/// <summary>
	/// キャンペーンコード入力フォームディフォルトラベル
	/// </summary>
	[SerializeField]
	private UILabel campaignLabel;
    
	/// <summary>
	/// キャンペーンコード入力ボタンラベル
	/// </summary>
	[SerializeField]
	private UILabel campaignButtonLabel;
    
	[SerializeField]
	private GameButton campaignButton;
	
	[SerializeField]
	private GameButton copyButton;
	
	[SerializeField]
	private GameButton kakaoLinkButton;
	
	[SerializeField]
	private GameButton smsButton;

	/// <summary>
	/// Optional close handler. When it is set, OnClose calls it instead of closing the window
	/// itself. Close and OnDestroy reset it to null.
	/// </summary>
	public Action<UIConfirmInvitationCode> NotifyClose;
	
	/// <summary>
	/// Set by the model's change callback. ReadyWebView polls it every frame before it opens the
	/// web view.
	/// </summary>
	private bool isInfoUpdated = false;
	
	public override void Open()
	{
		isInfoUpdated = false;

		campaignLabel.text = string.Empty;
		codeLabel.text = string.Empty;
		campaignButtonLabel.text = string.Empty;

		base.Open();

		copyButton.gameObject.SetActive(false);
		kakaoLinkButton.gameObject.SetActive(false);
		smsButton.gameObject.SetActive(false);
		campaignButton.SetFunctionLock(true);
		
		Griffon.Models.InvitationCodeModel model = Griffon.Models.InvitationCodeModel.Get();
		// Removing the handler before adding it keeps a single subscription when Open runs again
		// without a Close in between.
		model.OnChange -= UpdateConfirmInvitationCode;
		model.OnChange += UpdateConfirmInvitationCode;
		
		model.Request();
		
		// Runs when the web view opens. The query string carries the code, the success count and a
		// 1/0 registered flag, e.g.
		// ?InvitationCode=X&InvitationSuccessCount=3&RegisteredInvitationCode=0.
		webView.OnOpen = (view) => 
		{
			Griffon.Models.InvitationCodeModel mdl = Griffon.Models.InvitationCodeModel.Get();
			
			view.SetVisibility(true);
			string url = UIWebView.GetUrl(UIWebView.UrlType.Invitation) + "?";
			url += "InvitationCode=" + mdl.InvitationCode + "&";
			url += "InvitationSuccessCount=" + mdl.InvitationSuccessCount.ToString() + "&";
			
			// 招待コードを入力したかのフラグ
			url += "RegisteredInvitationCode=" + (mdl.RegisteredInvitationCode ? 1 : 0).ToString();

			view.LoadURL(url);
		};
		// Keeps the web view closed until ReadyWebView opens it after the model data has arrived.
		webView.CloseWebView (false);
	}
	
	protected override void Opened()
	{
		StartCoroutine (this.ReadyWebView ());

		base.Opened();
	}
	
	private IEnumerator ReadyWebView()
	{
		// Wait until model info.
		while (!isInfoUpdated) { yield return null; }
		
		webView.OpenWebView ();
		yield break;
	}
	
	public override void Close()
	{
		Griffon.Models.InvitationCodeModel model = Griffon.Models.InvitationCodeModel.Get();
		model.OnChange -= UpdateConfirmInvitationCode;

		webView.CloseWebView (true);
		isInfoUpdated = false;
		NotifyClose = null;
		campaignInput.text = String.Empty;
		
		base.Close();
	}

	private void OnDestroy()
	{
		Griffon.Models.InvitationCodeModel model = Griffon.Models.InvitationCodeModel.Get();
		model.OnChange -= UpdateConfirmInvitationCode;
		NotifyClose = null;
	}
	
	private void UpdateConfirmInvitationCode(Griffon.Models.InvitationCodeModel model)
	{
		isInfoUpdated = true;
		
		codeLabel.text = model.InvitationCode;
		
		// 入力終了したかどうか (変更不可制御)
		bool isFinishedCode = model.RegisteredInvitationCode;
		// Once the model reports a registered code, the button stays locked and the input
		// disabled, and the button label switches to the already-entered text.
		campaignButton.SetFunctionLock(isFinishedCode);
		campaignInput.enabled = !isFinishedCode;

		if( isFinishedCode )
		{
			campaignButtonLabel.text = StringTableHelper.GetStringData(44u, 11u); // 入力済み
		}
		else
		{
			campaignButtonLabel.text = StringTableHelper.GetStringData(44u, 9u);  // 決定通常
		}
	}
	
	/// <summary>
	/// Unlocks the button and the input, then submits the code. DecisionCode reads the input text
	/// and passes it on before the fields are cleared below.
	/// </summary>
	private void OnSubmitCampaignCode()
	{
		bool campaignFunctionLock = false;
		campaignButton.SetFunctionLock(campaignFunctionLock);
		campaignButton.ResetStatus();
		campaignInput.enabled = !campaignFunctionLock;

		DecisionCode();
		campaignInput.text = String.Empty;
		campaignLabel.text = String.Empty;
	}
	
	private void OnClose(GameObject gameobject)
	{
		if (NotifyClose != null) {
			NotifyClose (this);
		} else {
			Close();
		}

	}
	
	private void OnCodeCopy(GameObject gameobject)
	{
		Griffon.Utility.CopyToClipboard(codeLabel.text);
	}
	
	private void DecisionCode()
	{
		// Empty input sends no request, so only the field reset in OnSubmitCampaignCode takes
		// effect.
		if( string.IsNullOrEmpty(campaignInput.text) ) 
		{
			return;
		}
		
		Griffon.Models.InviteItemModel.Get().UpdateInvitationCode(
			campaignInput.text, 
			() => {
			
			// Shows the received items in a separate window, then closes this one through OnClose
			// so that a NotifyClose handler is used when one is set.
			WindowManager.PerformedToCreateAndWindow<UIAcquisitionItemList>(
				(wnd) => { wnd.RequestOpen(
						Griffon.Models.InviteItemModel.Get().AcquisitionInviteItemList, 
						StringTableHelper.GetStringData(44u, 26u) /* 手に入れたアイテム */, 
						StringTableHelper.GetStringData(44u, 22u) /* つながりコード通常 */, 
						StringTableHelper.GetStringData(44u, 24u) /* 次のメッセージ*/); },
				Window.WindowIndex.AcquisitionItemList);

			OnClose(this.gameObject);
		});
	}
	
	private void OnTwitter(GameObject gameobject)
	{
		// nop
	}
	
	private void OnLine(GameObject gameobject)
	{
		// nop
	}
	
	private void OnFaceBook(GameObject gameobject)
	{
		// nop
	}
	
	private void OnKakaoLink(GameObject gameobject)
	{
		// nop
	}
	
	private void OnSms(GameObject gameobject)
	{
		// nop
	}

	private void Update()
	{
		// Polled every frame. A web-view message with the path "Reviewed" starts a review request
		// as a task on the network manager's web runner.
		webView.WebView.PollMessage(msg =>
		{
			if (msg.Path == "Reviewed") // This is a reward message.
			{
				// Request receiving gift item.
				GWAPIInterface client = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
				Task task = GWAPIApiExtensions.ReviewAsync(client);
				Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
			}
		});
	}
}
