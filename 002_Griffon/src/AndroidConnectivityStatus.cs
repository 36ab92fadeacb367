/*
 * Wraps a Java plugin object through Unity's Android bridge and forwards each connectivity query
 * to it by method name, returning its bool or int result unchanged.
 */
using UnityEngine;

public class AndroidConnectivityStatus : IConnectivityStatus {
	public AndroidConnectivityStatus() {
		// Created once here and reused by every later call, so each instance holds a single Java
		// object.
		this.ConnectivityStatus = new AndroidJavaObject("com.solleren.unity3d.ConnectivityStatusPlugin");
	}

	#region ConnectivityStatus component

	AndroidJavaObject ConnectivityStatus { get; set; }

	#endregion ConnectivityStatus component

	#region IConnectivityStatus implementation

	public void Start() {
		this.ConnectivityStatus.Call("start");
	}

	public bool IsConnected() {
		// Method names must match the Java side exactly.
		return this.ConnectivityStatus.Call<bool>("isConnected");
	}

	public bool IsMobileConnected() {
		return this.ConnectivityStatus.Call<bool>("isMobileConnected");
	}

	public bool IsWifiConnected() {
		return this.ConnectivityStatus.Call<bool>("isWifiConnected");
	}

	public int GetWifiWaveLevel() {
		return this.ConnectivityStatus.Call<int>("getWifiWaveLevel");
	}

	public int GetMobileWaveLevel() {
		return this.ConnectivityStatus.Call<int>("getMobileWaveLevel");
	}

	#endregion IConnectivityStatus implementation
}
