// Stand-in for UnityEngine.Object (Unity engine): names, instance IDs, Destroy, DontDestroyOnLoad,
// Instantiate and FindObjectOfType over the objects that EngineLoop keeps. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextID = 1;
		internal int m_instanceID = NextID();
		internal static int NextID() { return System.Threading.Interlocked.Increment(ref s_nextID); }
		internal bool m_destroyed;
		string m_name = "";

		public virtual string name { get { return m_name; } set { m_name = value ?? ""; } }
		public HideFlags hideFlags { get; set; }
		public int GetInstanceID() { return m_instanceID; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		public override int GetHashCode() { return m_instanceID; }
		public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && m_destroyed); }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.m_destroyed;
			bool bNull = ReferenceEquals(b, null) || b.m_destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.m_destroyed; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj) EngineLoop.ScheduleDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (obj) EngineLoop.DestroyNow(obj); }
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
		public static void DestroyObject(Object obj) { Destroy(obj); }
		public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go) go.transform.root.gameObject.m_dontDestroyOnLoad = true;
		}

		public static Object Instantiate(Object original) { return EngineLoop.Clone(original, null, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return EngineLoop.Clone(original, position, rotation, null); }
		public static Object Instantiate(Object original, Transform parent) { return EngineLoop.Clone(original, null, null, parent); }
		public static T Instantiate<T>(T original) where T : Object { return (T)EngineLoop.Clone(original, null, null, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)EngineLoop.Clone(original, position, rotation, null); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)EngineLoop.Clone(original, null, null, parent); }

		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in EngineLoop.Objects)
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.m_components)
					if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) found.Add(c);
			}
			found.AddRange(EngineLoop.Assets.Where(a => a && type.IsInstanceOfType(a)));
			return found.ToArray();
		}

		internal virtual void OnDestroyed() { }
	}

	[Flags]
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }
}
