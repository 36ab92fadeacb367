/*
 * Forwards each IWebView call by name to a Java web view object through Unity's Android bridge,
 * passing the arguments unchanged. Messages come from polling rather than callbacks. Each
 * PollMessage fetches one raw string from the Java side and parses it into a WebViewMessage for
 * the handler.
 */
using UnityEngine;

public class AndroidWebView : IWebView
{
	public AndroidWebView()
	{
		WebViewObject = new AndroidJavaObject("com.solleren.UtilityPlugin.CustomWebView");
	}

	/// <summary>
	/// Created once per instance in the constructor. Every method below calls through this same
	/// Java object.
	/// </summary>
	private AndroidJavaObject WebViewObject { get; set; }

	public void AddApplicationUserAgent(string additionalUserAgent)
	{
		WebViewObject.Call("addApplicationUserAgent", additionalUserAgent);
	}

	public void Create()
	{
		WebViewObject.Call("create");
	}

	public void Destroy()
	{
		WebViewObject.Call("destroy");
	}

	public void LoadURL(string url)
	{
		WebViewObject.Call("loadURL", url);
	}

	public void SetVisibility(bool visibility)
	{
		WebViewObject.Call("setVisibility", visibility);
	}

	public void SetRect(int left, int top, int width, int height)
	{
		// The last two values are a width and a height, not a right and bottom edge.
		WebViewObject.Call("setRect", left, top, width, height);
	}

	public void PollMessage(System.Action<WebViewMessage> onHandleMessage)
	{
		if (onHandleMessage != null) {
			// One Java call yields one string. It is parsed and handed to the handler in the same
			// call, so the caller decides how often messages are read.
			var message = WebViewObject.Call<string>("pollMessage");
			onHandleMessage(new WebViewMessage(message));
		}
	}

	public bool IsLoading()
	{
		return WebViewObject.Call<bool>("IsLoading");
	}
}
