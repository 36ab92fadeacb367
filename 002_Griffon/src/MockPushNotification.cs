/// <summary>
/// Push notifications off a device: nothing registers, so there is nothing to clear.
/// </summary>
public class MockPushNotification : IPushNotification
{
	public void Register()
	{
	}

	public void Unregister()
	{
	}

	public void Clear()
	{
	}
}
