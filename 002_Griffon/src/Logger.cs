/*
 * Static logging facade with a set of enabled level flags that starts as Warning plus Error and
 * can be widened or narrowed at run time. CriticalError writes straight to Unity's LogError. The
 * private Tracking helpers prefix a message with "TRACK : " and an optional bracketed action, then
 * route it to Log, LogWarning or LogError by level.
 */
using System;
using UnityEngine;

public static class Logger
{
	static Logger()
	{
		OutputLevel = Level.Warning | Level.Error;
	}

	[FlagsAttribute]
	public enum Level
	{
		Debug = 1,
		Warning = 2,
		Error = 4,
	}

	public static Level OutputLevel { get; set; }

	public static void SetOutputLevel(Level level, bool enable)
	{
		if (enable)
		{
			OutputLevel |= level;
		}
		else
		{
			// Clearing removes only the given bits: starting from the default Warning|Error (6),
			// disabling Warning leaves Error (4).
			OutputLevel &= ~level;
		}
	}

	public static void Debug(object message)
	{
	}
	public static void Debug(string action, object message)
	{
	}
	public static void Warning(object message)
	{
	}
	public static void Warning(string action, object message)
	{
	}
	public static void Error(object message)
	{
	}
	public static void Error(string action, object message)
	{
	}
	public static void CriticalError(object message)
	{
		UnityEngine.Debug.LogError(message);
	}

	private static void Tracking(Level level, object message)
	{
		Tracking(level, string.Empty, message);
	}

	private static void Tracking(Level level, string action, object message)
	{
		string tracking = string.Empty;
		if (string.IsNullOrEmpty(action))
		{
			tracking = "TRACK : " + message.ToString();
		}
		else
		{
			tracking = "TRACK : [" + action + "] : " + message.ToString();
		}
		// Levels are compared exactly, so a combined flag value such as Warning|Error matches no
		// branch and logs nothing.
		if (level == Level.Debug)
		{
			UnityEngine.Debug.Log(tracking);
		}
		else if (level == Level.Warning)
		{
			UnityEngine.Debug.LogWarning(tracking);
		}
		else if (level == Level.Error)
		{
			UnityEngine.Debug.LogError(tracking);
		}
	}
}
