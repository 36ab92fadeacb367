// Stand-in for UnityEngine.Time (Unity engine): the frame clock, advanced by EngineLoop one fixed
// step a frame (scaled by timeScale). Not Unity's code.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get { return time - EngineLoop.LevelLoadTime; } }
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static int frameCount { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float fixedTime { get { return time; } }
		public static float maximumDeltaTime { get; set; } = 0.33333334f;
		public static float smoothDeltaTime { get { return deltaTime; } }
		/// <summary>Seconds one frame of EngineLoop lasts (unscaled).</summary>
		public static float frameStep { get; set; } = 1f / 60f;
	}
}
