// Stand-in for UnityEngine.Resources (Unity engine): assets under a Resources/ path. Nothing is
// loaded unless a run registers it (Resources.Register) or a file ships at that path beside the
// program (a TextAsset); otherwise a load gives null, as for a missing asset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_assets = new Dictionary<string, Object>();

		/// <summary>Folders searched for shipped resource files (path plus .bytes/.txt/.json).</summary>
		public static readonly List<string> SearchPaths = new List<string> { Path.Combine(AppContext.BaseDirectory, "Resources") };

		/// <summary>Makes an asset loadable at a path, as the editor's import would.</summary>
		public static void Register(string path, Object asset) { s_assets[path] = asset; }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (s_assets.TryGetValue(path, out Object o) && o && systemTypeInstance.IsInstanceOfType(o)) return o;
			if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
			{
				foreach (string dir in SearchPaths)
					foreach (string ext in new[] { ".bytes", ".txt", ".json", "" })
					{
						string file = Path.Combine(dir, path + ext);
						if (File.Exists(file)) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
					}
			}
			return null;
		}
		public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
		public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest { asset = Load(path, type), isDone = true }; }
		public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
		public static Object[] LoadAll(string path, Type type) { return s_assets.Where(kv => kv.Key.StartsWith(path) && type.IsInstanceOfType(kv.Value)).Select(kv => kv.Value).ToArray(); }
		public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }
		public static void UnloadAsset(Object assetToUnload) { }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
		/// <summary>The editor's asset database: there is none here, so nothing is found.</summary>
		public static Object LoadAssetAtPath(string assetPath, Type type) { return null; }
	}

	public class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	public class TextAsset : Object
	{
		readonly byte[] m_bytes;
		public TextAsset() : this(new byte[0]) { }
		public TextAsset(byte[] bytes) { m_bytes = bytes; }
		public TextAsset(string text) { m_bytes = System.Text.Encoding.UTF8.GetBytes(text); }
		public byte[] bytes { get { return m_bytes; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(m_bytes); } }
	}
}
