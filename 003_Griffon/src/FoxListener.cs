using UnityEngine;
using Griffon.Models;

/// <summary>
/// A trivial MonoBehaviour to handle Fox SDK lifecycle.
/// </summary>
public class FoxListener : MonoBehaviour
{
	/// <summary>
	/// The conversion is sent before the first session start on every Awake.
	/// </summary>
	void Awake () 
	{
		//Send Conversion
		FoxSDK.SendConversion();
		// Enable automatic session management.
		FoxSDK.SendStartSession();
	}
	
	void OnApplicationPause(bool pause)
	{
		// Pausing ends the session and resuming opens a new one, so sessions are split at every
		// background and foreground switch.
		if (pause) 
		{
			FoxSDK.SendEndSession();
		} 
		else 
		{
			// Software resumed. Start a new session.
			FoxSDK.SendStartSession();
		}
	}
	
	void OnApplicationQuit() 
	{
		// Send End session on termination.
		FoxSDK.SendEndSession();
	}
}
