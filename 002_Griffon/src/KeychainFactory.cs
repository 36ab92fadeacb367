using UnityEngine;

/// <summary>
/// Off a device there is no keychain: values are kept in PlayerPrefs.
/// </summary>
public static class KeychainFactory
{
	public static IKeychain Create()
	{
		return new PlayerPrefsKeychain();
	}

	class PlayerPrefsKeychain : IKeychain
	{
		public void Reset(string key)
		{
			PlayerPrefs.DeleteKey(key);
		}

		public string Read(string key)
		{
			return PlayerPrefs.GetString(key, "");
		}

		public void Write(string key, string value)
		{
			PlayerPrefs.SetString(key, value);
		}
	}
}
