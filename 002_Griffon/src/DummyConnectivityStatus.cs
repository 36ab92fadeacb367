/// <summary>
/// Implements the interface without any platform call: Start does nothing, every connectivity check
/// returns false and both wave levels return 0.
/// </summary>
public class DummyConnectivityStatus : IConnectivityStatus {

	#region IConnectivityStatus implementation

	public void Start() { }

	public bool IsConnected() {
		return false;
	}

	public bool IsMobileConnected() {
		return false;
	}

	public bool IsWifiConnected() {
		return false;
	}

	public int GetWifiWaveLevel() {
		return 0;
	}

	public int GetMobileWaveLevel() {
		return 0;
	}

	#endregion IConnectivityStatus implementation
}
