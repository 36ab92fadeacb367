// Stand-in for the Everyplay gameplay-recording SDK (a device recorder, not rebuilt here):
// recording is not supported on this machine, so nothing is recorded and no event is raised;
// metadata is kept as given.
using System;
using System.Collections.Generic;

public static class Everyplay
{
	private static readonly Dictionary<string, object> metadata = new Dictionary<string, object>();

	public static event Action RecordingStarted;
	public static event Action RecordingStopped;
	public static event Action<bool> ReadyForRecording;

	public static void SnapshotRenderbuffer() { }

	public static bool IsSupported() { return false; }

	public static bool IsRecordingSupported() { return false; }

	public static bool IsRecording() { return false; }

	public static void StartRecording() { }

	public static void StopRecording() { }

	public static void ShowSharingModal() { }

	public static void SetMetadata(string key, object value)
	{
		metadata[key] = value;
	}
}
