/*
 * Runs iterator tasks on Unity coroutines started through the constructor's delegate, and tracks
 * each task until it completes so the scheduler can be suspended, resumed and shut down. StartTask
 * records the task, registers a completion callback that unregisters it, and starts a coroutine
 * that steps the task whenever the scheduler is not suspended. Shutdown finishes at once when
 * nothing is running; otherwise it waits, and the RemoveTask call that empties the table sets
 * ShutDown and runs the queued callbacks. Once shutdown has begun, StartTask refuses new tasks and
 * returns null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Solleren.Models
{
    using Solleren.IteratorTasks;

    /// <summary>
    /// Create a task scheduler based on Coroutine.
    /// 
    /// To create a CoroutineTaskScheduler:
    /// <pre>
    ///     public CoroutineRunner Runner;
    ///     ITaskScheduler scheduler = new CoroutineTaskScheduler(Runner.StartCoroutine)
    /// </pre>
    /// 
    /// </summary>
    public class CoroutineTaskScheduler : ITaskScheduler
    {
        public CoroutineTaskScheduler(Func<IEnumerator, Coroutine> startCoroutine) {
            StartCoroutine = startCoroutine;
        }

        object ITaskScheduler.StartTask(Task task) {
            if (state != TaskState.Running) {
                return null;
            }
            AddTask(task);
            task.OnComplete((x) => RemoveTask(task));
            return StartCoroutine(Suspendable(task));
        }
    
        void ITaskScheduler.Suspend() {
            _suspended = true;
        }

        void ITaskScheduler.Resume() {
            _suspended = false;
        }

        bool ITaskScheduler.IsSuspend {
            get { return _suspended; }
        }

        IEnumerable<Task> ITaskScheduler.RunningTasks {
            get { return this.runningTasks.Keys; }
        }

        public Func<IEnumerator, Coroutine> StartCoroutine {get; private set;}
        void ITaskScheduler.Shutdown(System.Action whenAll) {
            // With nothing running, shutdown completes immediately and whenAll runs synchronously,
            // even if the scheduler was already shut down.
            if (runningTasks.Count == 0) {
                state = TaskState.ShutDown;
                whenAll();
            }else {
                if (state == TaskState.ShutDown) {
                    whenAll();
                    return;
                }else {
                    // Callbacks from repeated Shutdown calls made while tasks remain are chained
                    // together, and all of them run when the last task is removed.
                    onShutdown += whenAll;
                    state = TaskState.ShuttingDown;
                }
            }
        }

        bool ITaskScheduler.IsShuttingDown {
            get { return state == TaskState.ShuttingDown || state == TaskState.ShutDown; }
        }

        #region Private Fields

        bool _suspended;

        Dictionary<Task, int> runningTasks = new Dictionary<Task, int>();

        TaskState state =  TaskState.Running;
        Action onShutdown;

        #endregion

        #region Private Methods
        /// <summary>
        /// The stored value counts repeat starts of the same Task: the first start stores 0, and
        /// each further start adds one.
        /// </summary>
        void AddTask(Task t)
        {
            int count;
            if(runningTasks.TryGetValue(t, out count))
            {
                count++;
            }
            else
            {
                count = 0;
            }
            runningTasks[t] = count;
        }

        void RemoveTask(Task t)
        {
            int count;
            if(runningTasks.TryGetValue(t, out count))
            {
                count--;
                if(count <= 0)
                {
                    runningTasks.Remove(t);
                }
                else
                {
                    runningTasks[t] = count;
                }
            }

            // This check runs on every removal, even for a task that is not in the table, so the
            // shutdown callbacks fire as soon as the table is empty during shutdown.
            if(state == TaskState.ShuttingDown && runningTasks.Count == 0)
            {
                state = TaskState.ShutDown;
                if(onShutdown != null)
                    onShutdown();
            }
        }

        IEnumerator Suspendable(Task task)
        {
            while(!task.IsDone)
            {
                // While the scheduler is suspended, the coroutine yields null each frame without
                // advancing the task, so the task resumes where it left off.
                if(_suspended)
                {
                    yield return null;
                }else if(task.MoveNext())
                {
                    yield return task.Current;
                }
            }
        }

        enum TaskState
        {
            Running,
            ShuttingDown,
            ShutDown,
        }

        #endregion
    }
}
