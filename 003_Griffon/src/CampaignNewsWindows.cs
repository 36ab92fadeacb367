/*
 * Loads the campaign info page into a web view once the window has opened and closes that view
 * before the window itself closes. The campaign button opens a string-table link externally.
 */
using UnityEngine;

public class CampaignNewsWindows : WindowBase
{
	[SerializeField]
	UIWebView webView;

	protected override void Opened()
	{
		base.Opened();
		this.webView.OnOpen = (view) =>
		{
			view.SetVisibility(true);
			view.LoadURL(UIWebView.GetUrl(UIWebView.UrlType.CampaignInfo));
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

	private void OnClickCampaignButton()
	{
		Application.OpenURL(StringTableHelper.GetStringData(61u, 3u));
	}
}
