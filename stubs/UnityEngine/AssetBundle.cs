// Stand-in for UnityEngine.AssetBundle and Caching (Unity engine): a bundle holds the assets a
// run puts in it, by name (none unless given); the download cache is always ready and holds
// nothing. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AssetBundle : Object
	{
		Dictionary<string, Object> m_assets = new Dictionary<string, Object>();

		/// <summary>Puts an asset in the bundle under a name, as building the bundle would.</summary>
		public void Add(string name, Object asset) { m_assets[name] = asset; }
		public Object Load(string name) { return m_assets.TryGetValue(name, out Object o) ? o : null; }
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects) foreach (Object o in m_assets.Values) Destroy(o);
			m_assets.Clear();
		}
	}

	public static class Caching
	{
		public static bool ready { get { return true; } }
		public static bool IsVersionCached(string url, int version) { return false; }
		public static bool CleanCache() { return true; }
	}
}
