// Stand-in for UnityEngine.MonoBehaviour (Unity engine): the base of the game's scripts, whose
// Awake/OnEnable/Start/Update/LateUpdate/OnDisable/OnDestroy EngineLoop sends, and whose
// coroutines and Invoke calls it steps. Not Unity's code.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken, m_started, m_onEnableSent;

		public bool useGUILayout { get; set; } = true;

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			var routine = EngineLoop.Invoke(this, methodName, value) as IEnumerator;
			return routine == null ? null : EngineLoop.StartCoroutine(this, routine, methodName);
		}
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
		public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutines(this, c => c.Routine == routine); }
		public void StopCoroutine(Coroutine routine) { EngineLoop.StopCoroutines(this, c => c == routine); }
		public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, c => c.MethodName == methodName); }
		public void StopAllCoroutines() { EngineLoop.StopCoroutines(this, c => true); }

		public void Invoke(string methodName, float time) { EngineLoop.ScheduleInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.ScheduleInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { EngineLoop.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { EngineLoop.CancelInvoke(this, methodName); }
		public bool IsInvoking(string methodName) { return EngineLoop.IsInvoking(this, methodName); }

		public static void print(object message) { Debug.Log(message); }
	}
}
