using System;
using System.Collections;

namespace Solleren.IteratorTasks
{
	/// <summary>
	/// A task whose routine hands its result to a callback. The routine is made from the starter
	/// on the first step, not when the task is built.
	/// </summary>
	public class Task<T> : Task
	{
		readonly Func<Action<T>, IEnumerator> _starter;

		public Task(Func<Action<T>, IEnumerator> starter) { _starter = starter; }

		/// <summary>The value the routine handed on; default until then.</summary>
		public T Result { get; private set; }

		/// <summary>The source whose cancellation the routine checks.</summary>
		public CancellationTokenSource Cancellation { get; set; }

		protected override IEnumerator Start() { return _starter(result => Result = result); }

		public Task<T> OnComplete(Action<Task<T>> handler)
		{
			WhenDone(() => handler(this));
			return this;
		}
	}
}
