using System;
using System.Collections;
using System.Collections.Generic;

namespace Solleren.IteratorTasks
{
	/// <summary>
	/// A piece of work that runs as a coroutine: whoever drives it (a task scheduler's coroutine)
	/// calls MoveNext once a frame and waits on Current. The task is done when its routine ends or
	/// throws; an exception ends it with Error set. Completion handlers run once, when it is done.
	/// </summary>
	public class Task : IEnumerator
	{
		IEnumerator _routine;
		readonly List<Action> _onDone = new List<Action>();

		protected Task() { }

		Task(IEnumerator routine) { _routine = routine; }

		/// <summary>True once the routine has ended, with or without an error.</summary>
		public bool IsDone { get; private set; }

		/// <summary>Done without an error.</summary>
		public bool IsCompleted { get { return IsDone && Error == null; } }

		/// <summary>The errors that ended the task; null unless it failed.</summary>
		public AggregateException Error { get; private set; }

		public object Current { get { return _routine == null ? null : _routine.Current; } }

		/// <summary>The routine the task runs; made on the first step.</summary>
		protected virtual IEnumerator Start() { return _routine; }

		/// <summary>Runs the routine to its next yield; false once the task is done.</summary>
		public bool MoveNext()
		{
			if (IsDone) return false;
			try
			{
				if (_routine == null) _routine = Start();
				if (_routine != null && _routine.MoveNext()) return true;
				Complete(null);
			}
			catch (Exception e)
			{
				Complete(e);
			}
			return false;
		}

		public void Reset() { throw new NotSupportedException(); }

		void Complete(Exception error)
		{
			if (error != null) Error = error as AggregateException ?? new AggregateException(error);
			IsDone = true;
			foreach (Action handler in _onDone.ToArray()) Run(handler);
			_onDone.Clear();
		}

		// A handler that throws is logged and does not keep the task's other handlers from running.
		static void Run(Action handler)
		{
			try { handler(); }
			catch (Exception e) { UnityEngine.Debug.LogException(e); }
		}

		/// <summary>Runs the handler when the task is done (at once if it already is), whether it succeeded or failed.</summary>
		public Task OnComplete(Action<Task> handler)
		{
			WhenDone(() => handler(this));
			return this;
		}

		/// <summary>Runs the handler with all of the task's errors, when it fails.</summary>
		public Task OnErrorAsOne(Action<IEnumerable<Exception>> handler)
		{
			WhenDone(() => { if (Error != null) handler(Error.Exceptions); });
			return this;
		}

		protected void WhenDone(Action handler)
		{
			if (IsDone) Run(handler);
			else _onDone.Add(handler);
		}

		/// <summary>A task that runs this one and, if it succeeds, then the task that next makes; it fails with the first error.</summary>
		public Task ContinueWithTask(Func<Task> next)
		{
			return new Task(RunThenContinue(next));
		}

		IEnumerator RunThenContinue(Func<Task> next)
		{
			while (MoveNext()) yield return Current;
			if (Error != null) throw Error;
			Task second = next();
			while (second.MoveNext()) yield return second.Current;
			if (second.Error != null) throw second.Error;
		}
	}
}
