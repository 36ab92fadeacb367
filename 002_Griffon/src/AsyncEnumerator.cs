using UnityEngine;
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;

// AsyncEnumerators allow us to compose simple coroutines (i.e. what we call "Enumerators") which are used in Unity to consume or produce stuff over many frames.
// 
// AsyncEnumerators allow us to take our coroutines, usually IEnumerator<int>, to run on a separate thread from our main Unity thread which is bound to MonoBehaviours.

public class AsyncEnumerator<TResult> : AsyncEnumerator
{
  public TResult Result { get; set; }

  /// <summary>
  /// Runs the routine on a thread-pool thread and returns at once, which is why completion is
  /// always reported as not synchronous.
  /// </summary>
  public IAsyncResult BeginExecute(IEnumerator<int> enumerator, AsyncCallback callback, object state)
  {
    this.enumerator = enumerator;
    var asyncResult = new AsyncResult<TResult>(callback, state);
    ThreadPool.QueueUserWorkItem(DoExecuteHelper, asyncResult);

    return asyncResult;
  }
  void DoExecuteHelper(object asyncResult)
  {
    var result = (AsyncResult<TResult>)asyncResult;

    try
    {
      ResumeIterator();
      // Result is read only after ResumeIterator returns, so the routine must set it before
      // finishing.
      result.SetAsCompleted(Result, false);
    }
    catch (Exception ex)
    {
      // Exceptions are stored in the result instead of escaping the pool thread.
      result.SetAsCompleted(ex, false);
    }
  }

  public TResult EndExecute(IAsyncResult result)
  {
    var asyncResult = (AsyncResult<TResult>)result;
    return asyncResult.EndInvoke();
  }
}

class AsyncResult<TResult> : AsyncResultNoResult
{
  TResult result = default(TResult);

  public AsyncResult(AsyncCallback asyncCallback, object state) : base(asyncCallback, state) { }

  public void SetAsCompleted(TResult result, bool completedSynchronously)
  {
    this.result = result;
    base.SetAsCompleted(null, completedSynchronously);
  }

  public new TResult EndInvoke()
  {
    base.EndInvoke();
    return result;
  }
}
