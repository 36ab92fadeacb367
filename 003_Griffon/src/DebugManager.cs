using System.Collections.Generic;

/// <summary>
/// The debug options the debug menu switches on and off. The debug info (the FPS display) is made
/// again at each scene start while its option is on, and takes the frame statistics a battle
/// measures.
/// </summary>
public class DebugManager
{
	public enum OptionTypes
	{
		DebugInfo,
	}

	private static DebugManager instance;

	private readonly HashSet<OptionTypes> shownOptions = new HashSet<OptionTypes>();

	public static void CreateInstance()
	{
		if (instance == null)
		{
			instance = new DebugManager();
		}
	}

	public static DebugManager GetInstance()
	{
		return instance;
	}

	public static bool IsMenuActive(OptionTypes option)
	{
		return instance.shownOptions.Contains(option);
	}

	public static void ShowUI(OptionTypes option, bool active)
	{
		if (active)
		{
			instance.shownOptions.Add(option);
		}
		else
		{
			instance.shownOptions.Remove(option);
		}
	}

	/// <summary>A new scene starts without the debug info window: makes it again if its option is on.</summary>
	public static void OnSceneStartCreateDebugInfo()
	{
		if (IsMenuActive(OptionTypes.DebugInfo))
		{
			WindowManager.CreateAndOpen(Window.WindowIndex.FPSDisplay);
		}
	}

	public void BeginStatsFrame()
	{
		FPSDisplay display = WindowManager.GetWindow<FPSDisplay>();
		if (display != null)
		{
			display.BeginStatsFrame();
		}
	}

	public void EndStatsFrame()
	{
		FPSDisplay display = WindowManager.GetWindow<FPSDisplay>();
		if (display != null)
		{
			display.EndStatsFrame();
		}
	}
}
