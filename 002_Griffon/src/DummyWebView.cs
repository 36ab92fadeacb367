/*
 * Stands in for the native web view with a blank window whose size is set by SetRect. Loading
 * URLs, user agents and messages do nothing, and IsLoading always reports false.
 */
using System;
using UnityEngine;

public class DummyWebView : IWebView
{
	private GameObject Window { get; set; }
	private DummyWebViewWindow View { get; set; }

	public void AddApplicationUserAgent(string additionalUserAgent)
	{
	}

	public void Create()
	{
		// Repeated Create calls keep the existing window instead of making a second one.
		if (Window == null) {
			Window = new GameObject("DummyWebViewWindow");
			View = Window.AddComponent<DummyWebViewWindow>();
		}
	}

	public void Destroy()
	{
		// After this, the null checks in SetVisibility and SetRect make those calls do nothing
		// until Create runs again.
		UnityEngine.Object.DestroyObject(Window);
		Window = null;
		View = null;
	}

	public void LoadURL(string url)
	{
	}

	public void SetVisibility(bool visibility)
	{
		if (Window != null) {
			Window.SetActive(visibility);
		}
	}

	/// <summary>
	/// The window uses the third and fourth values as width and height.
	/// </summary>
	public void SetRect(int left, int top, int right, int bottom)
	{
		if (View != null) {
			View.SetRect(left, top, right, bottom);
		}
	}

	public void PollMessage(Action<WebViewMessage> onHandleMessage)
	{
	}

	public bool IsLoading()
	{
		return false;
	}
}
