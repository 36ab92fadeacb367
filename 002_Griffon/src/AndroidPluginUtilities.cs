/*
 * Sends clipboard copy and SMS requests to Android Java plugin classes, creating a new Java object
 * for each call and disposing it afterwards.
 */
using UnityEngine;


class AndroidPluginUtilities : IPluginUtilities
{
	public AndroidPluginUtilities()
	{
	}

	public void CopyToClipboard(string text)
	{
		// The using block releases the Java reference once the single call returns.
		using( var pluginClass = new AndroidJavaObject( "com.solleren.UtilityPlugin.Clipboard" ) )
		{
			pluginClass.Call( "CopyToClipboard", text );
		}
	}

	public void PluginSendSMS(string message, string errorMessage)
	{
		using( var pluginClass = new AndroidJavaObject( "com.solleren.UtilityPlugin.Message" ) )
		{
			pluginClass.Call( "SendSMS", message, errorMessage );
		}
	}
}
