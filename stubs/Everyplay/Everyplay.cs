// Stand-in for the Everyplay gameplay-recording SDK (a device recorder, not rebuilt here):
// nothing is recorded.
public static class Everyplay
{
	public static void SnapshotRenderbuffer() { }
}
