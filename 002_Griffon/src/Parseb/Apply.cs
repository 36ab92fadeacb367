/*
 * Combines a parser that yields a function with one to twelve parsers that yield that function's
 * arguments, giving a parser of the function's result. There is one Apply struct per arity. Each
 * stores the sub-parsers passed to its constructor, and its Parse runs them on the same stream s
 * in a fixed order: the function parser first, then a1, a2 and so on. The first sub-parser whose
 * Maybe has no value ends the run with Nothing, and the sub-parsers after it are not called. Only
 * when every sub-parser succeeds is the parsed function invoked, once, with the parsed values in
 * parameter order, and its result wrapped with Maybe.Just.
 */
namespace Parseb
{
    /// <summary>
    /// Single-argument case: with f yielding x =&gt; x * 2 and a1 yielding 5, Parse returns
    /// Just(10). Being a struct, an instance held as IParser&lt;R, E&gt; is boxed. A default
    /// instance has null fields, so its Parse would throw NullReferenceException at the first call.
    /// </summary>
    internal struct Apply<A1, R, E> : IParser<R, E>
    {
        /// <summary>
        /// Parser whose result is the function to apply. It is called before the argument parser,
        /// so it sees the stream first.
        /// </summary>
        IParser<System.Func<A1, R>, E> f;
        /// <summary>
        /// Parser for the only argument; it is called only after f has succeeded.
        /// </summary>
        IParser<A1, E> a1;

        /// <summary>
        /// Stores both parsers as given, without checking them or touching any stream; all parsing
        /// happens later, in Parse.
        /// </summary>
        public Apply(IParser<System.Func<A1, R>, E> f, IParser<A1, E> a1)
        {
            this.f = f;
            this.a1 = a1;
        }

