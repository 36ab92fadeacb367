// Stand-in for UnityEngine.AssetBundle and Caching (Unity engine): a bundle holds no assets; the
// download cache is always ready and holds nothing. Not Unity's code.
namespace UnityEngine
{
	public sealed class AssetBundle : Object
	{
		public Object Load(string name) { return null; }
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	public static class Caching
	{
		public static bool ready { get { return true; } }
		public static bool IsVersionCached(string url, int version) { return false; }
		public static bool CleanCache() { return true; }
	}
}
