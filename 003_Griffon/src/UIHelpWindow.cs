/*
 * Opens an embedded web view showing the top page when the window opens, and closes the web view
 * before the window closes.
 */
using UnityEngine;

public class UIHelpWindow : WindowBase
{
	[SerializeField]
	private UIWebView webView;

	protected override void Opened ()
	{
		base.Opened ();
	  
	  webView.OnOpen = (view) => 
	  {
		  view.SetVisibility(true);
		  view.LoadURL(UIWebView.GetUrl(UIWebView.UrlType.TopPage));
	  };

		webView.OpenWebView ();

	}

	public override void Close()
	{
		webView.CloseWebView (true);
		base.Close ();
	}


	void OnClickClose()
	{
		Close();
	}
}
