using System.Collections.Generic;
using Solleren.IteratorTasks;

namespace Solleren.Models
{
    /// <summary>
    /// TaskScheduler interface.
    /// </summary>
    public interface ITaskScheduler
    {
        /// <summary>
        /// Start the task.
        /// </summary>
        /// <param name="task">Task.</param>
        object StartTask(Task task);

        /// <summary>
        /// Gets the running tasks.
        /// </summary>
        /// <value>The running tasks.</value>
        IEnumerable<Task> RunningTasks { get; }

        /// <summary>
        /// シャットダウンする
        /// </summary>
        void Shutdown(System.Action whenAll);

        /// <summary>
        /// シャットダウン中かどうか
        /// </summary>
        bool IsShuttingDown { get; }

        /// <summary>
        /// 一時停止する
        /// </summary>
        void Suspend();

        /// <summary>
        /// Pairs with Suspend; IsSuspend tells which of the two was called last.
        /// </summary>
        void Resume();

        bool IsSuspend { get; 
        }
    }
}
