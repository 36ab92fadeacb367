/*
 * Loads the info page into a web view once the window has opened, and closes the web view before
 * the window itself closes.
 */
using UnityEngine;

public class NewsWindow : WindowBase
{
	[SerializeField]
	UIWebView webView;

	protected override void Opened()
	{
		base.Opened();
		this.webView.OnOpen = (view) =>
		{
			view.SetVisibility(true);
			view.LoadURL(UIWebView.GetUrl(UIWebView.UrlType.Info));
		};
		this.webView.OpenWebView();
	}

	public override void Close()
	{
		this.webView.CloseWebView(true);
		base.Close();
	}

	private void OnClickClose()
	{
		Close();
	}
}
