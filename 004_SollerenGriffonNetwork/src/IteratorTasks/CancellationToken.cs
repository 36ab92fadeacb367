using System;

namespace Solleren.IteratorTasks
{
	/// <summary>The view of a CancellationTokenSource that a running task checks.</summary>
	public struct CancellationToken
	{
		readonly CancellationTokenSource _source;

		internal CancellationToken(CancellationTokenSource source) { _source = source; }

		/// <summary>Throws OperationCanceledException once the source has been cancelled.</summary>
		public void ThrowIfCancellationRequested()
		{
			if (_source != null && _source.IsCancellationRequested) throw new OperationCanceledException();
		}
	}
}
