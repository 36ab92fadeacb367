/*
 * Both methods have empty bodies; this class is chosen instead of the Android one when not
 * building for Android.
 */
using UnityEngine;

public class UnityPluginUtilities : IPluginUtilities
{
	public UnityPluginUtilities()
	{
	}

	public void CopyToClipboard(string text)
	{
	}

	public void PluginSendSMS(string message, string errorMessage)
	{
	}
}
