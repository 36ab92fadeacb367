/*
 * Parses a URL-like string into a path and a table of unescaped arguments. For example,
 * "open?x=1&y" gives Path "open", with x set to "1" and y set to an empty string.
 */
using System.Collections;
using UnityEngine;

public class WebViewMessage
{
	public WebViewMessage(string rawMessage)
	{
		// Only the first two parts are used, so any text after a second '?' is dropped.
		var pathAndArgs = rawMessage.Split("?"[0]);
		Path = pathAndArgs[0];
		Args = new Hashtable();
		if (pathAndArgs.Length > 1) {
			foreach (var arg in pathAndArgs[1].Split("&"[0])) {
				// The limit of two keeps later '=' in the value, so "a=b=c" maps a to "b=c". A
				// repeated key keeps its last value.
				var paramAndValue = arg.Split(new[] { "="[0] }, 2);
				Args[paramAndValue[0]] = paramAndValue.Length > 1 ? WWW.UnEscapeURL(paramAndValue[1]) : "";
			}
		}
	}

	public string Path { get; private set; }
	public Hashtable Args { get; private set; }
}
