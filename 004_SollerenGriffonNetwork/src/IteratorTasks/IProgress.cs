namespace Solleren.IteratorTasks
{
	/// <summary>Receives the progress a task reports.</summary>
	public interface IProgress<T>
	{
		void Report(T value);
	}
}
