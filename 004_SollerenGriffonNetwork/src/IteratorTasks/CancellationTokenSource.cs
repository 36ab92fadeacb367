namespace Solleren.IteratorTasks
{
	/// <summary>Owns a cancellation flag; its Token lets a running task check the flag.</summary>
	public class CancellationTokenSource
	{
		internal bool IsCancellationRequested;

		public CancellationToken Token { get { return new CancellationToken(this); } }

		/// <summary>Asks the task that holds this source to stop at its next check.</summary>
		public void Cancel() { IsCancellationRequested = true; }
	}
}
