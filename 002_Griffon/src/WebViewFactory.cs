/*
 * Every call builds a new Android-backed IWebView with its own Java object.
 */
using UnityEngine;

public static class WebViewFactory
{
	public static IWebView Create()
	{
		return new AndroidWebView();
	}
}
