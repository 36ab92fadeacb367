using UnityEngine;

using Griffon.Models;

/// <summary> WebView利用ウィンドウ </summary> 
public class WebViewWindow :  WindowBase
{
	[SerializeField]
	private UIWebView webView;

	private string url;

	/// <summary> ウィンドウを開く </summary>
	public static void OpenWindow( string url )
	{
		WindowManager.PerformedToCreateAndWindow<WebViewWindow>(
			(window) => {
				window.Setup( url );
				window.Open();
			},
			Window.WindowIndex.WebViewWindow );
	}

	/// <summary>  设定 </summary>
	/// <param name="url">URL</param>
	public void Setup( string url )
	{
		this.url = url;
	}
	
	/// <summary> 表示開始時処理 </summary>
	protected override void Opened()
	{
		base.Opened();

		// Visibility and the load are done in OnOpen so they happen only when opening is allowed.
		webView.OnOpen = (IWebView view) => {
			view.SetVisibility( true );
			view.LoadURL( url );
		};
		webView.OpenWebView();
	}

	/// <summary> WebViewを閉じる </summary>
	public override void Close()
	{
		// Passing true restores the default handlers so this window's URL handler is not reused.
		webView.CloseWebView( true );
		base.Close();
	}

	/// <summary> クローズをクリックしたときの処理 </summary>
	private void OnClickClose()
	{
		Close();
	}
}
