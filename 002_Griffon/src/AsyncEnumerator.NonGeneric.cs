using System;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// Runs an IEnumerator&lt;int&gt; routine on a thread-pool thread. The routine starts asynchronous
/// operations with End() as their callback, then yields how many of them it waits for; it resumes
/// once that many have completed, and takes each one back with DequeueAsyncResult.
/// </summary>
public class AsyncEnumerator
{
  protected IEnumerator<int> enumerator;
  readonly Queue<IAsyncResult> completedResults = new Queue<IAsyncResult>();

  public IAsyncResult BeginExecute(IEnumerator<int> enumerator, AsyncCallback callback, object state)
  {
    this.enumerator = enumerator;
    var asyncResult = new AsyncResultNoResult(callback, state);
    ThreadPool.QueueUserWorkItem(_ =>
    {
      try
      {
        ResumeIterator();
        asyncResult.SetAsCompleted(null, false);
      }
      catch (Exception ex)
      {
        asyncResult.SetAsCompleted(ex, false);
      }
    });
    return asyncResult;
  }

  public void EndExecute(IAsyncResult result)
  {
    ((AsyncResultNoResult)result).EndInvoke();
  }

  /// <summary>
  /// The callback to hand to a BeginXxx call made inside the routine.
  /// </summary>
  public AsyncCallback End()
  {
    return ar =>
    {
      lock (completedResults)
      {
        completedResults.Enqueue(ar);
        Monitor.PulseAll(completedResults);
      }
    };
  }

  public IAsyncResult DequeueAsyncResult()
  {
    lock (completedResults)
      return completedResults.Dequeue();
  }

  /// <summary>
  /// Runs the routine to its end, waiting at each yield until the number of completed operations
  /// it asked for have come in.
  /// </summary>
  protected void ResumeIterator()
  {
    while (enumerator.MoveNext())
    {
      lock (completedResults)
      {
        while (completedResults.Count < enumerator.Current)
          Monitor.Wait(completedResults);
      }
    }
  }
}
