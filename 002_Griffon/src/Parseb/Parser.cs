namespace Parseb
{
	/// <summary>
	/// Left1のトークンに対する完全な値を返す。
	/// </summary>
	struct Lift<T, E> : IParser<T, E>
	{
		/// <summary>
		/// Always succeeds with the stored value and never reads from or advances the stream.
		/// </summary>
		private readonly T val;
		public Lift(T val)
		{
			this.val = val;
		}

		public Griffon.Lorlavik.Maybe<T> Parse(Stream<E> s)
		{
			return Griffon.Lorlavik.Maybe<T>.Just(val);
		}
	}

	/// <summary>
	/// 常に失敗する。また、ポジションを進めない
	/// </summary>
	struct Fail<T, E> : IParser<T, E>
	{
		public Griffon.Lorlavik.Maybe<T> Parse(Stream<E> s)
		{
			return Griffon.Lorlavik.Maybe<T>.Nothing;
		}
	}

	/// <summary>
	/// 現在の位置にある値を参照する。ポジションを進めない
	/// </summary>
	struct Peek<T> : IParser<T, T>
	{
		/// <summary>
		/// Fails on end of input, so s.Value is only read when a current element exists.
		/// </summary>
		public Griffon.Lorlavik.Maybe<T> Parse(Stream<T> s)
		{
			if (s.EOI)
			{
				return Griffon.Lorlavik.Maybe<T>.Nothing;
			}
			else
			{
				return Griffon.Lorlavik.Maybe<T>.Just(s.Value);
			}
		}
	}

	/// <summary>
	/// ポジションを進める
	/// </summary>
	struct Next<T> : IParser<Griffon.Lorlavik.Unit, T>
	{
		public Griffon.Lorlavik.Maybe<Griffon.Lorlavik.Unit> Parse(Stream<T> s)
		{
			// Fails at end of input; on success it advances by exactly one element.
			if (s.EOI)
			{
				return Griffon.Lorlavik.Maybe<Griffon.Lorlavik.Unit>.Nothing;
			}
			else
			{
				s.Next();
				return Griffon.Lorlavik.Maybe<Griffon.Lorlavik.Unit>.Just(Griffon.Lorlavik.Unit._);
			}
		}
	}

	/// <summary>
	/// Left1のパーサーの投機的実行
	/// </summary>
	struct Rollback<T, E> : IParser<T, E>
	{
		private IParser<T, E> p;
		public Rollback(IParser<T, E> p)
		{
			this.p = p;
		}

		public Griffon.Lorlavik.Maybe<T> Parse(Stream<E> s)
		{
			// The position is saved before running the inner parser so that a failed attempt
			// consumes nothing and the next alternative starts from the same place.
			var state = s.State;
			var result = p.Parse(s);
			if (!result.HasValue)//失敗した場合(Just以外)は読みだし位置をもとに戻す
			{
				s.State = state;
			}
			return result;
		}
	}
}
