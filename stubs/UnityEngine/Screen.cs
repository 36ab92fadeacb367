// Stand-in for UnityEngine.Screen, SleepTimeout, SystemInfo and the old movie player (Unity
// engine): a fixed-size desktop window that keeps the orientation and sleep setting it is given,
// and this machine's system description. Playing a movie is logged. Not Unity's code.
using System;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3, AutoRotation = 5 }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class SystemInfo
	{
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static string deviceModel { get { return "PC"; } }
	}

	public static class iPhoneUtils
	{
		public static void PlayMovie(string path, Color bgColor, iPhoneMovieControlMode controlMode, iPhoneMovieScalingMode scalingMode) { Debug.Log("PlayMovie " + path); }
	}

	public enum iPhoneMovieControlMode { CancelOnInput = 2 }
	public enum iPhoneMovieScalingMode { AspectFit = 1 }
}
