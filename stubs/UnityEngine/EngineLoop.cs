// The small class that plays the Unity engine at run time (a stand-in, not Unity's code). It keeps
// the live GameObjects and, frame by frame, sends the game's behaviours Awake, OnEnable, Start,
// FixedUpdate, Update, LateUpdate, OnDisable and OnDestroy in Unity's order, steps coroutines (yield null,
// WaitForSeconds, WaitForEndOfFrame, a nested IEnumerator or Coroutine, AsyncOperation), runs
// Invoke calls, destroys objects at the end of the frame, logs level loads and sends
// OnLevelWasLoaded, and advances Time. The example program and the tests drive it with Step/Run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<Object> Assets = new List<Object>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<(Object obj, float time)> s_destroyQueue = new List<(Object, float)>();
		static readonly List<(MonoBehaviour target, string method, float time, float repeat)> s_invokes = new List<(MonoBehaviour, string, float, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();
		static string s_pendingLevel;
		static int s_levelLoadedFrame = -1;
		static float s_fixedTime;

		internal static string LoadedLevelName = "";
		internal static int LoadedLevel;
		internal static float LevelLoadTime;
		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested { get; internal set; }
		/// <summary>Every level load asked for, in order.</summary>
		public static readonly List<string> LoadedLevels = new List<string>();
		/// <summary>Every live GameObject.</summary>
		public static IEnumerable<GameObject> AllGameObjects { get { return Objects.ToArray(); } }

		/// <summary>Runs the given number of frames.</summary>
		public static void Run(int frames) { for (int i = 0; i < frames; ++i) Step(); }

		/// <summary>Runs frames until the condition holds or the frame budget is spent; says whether it held.</summary>
		public static bool RunUntil(Func<bool> condition, int maxFrames)
		{
			for (int i = 0; i < maxFrames; ++i)
			{
				if (condition()) return true;
				Step();
			}
			return condition();
		}

		/// <summary>One frame, in Unity's order.</summary>
		public static void Step()
		{
			Time.unscaledDeltaTime = Time.frameStep;
			Time.unscaledTime += Time.frameStep;
			Time.deltaTime = Time.frameStep * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.frameCount++;

			if (s_levelLoadedFrame >= 0 && s_levelLoadedFrame < Time.frameCount)
			{
				s_levelLoadedFrame = -1;
				foreach (MonoBehaviour b in LiveBehaviours()) Send(b, "OnLevelWasLoaded", LoadedLevel);
			}
			foreach (MonoBehaviour b in LiveBehaviours())
			{
				if (b.m_started || !b.m_awoken || !b.isActiveAndEnabled) continue;
				b.m_started = true;
				if (Send(b, "Start", null) is IEnumerator routine) StartCoroutine(b, routine);
			}
			// FixedUpdate runs as many fixed steps as the frame's time covers, before Update.
			for (s_fixedTime += Time.deltaTime; s_fixedTime >= Time.fixedDeltaTime; s_fixedTime -= Time.fixedDeltaTime)
				foreach (MonoBehaviour b in LiveBehaviours())
					if (b.m_started && b.isActiveAndEnabled) Send(b, "FixedUpdate", null);
			foreach (MonoBehaviour b in LiveBehaviours())
				if (b.m_started && b.isActiveAndEnabled) Send(b, "Update", null);
			RunInvokes();
			StepCoroutines(false);
			foreach (MonoBehaviour b in LiveBehaviours())
				if (b.m_started && b.isActiveAndEnabled) Send(b, "LateUpdate", null);
			StepCoroutines(true);
			EndOfFrame();
		}

		/// <summary>Forgets every object, coroutine and level and sets the clock back, as a fresh start of the player.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
			Objects.Clear(); Assets.Clear(); s_coroutines.Clear(); s_destroyQueue.Clear(); s_invokes.Clear();
			LoadedLevels.Clear(); LoadedLevelName = ""; LoadedLevel = 0; s_pendingLevel = null; s_levelLoadedFrame = -1;
			QuitRequested = false;
			Time.time = Time.unscaledTime = Time.deltaTime = Time.unscaledDeltaTime = 0f; Time.frameCount = 0; Time.timeScale = 1f;
			LevelLoadTime = 0f; s_fixedTime = 0f;
		}

		static IEnumerable<MonoBehaviour> LiveBehaviours()
		{
			return Objects.ToArray().Where(g => g && g.activeInHierarchy).SelectMany(g => g.m_components.OfType<MonoBehaviour>().ToArray()).Where(b => b);
		}

		// ---- lifecycle ---------------------------------------------------------------------

		internal static void Register(GameObject go) { Objects.Add(go); }

		internal static void OnComponentAdded(Component c)
		{
			if (c is MonoBehaviour b && c.gameObject.activeInHierarchy && c.gameObject.m_inScene) Wake(b);
		}

		/// <summary>A prefab (an asset, as the editor holds it): outside the scene, its behaviours get no messages; Instantiate copies it into the scene.</summary>
		public static GameObject NewPrefab(string name) { return new GameObject(name, false); }

		static void Wake(MonoBehaviour b)
		{
			if (!b.m_awoken)
			{
				b.m_awoken = true;
				Send(b, "Awake", null);
			}
			if (b && b.enabled && !b.m_onEnableSent && b.gameObject.activeInHierarchy)
			{
				b.m_onEnableSent = true;
				Send(b, "OnEnable", null);
			}
		}

		static void Sleep(MonoBehaviour b)
		{
			if (!b.m_onEnableSent) return;
			b.m_onEnableSent = false;
			Send(b, "OnDisable", null);
		}

		internal static List<(GameObject go, bool active)> ActiveStates(GameObject root)
		{
			return root.transform.SelfAndDescendants(true).Select(t => (t.gameObject, t.gameObject.activeInHierarchy)).ToList();
		}

		internal static void OnActiveChanged(List<(GameObject go, bool active)> before)
		{
			foreach (var (go, was) in before)
			{
				bool now = go.activeInHierarchy;
				if (now == was) continue;
				foreach (MonoBehaviour b in go.m_components.OfType<MonoBehaviour>().ToArray())
				{
					if (now) Wake(b);
					else { Sleep(b); StopCoroutines(b, c => true); }
				}
			}
		}

		internal static void OnEnabledChanged(Behaviour behaviour)
		{
			if (!(behaviour is MonoBehaviour b) || !b.gameObject.activeInHierarchy) return;
			if (b.enabled) Wake(b); else Sleep(b);
		}

		// ---- destroy -------------------------------------------------------------------------

		internal static void ScheduleDestroy(Object obj, float delay) { s_destroyQueue.Add((obj, Time.time + delay)); }

		internal static void DestroyNow(Object obj)
		{
			if (!obj) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.m_children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.m_components.ToArray().Reverse()) DestroyComponent(c);
				go.m_destroyed = true;
				if (go.transform.m_parent != null) go.transform.m_parent.m_children.Remove(go.transform);
				Objects.Remove(go);
			}
			else if (obj is Transform t) DestroyNow(t.gameObject);
			else if (obj is Component comp)
			{
				DestroyComponent(comp);
				comp.gameObject.m_components.Remove(comp);
			}
			else
			{
				Send(obj, "OnDisable", null);
				Send(obj, "OnDestroy", null);
				obj.m_destroyed = true;
				Assets.Remove(obj);
			}
			obj.OnDestroyed();
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour b)
			{
				Sleep(b);
				if (b.m_awoken) Send(b, "OnDestroy", null);
				StopCoroutines(b, x => true);
				CancelInvoke(b, null);
			}
			c.m_destroyed = true;
		}

		static void EndOfFrame()
		{
			foreach (var entry in s_destroyQueue.ToArray())
			{
				if (entry.time > Time.time) continue;
				s_destroyQueue.Remove(entry);
				DestroyNow(entry.obj);
			}
			if (s_pendingLevel != null)
			{
				string level = s_pendingLevel;
				s_pendingLevel = null;
				foreach (GameObject go in Objects.ToArray())
					if (go && go.transform.parent == null && !go.m_dontDestroyOnLoad) DestroyNow(go);
				FinishLevelLoad(level);
			}
		}

		internal static void LoadLevel(string name, bool additive)
		{
			Debug.Log("LoadLevel " + name + (additive ? " (additive)" : ""));
			LoadedLevels.Add(name);
			if (additive) FinishLevelLoad(name);
			else s_pendingLevel = name;
		}

		static void FinishLevelLoad(string name)
		{
			LoadedLevelName = name;
			LoadedLevel = LoadedLevels.Count - 1;
			LevelLoadTime = Time.time;
			s_levelLoadedFrame = Time.frameCount;
		}

		// ---- coroutines ----------------------------------------------------------------------

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName = null)
		{
			if (routine == null) return null;
			var co = new Coroutine { Owner = owner, Routine = routine, MethodName = methodName };
			s_coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine co in s_coroutines.Where(c => c.Owner == owner && which(c)).ToArray())
			{
				co.Done = true;
				s_coroutines.Remove(co);
			}
		}

		// Moves a coroutine on to its next yield and records what it waits for.
		static void Advance(Coroutine co)
		{
			bool more;
			try { more = co.Routine.MoveNext(); }
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more)
			{
				co.Done = true;
				s_coroutines.Remove(co);
				return;
			}
			object y = co.Routine.Current;
			co.Waiting = y;
			co.Child = null;
			co.AtEndOfFrame = y is WaitForEndOfFrame;
			if (y is WaitForSeconds w) co.ResumeTime = Time.time + w.Seconds;
			else if (y is IEnumerator nested && !(y is CustomYieldInstruction)) co.Child = StartCoroutine(co.Owner, nested);
		}

		static bool Ready(Coroutine co)
		{
			object y = co.Waiting;
			if (co.Child != null) return co.Child.Done;
			if (y is WaitForSeconds) return Time.time >= co.ResumeTime;
			if (y is Coroutine c) return c.Done;
			if (y is AsyncOperation op) return op.isDone;
			if (y is CustomYieldInstruction cy) return !cy.keepWaiting;
			return true;
		}

		static void StepCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
			{
				if (co.Done || co.AtEndOfFrame != endOfFrame || !s_coroutines.Contains(co)) continue;
				if (co.Owner != null && (!co.Owner || !co.Owner.gameObject.activeInHierarchy)) continue;
				if (Ready(co)) Advance(co);
			}
		}

		// ---- Invoke ---------------------------------------------------------------------------

		internal static void ScheduleInvoke(MonoBehaviour target, string method, float delay, float repeat) { s_invokes.Add((target, method, Time.time + delay, repeat)); }
		internal static void CancelInvoke(MonoBehaviour target, string method) { s_invokes.RemoveAll(i => i.target == target && (method == null || i.method == method)); }
		internal static bool IsInvoking(MonoBehaviour target, string method) { return s_invokes.Any(i => i.target == target && i.method == method); }

		static void RunInvokes()
		{
			foreach (var inv in s_invokes.ToArray())
			{
				if (inv.time > Time.time || !s_invokes.Contains(inv)) continue;
				s_invokes.Remove(inv);
				if (!inv.target) continue;
				if (inv.repeat >= 0f) s_invokes.Add((inv.target, inv.method, inv.time + Math.Max(inv.repeat, Time.deltaTime), inv.repeat));
				Send(inv.target, inv.method, null);
			}
		}

		// ---- messages by name -------------------------------------------------------------------

		/// <summary>Calls a method by name (any visibility, zero or one argument) as Unity's messages do; null when there is none.</summary>
		internal static object Invoke(object target, string methodName, object arg)
		{
			MethodInfo m = FindMethod(target.GetType(), methodName);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters();
			return m.Invoke(target, ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
		}

		// Like Invoke, but an exception is logged and the frame goes on, as in Unity.
		static object Send(object target, string methodName, object arg)
		{
			try { return Invoke(target, methodName, arg); }
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}

		static MethodInfo FindMethod(Type type, string name)
		{
			var key = (type, name);
			lock (s_methods)
			{
				if (s_methods.TryGetValue(key, out MethodInfo found)) return found;
				MethodInfo m = null;
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition)
						.OrderBy(x => x.GetParameters().Length).FirstOrDefault();
				s_methods[key] = m;
				return m;
			}
		}

		internal static Type FindType(string name)
		{
			lock (s_types)
			{
				if (s_types.TryGetValue(name, out Type t)) return t;
				t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
					.FirstOrDefault(x => x.FullName == name || x.Name == name);
				s_types[name] = t;
				return t;
			}
		}

		// ---- Instantiate ------------------------------------------------------------------------

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				var copy = (Object)s_memberwiseClone.Invoke(original, null);
				copy.m_instanceID = Object.NextID();
				copy.name = original.name + "(Clone)";
				Assets.Add(copy);
				return copy;
			}
			var map = new Dictionary<object, object>();
			GameObject clone = CopyHierarchy(source, map);
			clone.name = source.name + "(Clone)";
			foreach (var pair in map.Where(p => p.Value is Component && !(p.Value is Transform)).ToArray()) CopyFields(pair.Key, pair.Value, map);
			Transform ct = clone.transform;
			if (parent != null) ct.SetParent(parent, false);
			if (position.HasValue) ct.position = position.Value;
			if (rotation.HasValue) ct.rotation = rotation.Value;
			foreach (var (go, active) in ActiveStates(clone))
				if (active) foreach (MonoBehaviour b in go.m_components.OfType<MonoBehaviour>().ToArray()) Wake(b);
			return original is GameObject ? clone : (Object)map[original];
		}

		static readonly MethodInfo s_memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		// Each component of the copy is made new, as Unity makes it: its class's field initializers and
		// constructor run; CopyFields then sets what the serializer copies.
		static GameObject CopyHierarchy(GameObject source, Dictionary<object, object> map)
		{
			var go = new GameObject(source.name, true) { tag = source.tag, layer = source.layer };
			go.SetActiveSilently(source.activeSelf);
			map[source] = go;
			Transform st = source.transform, ct = go.transform;
			ct.localPosition = st.localPosition; ct.localRotation = st.localRotation; ct.localScale = st.localScale;
			map[st] = ct;
			foreach (Component c in source.m_components)
			{
				if (c is Transform) continue;
				var copy = (Component)NewInstance(c.GetType());
				copy.m_gameObject = go;
				go.m_components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in st.m_children)
			{
				GameObject cc = CopyHierarchy(child.gameObject, map);
				cc.transform.m_parent = ct;
				ct.m_children.Add(cc.transform);
			}
			return go;
		}

		static object NewInstance(Type t)
		{
			return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
		}

		// Copies what Unity's serializer copies into a copy made by NewInstance: of a game class, the public
		// and [SerializeField] fields (not [NonSerialized] or readonly) of a type the serializer takes; of the
		// stand-ins' own classes (the engine's and NGUI's state) every field but the engine's bookkeeping.
		// References into the copied hierarchy point into the copy; lists and arrays are new, dictionaries
		// are never shared, and the [Serializable] classes a game's serialized field holds are copied by value.
		static void CopyFields(object source, object copy, Dictionary<object, object> map)
		{
			for (Type t = source.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour)) continue;
				bool game = t.Assembly != typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (game && (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || !Serializable(f.FieldType))) continue;
					f.SetValue(copy, Copied(f.GetValue(source), map, game));
				}
			}
		}

		// The field types Unity's serializer takes: primitives, enums, strings, engine objects and value
		// types, [Serializable] classes and structs that are not generic, and one-dimensional arrays and
		// lists of these.
		static bool Serializable(Type t)
		{
			if (t.IsArray) t = t.GetArrayRank() == 1 ? t.GetElementType() : typeof(Array);
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) t = t.GetGenericArguments()[0];
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsValueType && t.Assembly == typeof(Object).Assembly)
				|| (!t.IsAbstract && !t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System"));
		}

		static object Copied(object v, Dictionary<object, object> map, bool game)
		{
			if (v == null || v is string || v.GetType().IsValueType) return v;
			if (map.TryGetValue(v, out object mapped)) return mapped;
			Type t = v.GetType();
			if (v is Array arr && arr.Rank == 1)
			{
				var copy = Array.CreateInstance(t.GetElementType(), arr.Length);
				for (int i = 0; i < copy.Length; ++i) copy.SetValue(Copied(arr.GetValue(i), map, game), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var copy = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) copy.Add(Copied(e, map, game));
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>)) return Activator.CreateInstance(t, v);
			if (game && !(v is Object) && Serializable(t))
			{
				object copy = NewInstance(t);
				map[v] = copy;
				CopyFields(v, copy, map);
				return copy;
			}
			return v;
		}
	}
}