        /// <summary>
        /// Runs f and then a1 on s and applies the parsed function to the parsed argument. Nothing
        /// here rewinds s when a later parser fails, so any position handling on failure is left to
        /// Stream&lt;E&gt; and the sub-parsers.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            // When the function parser fails, a1 is never run and no function is called.
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Both sub-parsers receive the same stream argument s, in this order.
            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Reached only when both Maybe values hold a value. An exception thrown by the parsed
            // function propagates out of Parse unchanged.
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value));
        }
    }

    /// <summary>
    /// Two-argument case. Values reach the function by position: with f yielding (x, y) =&gt; x -
    /// y, a1 yielding 7 and a2 yielding 3, the result is Just(4), not Just(-4).
    /// </summary>
    internal struct Apply<A1, A2, R, E> : IParser<R, E>
    {
        IParser<System.Func<A1, A2, R>, E> f;
        IParser<A1, E> a1;
        IParser<A2, E> a2;

        /// <summary>
        /// Argument parsers are stored in the order of the function's parameters, which is also the
        /// order in which Parse calls them.
        /// </summary>
        public Apply(IParser<System.Func<A1, A2, R>, E> f, IParser<A1, E> a1, IParser<A2, E> a2)
        {
            this.f = f;
            this.a1 = a1;
            this.a2 = a2;
        }

        /// <summary>
        /// Makes at most three calls: f, a1, a2. If a1 fails, a2 is skipped and Nothing is
        /// returned.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Runs only after f has produced a function.
            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Runs only after both f and a1 have succeeded.
            var a2Pm = this.a2.Parse(s);
            if (!a2Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // funcPm.Value is the function parsed first; the two parsed values become its first
            // and second arguments.
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value, a2Pm.Value));
        }
    }

    /// <summary>
    /// Three-argument case, built the same way. Each higher arity adds one field, one constructor
    /// parameter and one more checked step in Parse.
    /// </summary>
    internal struct Apply<A1, A2, A3, R, E> : IParser<R, E>
    {
        IParser<System.Func<A1, A2, A3, R>, E> f;
        IParser<A1, E> a1;
        IParser<A2, E> a2;
        IParser<A3, E> a3;

        public Apply(IParser<System.Func<A1, A2, A3, R>, E> f, IParser<A1, E> a1, IParser<A2, E> a2, IParser<A3, E> a3)
        {
            this.f = f;
            this.a1 = a1;
            this.a2 = a2;
            this.a3 = a3;
        }

        /// <summary>
        /// Calls are made in the order f, a1, a2, a3. If a2 fails, f and a1 have already run on s,
        /// a3 never runs, and the function is not invoked.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a2Pm = this.a2.Parse(s);
            if (!a2Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Last argument parser; if it fails, the successful results of f, a1 and a2 are
            // discarded.
            var a3Pm = this.a3.Parse(s);
            if (!a3Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // The parsed function is called exactly once per successful Parse.
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value, a2Pm.Value, a3Pm.Value));
        }
    }

    /// <summary>
    /// Four-argument case. The type parameters before R are the argument types in order, R is the
    /// result type, and E is the element type of the Stream&lt;E&gt; shared by every sub-parser.
    /// </summary>
    internal struct Apply<A1, A2, A3, A4, R, E> : IParser<R, E>
    {
        IParser<System.Func<A1, A2, A3, A4, R>, E> f;
        IParser<A1, E> a1;
        IParser<A2, E> a2;
        IParser<A3, E> a3;
        IParser<A4, E> a4;

        /// <summary>
        /// The same parser instance may be passed for two positions; Parse then calls it twice,
        /// once for each position, in parameter order.
        /// </summary>
        public Apply(IParser<System.Func<A1, A2, A3, A4, R>, E> f, IParser<A1, E> a1, IParser<A2, E> a2, IParser<A3, E> a3, IParser<A4, E> a4)
        {
            this.f = f;
            this.a1 = a1;
            this.a2 = a2;
            this.a3 = a3;
            this.a4 = a4;
        }

        /// <summary>
        /// Counting f as the first call, a failure at the k-th call means exactly k calls were
        /// made. For example, a failing a2 stops after f, a1 and a2, three calls.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }
            
            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a2Pm = this.a2.Parse(s);
            if (!a2Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a3Pm = this.a3.Parse(s);
            if (!a3Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a4Pm = this.a4.Parse(s);
            if (!a4Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Example: f yielding (a, b, c, d) => a + b + c + d with arguments 1, 2, 3 and 4 gives
            // Just(10).
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value, a2Pm.Value, a3Pm.Value, a4Pm.Value));
        }
    }

    /// <summary>
    /// Five-argument case; a successful Parse makes six sub-parser calls, one for f and one for
    /// each argument.
    /// </summary>
    internal struct Apply<A1, A2, A3, A4, A5, R, E> : IParser<R, E>
    {
        IParser<System.Func<A1, A2, A3, A4, A5, R>, E> f;
        IParser<A1, E> a1;
        IParser<A2, E> a2;
        IParser<A3, E> a3;
        IParser<A4, E> a4;
        IParser<A5, E> a5;

        public Apply(IParser<System.Func<A1, A2, A3, A4, A5, R>, E> f, IParser<A1, E> a1, IParser<A2, E> a2, IParser<A3, E> a3, IParser<A4, E> a4, IParser<A5, E> a5)
        {
            this.f = f;
            this.a1 = a1;
            this.a2 = a2;
            this.a3 = a3;
            this.a4 = a4;
            this.a5 = a5;
        }

        /// <summary>
        /// Uses the same short-circuit sequence as the smaller arities, extended through a5.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a2Pm = this.a2.Parse(s);
            if (!a2Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a3Pm = this.a3.Parse(s);
            if (!a3Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a4Pm = this.a4.Parse(s);
            if (!a4Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Runs only when f and a1 through a4 have all succeeded, so a failure here comes after
            // five calls already made on s.
            var a5Pm = this.a5.Parse(s);
            if (!a5Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // The five values are passed in the order their parsers ran, which matches the Func
            // parameter order.
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value, a2Pm.Value, a3Pm.Value, a4Pm.Value, a5Pm.Value));
        }
    }

    /// <summary>
    /// Six-argument case; the field types tie each argument parser's result type to the matching
    /// Func parameter, so a type mismatch fails at compile time.
    /// </summary>
    internal struct Apply<A1, A2, A3, A4, A5, A6, R, E> : IParser<R, E>
    {
        IParser<System.Func<A1, A2, A3, A4, A5, A6, R>, E> f;
        IParser<A1, E> a1;
        IParser<A2, E> a2;
        IParser<A3, E> a3;
        IParser<A4, E> a4;
        IParser<A5, E> a5;
        IParser<A6, E> a6;

        public Apply(IParser<System.Func<A1, A2, A3, A4, A5, A6, R>, E> f, IParser<A1, E> a1, IParser<A2, E> a2, IParser<A3, E> a3, IParser<A4, E> a4, IParser<A5, E> a5, IParser<A6, E> a6)
        {
            this.f = f;
            this.a1 = a1;
            this.a2 = a2;
            this.a3 = a3;
            this.a4 = a4;
            this.a5 = a5;
            this.a6 = a6;
        }

        /// <summary>
        /// Seven sub-parser calls on success. If the very first one, f, fails, none of a1 through
        /// a6 is called.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a2Pm = this.a2.Parse(s);
            if (!a2Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a3Pm = this.a3.Parse(s);
            if (!a3Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a4Pm = this.a4.Parse(s);
            if (!a4Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a5Pm = this.a5.Parse(s);
            if (!a5Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a6Pm = this.a6.Parse(s);
            if (!a6Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Every one of the seven Maybe values checked above holds a value by this point, so
            // reading each Value here is only reached on that path.
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value, a2Pm.Value, a3Pm.Value, a4Pm.Value, a5Pm.Value, a6Pm.Value));
        }
    }

    /// <summary>
    /// Seven-argument case.
    /// </summary>
    internal struct Apply<A1, A2, A3, A4, A5, A6, A7, R, E> : IParser<R, E>
    {
        IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, R>, E> f;
        IParser<A1, E> a1;
        IParser<A2, E> a2;
        IParser<A3, E> a3;
        IParser<A4, E> a4;
        IParser<A5, E> a5;
        IParser<A6, E> a6;
        IParser<A7, E> a7;

        public Apply(IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, R>, E> f, IParser<A1, E> a1, IParser<A2, E> a2, IParser<A3, E> a3, IParser<A4, E> a4, IParser<A5, E> a5, IParser<A6, E> a6, IParser<A7, E> a7)
        {
            this.f = f;
            this.a1 = a1;
            this.a2 = a2;
            this.a3 = a3;
            this.a4 = a4;
            this.a5 = a5;
            this.a6 = a6;
            this.a7 = a7;
        }

        /// <summary>
        /// If a5 fails, six calls have been made (f and a1 through a5) and a6 and a7 are skipped.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a2Pm = this.a2.Parse(s);
            if (!a2Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a3Pm = this.a3.Parse(s);
            if (!a3Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a4Pm = this.a4.Parse(s);
            if (!a4Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a5Pm = this.a5.Parse(s);
            if (!a5Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a6Pm = this.a6.Parse(s);
            if (!a6Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Final argument parser; only its success lets the function run.
            var a7Pm = this.a7.Parse(s);
            if (!a7Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // The result is wrapped with Maybe.Just even if the function returns null, so a
            // successful Parse always yields a Maybe with HasValue set by Just.
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value, a2Pm.Value, a3Pm.Value, a4Pm.Value, a5Pm.Value, a6Pm.Value, a7Pm.Value));
        }
    }

    /// <summary>
    /// Eight-argument case.
    /// </summary>
    internal struct Apply<A1, A2, A3, A4, A5, A6, A7, A8, R, E> : IParser<R, E>
    {
        IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, A8, R>, E> f;
        IParser<A1, E> a1;
        IParser<A2, E> a2;
        IParser<A3, E> a3;
        IParser<A4, E> a4;
        IParser<A5, E> a5;
        IParser<A6, E> a6;
        IParser<A7, E> a7;
        IParser<A8, E> a8;

        public Apply(IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, A8, R>, E> f, IParser<A1, E> a1, IParser<A2, E> a2, IParser<A3, E> a3, IParser<A4, E> a4, IParser<A5, E> a5, IParser<A6, E> a6, IParser<A7, E> a7, IParser<A8, E> a8)
        {
            this.f = f;
            this.a1 = a1;
            this.a2 = a2;
            this.a3 = a3;
            this.a4 = a4;
            this.a5 = a5;
            this.a6 = a6;
            this.a7 = a7;
            this.a8 = a8;
        }

        /// <summary>
        /// Nine sub-parser calls on success: f first, then a1 through a8 in order on s.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a2Pm = this.a2.Parse(s);
            if (!a2Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a3Pm = this.a3.Parse(s);
            if (!a3Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a4Pm = this.a4.Parse(s);
            if (!a4Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a5Pm = this.a5.Parse(s);
            if (!a5Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a6Pm = this.a6.Parse(s);
            if (!a6Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a7Pm = this.a7.Parse(s);
            if (!a7Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a8Pm = this.a8.Parse(s);
            if (!a8Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Example: f yielding a function that counts its arguments would return Just(8) here,
            // one for each parsed value.
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value, a2Pm.Value, a3Pm.Value, a4Pm.Value, a5Pm.Value, a6Pm.Value, a7Pm.Value, a8Pm.Value));
        }
    }

    /// <summary>
    /// Nine-argument case.
    /// </summary>
    internal struct Apply<A1, A2, A3, A4, A5, A6, A7, A8, A9, R, E> : IParser<R, E>
    {
        IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, A8, A9, R>, E> f;
        IParser<A1, E> a1;
        IParser<A2, E> a2;
        IParser<A3, E> a3;
        IParser<A4, E> a4;
        IParser<A5, E> a5;
        IParser<A6, E> a6;
        IParser<A7, E> a7;
        IParser<A8, E> a8;
        IParser<A9, E> a9;

        public Apply(IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, A8, A9, R>, E> f, IParser<A1, E> a1, IParser<A2, E> a2, IParser<A3, E> a3, IParser<A4, E> a4, IParser<A5, E> a5, IParser<A6, E> a6, IParser<A7, E> a7, IParser<A8, E> a8, IParser<A9, E> a9)
        {
            this.f = f;
            this.a1 = a1;
            this.a2 = a2;
            this.a3 = a3;
            this.a4 = a4;
            this.a5 = a5;
            this.a6 = a6;
            this.a7 = a7;
            this.a8 = a8;
            this.a9 = a9;
        }

        /// <summary>
        /// The returned Maybe has a value only if all ten Maybe values checked in this method had
        /// one.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a2Pm = this.a2.Parse(s);
            if (!a2Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a3Pm = this.a3.Parse(s);
            if (!a3Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a4Pm = this.a4.Parse(s);
            if (!a4Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a5Pm = this.a5.Parse(s);
            if (!a5Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a6Pm = this.a6.Parse(s);
            if (!a6Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a7Pm = this.a7.Parse(s);
            if (!a7Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a8Pm = this.a8.Parse(s);
            if (!a8Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a9Pm = this.a9.Parse(s);
            if (!a9Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // The parsed function receives nine values and is invoked only on this path.
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value, a2Pm.Value, a3Pm.Value, a4Pm.Value, a5Pm.Value, a6Pm.Value, a7Pm.Value, a8Pm.Value, a9Pm.Value));
        }
    }

    /// <summary>
    /// Ten-argument case.
    /// </summary>
    internal struct Apply<A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, R, E> : IParser<R, E>
    {
        IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, R>, E> f;
        IParser<A1, E> a1;
        IParser<A2, E> a2;
        IParser<A3, E> a3;
        IParser<A4, E> a4;
        IParser<A5, E> a5;
        IParser<A6, E> a6;
        IParser<A7, E> a7;
        IParser<A8, E> a8;
        IParser<A9, E> a9;
        IParser<A10, E> a10;

        public Apply(IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, R>, E> f, IParser<A1, E> a1, IParser<A2, E> a2, IParser<A3, E> a3, IParser<A4, E> a4, IParser<A5, E> a5, IParser<A6, E> a6, IParser<A7, E> a7, IParser<A8, E> a8, IParser<A9, E> a9, IParser<A10, E> a10)
        {
            this.f = f;
            this.a1 = a1;
            this.a2 = a2;
            this.a3 = a3;
            this.a4 = a4;
            this.a5 = a5;
            this.a6 = a6;
            this.a7 = a7;
            this.a8 = a8;
            this.a9 = a9;
            this.a10 = a10;
        }

        /// <summary>
        /// Eleven sub-parser calls on success; a failure in a10 still comes after ten calls already
        /// made on s.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a2Pm = this.a2.Parse(s);
            if (!a2Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a3Pm = this.a3.Parse(s);
            if (!a3Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a4Pm = this.a4.Parse(s);
            if (!a4Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a5Pm = this.a5.Parse(s);
            if (!a5Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a6Pm = this.a6.Parse(s);
            if (!a6Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a7Pm = this.a7.Parse(s);
            if (!a7Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a8Pm = this.a8.Parse(s);
            if (!a8Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a9Pm = this.a9.Parse(s);
            if (!a9Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a10Pm = this.a10.Parse(s);
            if (!a10Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // All ten parsed values are passed at once, after the last parser has succeeded, never
            // as they arrive.
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value, a2Pm.Value, a3Pm.Value, a4Pm.Value, a5Pm.Value, a6Pm.Value, a7Pm.Value, a8Pm.Value, a9Pm.Value, a10Pm.Value));
        }
    }

    /// <summary>
    /// Eleven-argument case.
    /// </summary>
    internal struct Apply<A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, R, E> : IParser<R, E>
    {
        IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, R>, E> f;
        IParser<A1, E> a1;
        IParser<A2, E> a2;
        IParser<A3, E> a3;
        IParser<A4, E> a4;
        IParser<A5, E> a5;
        IParser<A6, E> a6;
        IParser<A7, E> a7;
        IParser<A8, E> a8;
        IParser<A9, E> a9;
        IParser<A10, E> a10;
        IParser<A11, E> a11;

        public Apply(IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, R>, E> f, IParser<A1, E> a1, IParser<A2, E> a2, IParser<A3, E> a3, IParser<A4, E> a4, IParser<A5, E> a5, IParser<A6, E> a6, IParser<A7, E> a7, IParser<A8, E> a8, IParser<A9, E> a9, IParser<A10, E> a10, IParser<A11, E> a11)
        {
            this.f = f;
            this.a1 = a1;
            this.a2 = a2;
            this.a3 = a3;
            this.a4 = a4;
            this.a5 = a5;
            this.a6 = a6;
            this.a7 = a7;
            this.a8 = a8;
            this.a9 = a9;
            this.a10 = a10;
            this.a11 = a11;
        }

        /// <summary>
        /// Twelve sub-parser calls on success, in the order f, a1, …, a11; the first failure
        /// returns Nothing.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a2Pm = this.a2.Parse(s);
            if (!a2Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a3Pm = this.a3.Parse(s);
            if (!a3Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a4Pm = this.a4.Parse(s);
            if (!a4Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a5Pm = this.a5.Parse(s);
            if (!a5Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a6Pm = this.a6.Parse(s);
            if (!a6Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a7Pm = this.a7.Parse(s);
            if (!a7Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a8Pm = this.a8.Parse(s);
            if (!a8Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a9Pm = this.a9.Parse(s);
            if (!a9Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a10Pm = this.a10.Parse(s);
            if (!a10Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a11Pm = this.a11.Parse(s);
            if (!a11Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Invoked only after all twelve sub-parsers have succeeded.
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value, a2Pm.Value, a3Pm.Value, a4Pm.Value, a5Pm.Value, a6Pm.Value, a7Pm.Value, a8Pm.Value, a9Pm.Value, a10Pm.Value, a11Pm.Value));
        }
    }

    /// <summary>
    /// Twelve-argument case, the largest here; no Apply struct in this code takes more than twelve
    /// argument parsers.
    /// </summary>
    internal struct Apply<A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, R, E> : IParser<R, E>
    {
        IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, R>, E> f;
        IParser<A1, E> a1;
        IParser<A2, E> a2;
        IParser<A3, E> a3;
        IParser<A4, E> a4;
        IParser<A5, E> a5;
        IParser<A6, E> a6;
        IParser<A7, E> a7;
        IParser<A8, E> a8;
        IParser<A9, E> a9;
        IParser<A10, E> a10;
        IParser<A11, E> a11;
        IParser<A12, E> a12;

        public Apply(IParser<System.Func<A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, R>, E> f, IParser<A1, E> a1, IParser<A2, E> a2, IParser<A3, E> a3, IParser<A4, E> a4, IParser<A5, E> a5, IParser<A6, E> a6, IParser<A7, E> a7, IParser<A8, E> a8, IParser<A9, E> a9, IParser<A10, E> a10, IParser<A11, E> a11, IParser<A12, E> a12)
        {
            this.f = f;
            this.a1 = a1;
            this.a2 = a2;
            this.a3 = a3;
            this.a4 = a4;
            this.a5 = a5;
            this.a6 = a6;
            this.a7 = a7;
            this.a8 = a8;
            this.a9 = a9;
            this.a10 = a10;
            this.a11 = a11;
            this.a12 = a12;
        }

        /// <summary>
        /// Thirteen sub-parser calls on success. If a12 fails, all twelve earlier calls have
        /// already run on s and their results are dropped.
        /// </summary>
        public Griffon.Lorlavik.Maybe<R> Parse(Stream<E> s)
        {
            var funcPm = this.f.Parse(s);
            if (!funcPm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a1Pm = this.a1.Parse(s);
            if (!a1Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a2Pm = this.a2.Parse(s);
            if (!a2Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a3Pm = this.a3.Parse(s);
            if (!a3Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a4Pm = this.a4.Parse(s);
            if (!a4Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a5Pm = this.a5.Parse(s);
            if (!a5Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a6Pm = this.a6.Parse(s);
            if (!a6Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a7Pm = this.a7.Parse(s);
            if (!a7Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a8Pm = this.a8.Parse(s);
            if (!a8Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a9Pm = this.a9.Parse(s);
            if (!a9Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a10Pm = this.a10.Parse(s);
            if (!a10Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            var a11Pm = this.a11.Parse(s);
            if (!a11Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // Last check before the call; it is the only one that runs after every other
            // sub-parser has succeeded.
            var a12Pm = this.a12.Parse(s);
            if (!a12Pm.HasValue)
            {
                return Griffon.Lorlavik.Maybe<R>.Nothing;
            }

            // The twelve values map one to one onto the Func parameters A1 through A12, and the
            // single result is wrapped as Just.
            return Griffon.Lorlavik.Maybe.Just(funcPm.Value(a1Pm.Value, a2Pm.Value, a3Pm.Value, a4Pm.Value, a5Pm.Value, a6Pm.Value, a7Pm.Value, a8Pm.Value, a9Pm.Value, a10Pm.Value, a11Pm.Value, a12Pm.Value));
        }
    }
}
