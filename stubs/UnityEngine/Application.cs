// Stand-in for UnityEngine.Application and PlayerPrefs (Unity engine): a desktop player (so the
// game's platform branches take their non-device path), and preferences kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
	public enum SystemLanguage { Japanese = 22, English = 10, Unknown = 42 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get; internal set; } = true;
		public static bool isMobilePlatform { get { return false; } }
		public static bool runInBackground { get; set; }
		public static int targetFrameRate { get; set; } = -1;
		public static string version { get; set; } = "1.0.0";
		public static string unityVersion { get { return "stand-in"; } }
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.Japanese;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		// The player makes both folders before the game runs.
		static string s_persistentDataPath = Folder(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "griffon-persistent"));
		static string s_temporaryCachePath = Folder(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "griffon-cache"));
		static string Folder(string path) { System.IO.Directory.CreateDirectory(path); return path; }
		public static string persistentDataPath { get { return s_persistentDataPath; } set { s_persistentDataPath = Folder(value); } }
		public static string temporaryCachePath { get { return s_temporaryCachePath; } set { s_temporaryCachePath = Folder(value); } }
		public static string dataPath { get; set; } = AppContext.BaseDirectory;
		public static string streamingAssetsPath { get { return System.IO.Path.Combine(dataPath, "StreamingAssets"); } }
		public static string loadedLevelName { get { return EngineLoop.LoadedLevelName; } }
		public static int loadedLevel { get { return EngineLoop.LoadedLevel; } }
		public static bool isLoadingLevel { get { return false; } }
		public static event Action<string, string, LogType> logMessageReceived;

		public static void LoadLevel(string name) { EngineLoop.LoadLevel(name, false); }
		public static void LoadLevel(int index) { EngineLoop.LoadLevel(index.ToString(), false); }
		public static void LoadLevelAdditive(string name) { EngineLoop.LoadLevel(name, true); }
		public static AsyncOperation LoadLevelAsync(string name) { EngineLoop.LoadLevel(name, false); return new AsyncOperation { isDone = true }; }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { EngineLoop.LoadLevel(name, true); return new AsyncOperation { isDone = true }; }
		public static void Quit() { Debug.Log("Application.Quit"); EngineLoop.QuitRequested = true; }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
		internal static void RaiseLog(string condition, string stackTrace, LogType type) { logMessageReceived?.Invoke(condition, stackTrace, type); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { s_values[key] = value; }
		public static void SetFloat(string key, float value) { s_values[key] = value; }
		public static void SetString(string key, string value) { s_values[key] = value; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return s_values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return s_values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return s_values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static bool HasKey(string key) { return s_values.ContainsKey(key); }
		public static void DeleteKey(string key) { s_values.Remove(key); }
		public static void DeleteAll() { s_values.Clear(); }
		public static void Save() { }
	}
}
