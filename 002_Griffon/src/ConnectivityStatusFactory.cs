/// <summary>
/// Always returns a new Android-backed instance; the dummy implementation is never chosen here.
/// </summary>
public static class ConnectivityStatusFactory {
	public static IConnectivityStatus Create() {
		return new AndroidConnectivityStatus();
	}
}
