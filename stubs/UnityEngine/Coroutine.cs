// Stand-in for the Unity engine's coroutine types (UnityEngine): Coroutine, YieldInstruction,
// WaitForSeconds, WaitForEndOfFrame, WaitForFixedUpdate, CustomYieldInstruction and
// AsyncOperation, as EngineLoop steps them. Not Unity's code.
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction { }

	/// <summary>A running coroutine: EngineLoop steps its routine; another coroutine may wait on it.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour Owner;
		internal IEnumerator Routine;
		internal string MethodName;
		internal object Waiting;            // what the routine last yielded
		internal float ResumeTime;          // for WaitForSeconds
		internal Coroutine Child;           // a nested IEnumerator run as a coroutine
		internal bool Done;
		internal bool AtEndOfFrame;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float Seconds;
		public WaitForSeconds(float seconds) { Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		public float progress { get { return isDone ? 1f : 0f; } }
		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;
	}
}
