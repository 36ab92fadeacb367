// Stand-in for UnityEngine.ScriptableObject (Unity engine): a data asset not attached to a
// GameObject; CreateInstance makes one and sends it Awake/OnEnable. Not Unity's code.
using System;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(Type type)
		{
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			so.name = "";
			EngineLoop.Assets.Add(so);
			EngineLoop.Invoke(so, "Awake", null);
			EngineLoop.Invoke(so, "OnEnable", null);
			return so;
		}
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
		public static ScriptableObject CreateInstance(string className) { return CreateInstance(EngineLoop.FindType(className)); }
	}
}
