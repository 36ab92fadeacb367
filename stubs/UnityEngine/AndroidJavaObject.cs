// Stand-in for UnityEngine.AndroidJavaObject (Unity engine's bridge to Java objects on Android):
// off a device there is no Java object behind it, so calls do nothing and Call<T> gives default(T).
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		readonly string className;

		public void Call(string methodName, params object[] args) { }
		public T Call<T>(string methodName, params object[] args) { return default(T); }
		public void Dispose() { }
		public override string ToString() { return className; }
	}
}
