// Stand-in for UnityEngine.GameObject (Unity engine): a named object holding components, with
// active state, tag and layer, kept by EngineLoop. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_dontDestroyOnLoad;
		/// <summary>False for a prefab (EngineLoop.NewPrefab), which stands outside the scene.</summary>
		internal readonly bool m_inScene;
		bool m_activeSelf = true;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (Type t in components) AddComponent(t);
		}
		internal GameObject(string name, bool register)
		{
			this.name = name;
			AddComponentInternal(typeof(Transform), false);
			m_inScene = register;
			if (register) EngineLoop.Register(this);
		}

		public Transform transform { get { return (Transform)m_components[0]; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool activeSelf { get { return m_activeSelf; } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public bool activeInHierarchy
		{
			get { return m_activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public bool isStatic { get; set; }

		public void SetActive(bool value)
		{
			if (value == m_activeSelf) return;
			var before = EngineLoop.ActiveStates(this);
			m_activeSelf = value;
			EngineLoop.OnActiveChanged(before);
		}
		internal void SetActiveSilently(bool value) { m_activeSelf = value; }
		public void SetActiveRecursively(bool state)
		{
			foreach (Transform t in transform.GetComponentsInChildren<Transform>(true)) t.gameObject.SetActive(state);
		}
		public bool CompareTag(string t) { return tag == t; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) { return AddComponentInternal(type, true); }
		public Component AddComponent(string className)
		{
			Type t = EngineLoop.FindType(className);
			return t == null ? null : AddComponent(t);
		}

		internal Component AddComponentInternal(Type type, bool lifecycle)
		{
			if (type == typeof(Transform) && m_components.Count > 0) return transform;
			// [RequireComponent] adds what it names first, as Unity does.
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type need in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (need != null && GetComponent(need) == null) AddComponentInternal(need, lifecycle);
			var c = (Component)Activator.CreateInstance(type, true);
			if (c is MonoBehaviour) InitSerializedFields(c);
			c.m_gameObject = this;
			c.name = name;
			m_components.Add(c);
			if (lifecycle) EngineLoop.OnComponentAdded(c);
			return c;
		}

		// As Unity's serializer does for a new script: its serialized strings, arrays and lists are empty, never null.
		static void InitSerializedFields(Component c)
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.GetValue(c) != null) continue;
					Type ft = f.FieldType;
					if (ft == typeof(string)) f.SetValue(c, "");
					else if (ft.IsArray && ft.GetArrayRank() == 1) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
				}
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return m_components.FirstOrDefault(c => type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return m_components.FirstOrDefault(c => c.GetType().Name == type || c.GetType().FullName == type); }
		public T[] GetComponents<T>() { return m_components.OfType<T>().ToArray(); }
		public Component[] GetComponents(Type type) { return m_components.Where(type.IsInstanceOfType).ToArray(); }
		public T GetComponentInChildren<T>() { return transform.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return transform.GetComponentInChildren<T>(includeInactive); }
		public Component GetComponentInChildren(Type type) { return transform.GetComponentInChildren(type); }
		public T[] GetComponentsInChildren<T>() { return transform.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return transform.GetComponentsInChildren<T>(includeInactive); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return transform.GetComponentsInChildren(type, includeInactive); }
		public T GetComponentInParent<T>() { return transform.GetComponentInParent<T>(); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			foreach (Component c in m_components.ToArray()) EngineLoop.Invoke(c, methodName, value);
		}
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			for (Transform t = transform; t != null; t = t.parent) t.gameObject.SendMessage(methodName, value, options);
		}
		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			foreach (Transform t in transform.GetComponentsInChildren<Transform>(true)) t.gameObject.SendMessage(methodName, value, options);
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] path = name.TrimStart('/').Split('/');
				foreach (GameObject root in EngineLoop.Objects.Where(g => g.transform.parent == null && g.name == path[0] && g.activeInHierarchy))
				{
					Transform t = root.transform.Find(string.Join("/", path.Skip(1)));
					if (path.Length == 1) return root;
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			return EngineLoop.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return EngineLoop.Objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return EngineLoop.Objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }

		public static GameObject CreatePrimitive(PrimitiveType type) { return new GameObject(type.ToString()); }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }
}
