// Does Unity's part for the launch scene, and nothing more: creates the objects that scene holds
// (an inactive GameMainObject carrying the billing plug-in's listener and the Noah handler, with its
// serialized fields set as the scene sets them; the StartScene whose gameMainObject points at it),
// runs the engine stand-in's frame loop for a bounded number of frames, and prints the log until
// the title scene is loaded. Prefabs stand as the editor holds them, as blank placeholders: the
// common UI root with the managers the game reaches through MonoInstance, the scene fade, the
// loading overlay, and the snapshot manager.
using System;
using System.Reflection;
using UnityEngine;

public static class LaunchScene
{
	/// <summary>The frame budget of a run.</summary>
	public const int Frames = 600;

	/// <summary>Creates the launch scene's objects.</summary>
	public static GameMainObject Create()
	{
		GameObject commonUIRoot = EngineLoop.NewPrefab("CommonUIRoot");
		foreach (Type manager in new[] { typeof(SceneManager), typeof(WindowManager), typeof(FadeManager), typeof(UIFadeManager), typeof(LoadingFadeManager), typeof(SoundManager), typeof(UIEffectRoot) })
			commonUIRoot.AddComponent(manager);

		GameObject fade = EngineLoop.NewPrefab("Fade");
		var uiFade = fade.AddComponent<UIFade>();
		SetSerializedField(uiFade, "fadeAnimation", fade.AddComponent<Animation>());
		SetSerializedField(uiFade, "fadeInClipNames", new[] { "FadeIn" });
		SetSerializedField(uiFade, "fadeOutClipNames", new[] { "FadeOut" });
		commonUIRoot.GetComponent<FadeManager>().fadePrefab = fade;

		GameObject loading = EngineLoop.NewPrefab("Loading");
		var loadingWindow = loading.AddComponent<Loading>();
		SetSerializedField(loadingWindow, "anim", loading.AddComponent<SpriteFrameAnimation>());
		SetSerializedField(loadingWindow, "tips", loading.AddComponent<UILabel>());
		commonUIRoot.GetComponent<SceneManager>().m_loadingPrefab = loading;

		GameObject snapshotManager = EngineLoop.NewPrefab("SnapshotManager");
		snapshotManager.AddComponent<SnapshotManager>();

		var mainObject = new GameObject("GameMainObject");
		mainObject.SetActive(false);
		var game = mainObject.AddComponent<GameMainObject>();
		mainObject.AddComponent<InAppPurchaseListener>();
		game.NoahHandle = mainObject.AddComponent<NoahHandler>();
		SetSerializedField(game, "commonUIRootPrefab", commonUIRoot);
		SetSerializedField(game, "snapshotManagerPrefab", snapshotManager);
		// The action server is on this machine.
		SetSerializedField(game, "actionSvHost", "localhost");
		new GameObject("StartScene").AddComponent<StartScene>().gameMainObject = game;
		return game;
	}

	// As the scene file sets a [SerializeField] field.
	static void SetSerializedField(object target, string name, object value)
	{
		target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}
}

static class Program
{
	static int Main()
	{
		LaunchScene.Create();
		bool loaded = EngineLoop.RunUntil(() => EngineLoop.LoadedLevels.Contains("TitleScene"), LaunchScene.Frames);
		Console.WriteLine(loaded ? "TitleScene loaded after " + Time.frameCount + " frames" : "TitleScene not loaded within " + LaunchScene.Frames + " frames");
		return loaded ? 0 : 1;
	}
}
