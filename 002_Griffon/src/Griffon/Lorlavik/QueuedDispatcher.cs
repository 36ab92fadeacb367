using System;
using System.Collections.Generic;

namespace Griffon.Lorlavik
{
	/// <summary>
	/// Carries received frames from the socket thread to the main thread: Post queues a frame,
	/// PollAll hands every queued frame, in order, to the dispatch function.
	/// </summary>
	public class QueuedDispatcher
	{
		readonly Action<byte[]> dispatch;
		readonly Queue<byte[]> frames = new Queue<byte[]>();

		public QueuedDispatcher(Action<byte[]> dispatch)
		{
			this.dispatch = dispatch;
		}

		public void Post(byte[] frame)
		{
			lock (frames)
				frames.Enqueue(frame);
		}

		public void PollAll()
		{
			while (true)
			{
				byte[] frame;
				lock (frames)
				{
					if (frames.Count == 0)
						return;
					frame = frames.Dequeue();
				}
				dispatch(frame);
			}
		}
	}
}
