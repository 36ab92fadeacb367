using System;
using UnityEngine;

/// <summary>
/// Holds the local notification service the game schedules its reminders with, and tells of a
/// notification that arrived (title, message), as PushNotificationListener does for push.
/// </summary>
public class LocalNotificationListener : MonoBehaviour
{
	public event Action<string, string> OnNotification;

	public ILocalNotification LocalNotification
	{
		get;
		private set;
	}

	void Awake()
	{
		OnNotification += (title, message) => { };
		LocalNotification = new UnityLocalNotification();
	}
}
