using Griffon.Lorlavik;
using System.Collections.Generic;

namespace Parseb
{
	/// <summary>
	/// Maybe like a Read-only FPC Queue
	/// </summary>
	public class Stream<T>
	{
		private T[] ar;
		private ulong pos;

		public Stream(T[] ar)
		{
			// The array is kept by reference, and copies made with the copy constructor share it
			// while each keeps its own position.
			this.ar = ar;
		}
		public Stream(T[] ar, ulong offset) : this(ar)
		{
			this.pos = offset;
		}
		public Stream(Stream<T> other)
		{
			ar = other.ar;
			pos = other.pos;
		}

		/// <summary>
		/// 現在位置にあるデータを参照する。EOIの場合は動作しない
		/// </summary>
		public T Value { get { return ar[pos]; } }

		/// <summary>
		/// データの終端に到達しているかどうか
		/// </summary>
		public bool EOI { get { return pos == (ulong)ar.Length; } }

		/// <summary>
		/// ストリームを次の位置に進める。EOIに到達している場合は動作しない
		/// </summary>
		public void Next()
		{
			if (pos < (ulong)ar.Length)
			{
				pos += 1;
			}
		}
		
		public StreamState State
		{
			get { return new StreamState { Position = pos }; }
			// The position is restored without a range check, so only a State taken from a stream
			// over the same array should be set.
			set { pos = value.Position; }
		}

		public struct StreamState
		{
			public ulong Position { get; internal set; }
		}
	}
}
