using System;
using System.Threading;

/// <summary>
/// An IAsyncResult with no value: SetAsCompleted records the outcome (an exception or none),
/// releases the waiters and calls the callback; EndInvoke waits for it and rethrows the exception.
/// </summary>
public class AsyncResultNoResult : IAsyncResult
{
  readonly AsyncCallback asyncCallback;
  readonly ManualResetEvent done = new ManualResetEvent(false);
  Exception exception;
  int completed;

  public AsyncResultNoResult(AsyncCallback asyncCallback, object state)
  {
    this.asyncCallback = asyncCallback;
    this.AsyncState = state;
  }

  public object AsyncState { get; private set; }
  public bool CompletedSynchronously { get; private set; }
  public WaitHandle AsyncWaitHandle { get { return done; } }
  public bool IsCompleted { get { return Volatile.Read(ref completed) != 0; } }

  public void SetAsCompleted(Exception exception, bool completedSynchronously)
  {
    if (Interlocked.Exchange(ref completed, 1) != 0)
      throw new InvalidOperationException("already completed");
    this.exception = exception;
    this.CompletedSynchronously = completedSynchronously;
    done.Set();
    if (asyncCallback != null)
      asyncCallback(this);
  }

  public void EndInvoke()
  {
    done.WaitOne();
    if (exception != null)
      throw exception;
  }
}
