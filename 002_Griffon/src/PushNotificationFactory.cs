public static class PushNotificationFactory
{
	public static IPushNotification Create()
	{
		#if UNITY_ANDROID
			return new AndroidPushNotification();
		#else
			return new MockPushNotification();
		#endif
	}
}
