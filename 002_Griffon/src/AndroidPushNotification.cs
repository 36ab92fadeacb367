/*
 * Forwards push registration and unregistration to one Java plugin object created in the
 * constructor; register passes the sender id field, while Clear does nothing.
 */
using UnityEngine;

public class AndroidPushNotification : IPushNotification
{
    private string senderId = "YOUR_GCM_SENDER_ID";

    public AndroidPushNotification()
	{
		PushNotification = new AndroidJavaObject("com.lanvania.solleren.griffon.PushNotificationPlugin");
    }

	private AndroidJavaObject PushNotification { get; set; }

	public void Register()
	{
		PushNotification.Call("register", senderId);
	}

	public void Unregister()
	{
		PushNotification.Call("unregister");
    }

	public void Clear()
	{
	}
}
