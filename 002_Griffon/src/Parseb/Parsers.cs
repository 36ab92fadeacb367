/*
 * Combinators that build bigger parsers out of smaller ones over a shared Stream<E> token stream.
 * Parsers can be chosen between with a fallback, chained so that a later parser depends on an
 * earlier result, or combined so that a parsed function is applied to 13 to 16 parsed arguments.
 * Every sub-parser reads from the same stream handed to Parse, so the order in which a combinator
 * runs its parts is the order in which they meet the input. Parsers<E> offers ready-made token
 * parsers and factories. Its static fields are initialized in textual order, so Any must stay
 * after Peek and Next, which it is built from.
 */
using System;
using Griffon.Lorlavik;

namespace Parseb {
  /// <summary>
  /// Choice between two parsers of the same result and token types: the first parser is tried, and
  /// the second is consulted only when the first yields no value.
  /// </summary>
  internal struct Alternate<T, E> : IParser<T, E> {
    /// <summary>
    /// p1 is the preferred branch and p2 the fallback; neither is checked for null, so a null here
    /// only shows up as an exception when Parse reaches it.
    /// </summary>
    private IParser<T, E> p1, p2;

    public Alternate(IParser<T, E> p1, IParser<T, E> p2) {
      this.p1 = p1;
      this.p2 = p2;
    }

    /// <summary>
    /// Only p1 is wrapped in Parsers.Rollback before it runs; p2 runs bare on the same stream s,
    /// and its Maybe is returned as is, whether it holds a value or not.
    /// </summary>
    public Maybe<T> Parse(Stream<E> s) {
      var m1 = Parsers.Rollback(p1).Parse(s);
      // Example: if p1 yields a value, that Maybe is returned and p2 never runs; if p1 yields
      // Nothing, the answer is whatever p2 yields, so both failing gives p2's Nothing.
      return m1.HasValue ? m1 : p2.Parse(s);
    }

  }

  /// <summary>
  /// Dependent chaining: the parser that runs second is not fixed when this struct is built but is
  /// made from the first parser's result at parse time, and only the second parser's result is
  /// returned.
  /// </summary>
  internal struct Sequence<T1, T2, E> : IParser<T2, E> {
    private IParser<T1, E> p;
    /// <summary>
    /// f maps the value parsed by p to the parser that continues; it is invoked from inside the
    /// Bind lambda, so it can build a fresh parser on every call to Parse.
    /// </summary>
    private Func<T1, IParser<T2, E>> f;

    public Sequence(IParser<T1, E> p, Func<T1, IParser<T2, E>> f) {
      this.p = p;
      this.f = f;
    }

    public Maybe<T2> Parse(Stream<E> s) {
      // A lambda inside a struct's instance method may not capture this, so the field is copied
      // into a local that the lambda below can capture.
      var f = this.f;
      // p reads from s first; Bind receives a lambda that turns p's value x into the next parser
      // with f and runs it on the same stream s, and the result of Bind is the result of the whole
      // sequence.
      return
        p.Parse(s)
          .Bind(x =>
            f(x).Parse(s)  
          )
      ;
    }

  }

  /// <summary>
  /// Applies a parsed 13-argument function to 13 parsed arguments; the function parser and the
  /// argument parsers run one after another on the same stream, function first.
  /// </summary>
  internal struct Apply<
    A1, A2, A3, A4, A5, A6, A7, A8, A9, A10,
    A11, A12, A13,
    R, E
  > : IParser<R, E> {
    /// <summary>
    /// f is a parser whose result is a delegate, not a delegate itself, so the function to apply is
    /// read from the input before any argument is.
    /// </summary>
    private IParser<Func<
      A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, A13,
      R
    >, E> f;
    /// <summary>
    /// a1 through a13 run in numeric order, and their values are passed to the parsed function in
    /// that same order, so swapping two fields also swaps which input feeds which parameter.
    /// </summary>
    private IParser<A1, E> a1;
    private IParser<A2, E> a2;
    private IParser<A3, E> a3;
    private IParser<A4, E> a4;
    private IParser<A5, E> a5;
    private IParser<A6, E> a6;
    private IParser<A7, E> a7;
    private IParser<A8, E> a8;
    private IParser<A9, E> a9;
    private IParser<A10, E> a10;
    private IParser<A11, E> a11;
    private IParser<A12, E> a12;
    private IParser<A13, E> a13;

    /// <summary>
    /// Stores the fourteen parsers as given, with no null checks; a null parser fails only when
    /// Parse calls it.
    /// </summary>
    public Apply(
      IParser<Func<
        A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, A13,
        R
      >, E> f,
      IParser<A1, E> a1,
      IParser<A2, E> a2,
      IParser<A3, E> a3,
      IParser<A4, E> a4,
      IParser<A5, E> a5,
      IParser<A6, E> a6,
      IParser<A7, E> a7,
      IParser<A8, E> a8,
      IParser<A9, E> a9,
      IParser<A10, E> a10,
      IParser<A11, E> a11,
      IParser<A12, E> a12,
      IParser<A13, E> a13
    ) {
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
      this.a13 = a13;
    }

    public Maybe<R> Parse(Stream<E> s) {
      // The function parser runs first; if it yields Nothing, no argument parser runs at all.
      var mayb_f = f.Parse(s);
      if (!mayb_f.HasValue)
        return Maybe<R>.Nothing;
      // Each argument follows the same pattern: run on s, and return Nothing at once on failure.
      // Example: if a3 yields Nothing, a4 through a13 never run, the parsed function is never
      // called, and whatever f, a1, a2 and a3 read from s is not undone by this method.
      var mayb_a1 = a1.Parse(s);
      if (!mayb_a1.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a2 = a2.Parse(s);
      if (!mayb_a2.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a3 = a3.Parse(s);
      if (!mayb_a3.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a4 = a4.Parse(s);
      if (!mayb_a4.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a5 = a5.Parse(s);
      if (!mayb_a5.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a6 = a6.Parse(s);
      if (!mayb_a6.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a7 = a7.Parse(s);
      if (!mayb_a7.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a8 = a8.Parse(s);
      if (!mayb_a8.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a9 = a9.Parse(s);
      if (!mayb_a9.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a10 = a10.Parse(s);
      if (!mayb_a10.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a11 = a11.Parse(s);
      if (!mayb_a11.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a12 = a12.Parse(s);
      if (!mayb_a12.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a13 = a13.Parse(s);
      if (!mayb_a13.HasValue)
        return Maybe<R>.Nothing;
      // Reached only when all fourteen parsers have produced values; the parsed delegate is called
      // exactly once with the values in parameter order, and its return is wrapped with Just as
      // the result.
      return
        mayb_f.Value(
          mayb_a1.Value,
          mayb_a2.Value,
          mayb_a3.Value,
          mayb_a4.Value,
          mayb_a5.Value,
          mayb_a6.Value,
          mayb_a7.Value,
          mayb_a8.Value,
          mayb_a9.Value,
          mayb_a10.Value,
          mayb_a11.Value,
          mayb_a12.Value,
          mayb_a13.Value
        ).Just()  
      ;
    }

  }

  /// <summary>
  /// Same scheme as the 13-argument version with one more argument: the function parser runs first,
  /// then a1 through a14 in order on the shared stream.
  /// </summary>
  internal struct Apply<
    A1, A2, A3, A4, A5, A6, A7, A8, A9, A10,
    A11, A12, A13, A14,
    R, E
  > : IParser<R, E> {
    private IParser<Func<
      A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, A13, A14,
      R
    >, E> f;
    private IParser<A1, E> a1;
    private IParser<A2, E> a2;
    private IParser<A3, E> a3;
    private IParser<A4, E> a4;
    private IParser<A5, E> a5;
    private IParser<A6, E> a6;
    private IParser<A7, E> a7;
    private IParser<A8, E> a8;
    private IParser<A9, E> a9;
    private IParser<A10, E> a10;
    private IParser<A11, E> a11;
    private IParser<A12, E> a12;
    private IParser<A13, E> a13;
    private IParser<A14, E> a14;

    public Apply(
      IParser<Func<
        A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, A13, A14,
        R
      >, E> f,
      IParser<A1, E> a1,
      IParser<A2, E> a2,
      IParser<A3, E> a3,
      IParser<A4, E> a4,
      IParser<A5, E> a5,
      IParser<A6, E> a6,
      IParser<A7, E> a7,
      IParser<A8, E> a8,
      IParser<A9, E> a9,
      IParser<A10, E> a10,
      IParser<A11, E> a11,
      IParser<A12, E> a12,
      IParser<A13, E> a13,
      IParser<A14, E> a14
    ) {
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
      this.a13 = a13;
      this.a14 = a14;
    }

    /// <summary>
    /// Stops at the first of the fifteen parsers that yields Nothing, so later parsers are skipped
    /// and the parsed function is not called.
    /// </summary>
    public Maybe<R> Parse(Stream<E> s) {
      var mayb_f = f.Parse(s);
      if (!mayb_f.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a1 = a1.Parse(s);
      if (!mayb_a1.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a2 = a2.Parse(s);
      if (!mayb_a2.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a3 = a3.Parse(s);
      if (!mayb_a3.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a4 = a4.Parse(s);
      if (!mayb_a4.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a5 = a5.Parse(s);
      if (!mayb_a5.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a6 = a6.Parse(s);
      if (!mayb_a6.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a7 = a7.Parse(s);
      if (!mayb_a7.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a8 = a8.Parse(s);
      if (!mayb_a8.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a9 = a9.Parse(s);
      if (!mayb_a9.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a10 = a10.Parse(s);
      if (!mayb_a10.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a11 = a11.Parse(s);
      if (!mayb_a11.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a12 = a12.Parse(s);
      if (!mayb_a12.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a13 = a13.Parse(s);
      if (!mayb_a13.HasValue)
        return Maybe<R>.Nothing;
      // a14 is the last input read, right before the parsed function is called; a failure here
      // discards every value parsed so far.
      var mayb_a14 = a14.Parse(s);
      if (!mayb_a14.HasValue)
        return Maybe<R>.Nothing;
      // All fifteen values are present here; the delegate's return value is wrapped with Just.
      return
        mayb_f.Value(
          mayb_a1.Value,
          mayb_a2.Value,
          mayb_a3.Value,
          mayb_a4.Value,
          mayb_a5.Value,
          mayb_a6.Value,
          mayb_a7.Value,
          mayb_a8.Value,
          mayb_a9.Value,
          mayb_a10.Value,
          mayb_a11.Value,
          mayb_a12.Value,
          mayb_a13.Value,
          mayb_a14.Value
        ).Just()  
      ;
    }

  }

  /// <summary>
  /// Same scheme with fifteen arguments: f is parsed first, then a1 through a15 in order, and the
  /// first Nothing ends the whole parse.
  /// </summary>
  internal struct Apply<
    A1, A2, A3, A4, A5, A6, A7, A8, A9, A10,
    A11, A12, A13, A14, A15,
    R, E
  > : IParser<R, E> {
    private IParser<Func<
      A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, A13, A14, A15,
      R
    >, E> f;
    private IParser<A1, E> a1;
    private IParser<A2, E> a2;
    private IParser<A3, E> a3;
    private IParser<A4, E> a4;
    private IParser<A5, E> a5;
    private IParser<A6, E> a6;
    private IParser<A7, E> a7;
    private IParser<A8, E> a8;
    private IParser<A9, E> a9;
    private IParser<A10, E> a10;
    private IParser<A11, E> a11;
    private IParser<A12, E> a12;
    private IParser<A13, E> a13;
    private IParser<A14, E> a14;
    private IParser<A15, E> a15;

    public Apply(
      IParser<Func<
        A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, A13, A14, A15,
        R
      >, E> f,
      IParser<A1, E> a1,
      IParser<A2, E> a2,
      IParser<A3, E> a3,
      IParser<A4, E> a4,
      IParser<A5, E> a5,
      IParser<A6, E> a6,
      IParser<A7, E> a7,
      IParser<A8, E> a8,
      IParser<A9, E> a9,
      IParser<A10, E> a10,
      IParser<A11, E> a11,
      IParser<A12, E> a12,
      IParser<A13, E> a13,
      IParser<A14, E> a14,
      IParser<A15, E> a15
    ) {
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
      this.a13 = a13;
      this.a14 = a14;
      this.a15 = a15;
    }

    /// <summary>
    /// Sixteen sequential reads from s; the parsed function is called only when f and all fifteen
    /// arguments have succeeded.
    /// </summary>
    public Maybe<R> Parse(Stream<E> s) {
      var mayb_f = f.Parse(s);
      if (!mayb_f.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a1 = a1.Parse(s);
      if (!mayb_a1.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a2 = a2.Parse(s);
      if (!mayb_a2.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a3 = a3.Parse(s);
      if (!mayb_a3.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a4 = a4.Parse(s);
      if (!mayb_a4.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a5 = a5.Parse(s);
      if (!mayb_a5.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a6 = a6.Parse(s);
      if (!mayb_a6.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a7 = a7.Parse(s);
      if (!mayb_a7.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a8 = a8.Parse(s);
      if (!mayb_a8.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a9 = a9.Parse(s);
      if (!mayb_a9.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a10 = a10.Parse(s);
      if (!mayb_a10.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a11 = a11.Parse(s);
      if (!mayb_a11.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a12 = a12.Parse(s);
      if (!mayb_a12.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a13 = a13.Parse(s);
      if (!mayb_a13.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a14 = a14.Parse(s);
      if (!mayb_a14.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a15 = a15.Parse(s);
      if (!mayb_a15.HasValue)
        return Maybe<R>.Nothing;
      // The fifteen values go to the delegate in the order their parsers ran, and the return is
      // wrapped with Just.
      return
        mayb_f.Value(
          mayb_a1.Value,
          mayb_a2.Value,
          mayb_a3.Value,
          mayb_a4.Value,
          mayb_a5.Value,
          mayb_a6.Value,
          mayb_a7.Value,
          mayb_a8.Value,
          mayb_a9.Value,
          mayb_a10.Value,
          mayb_a11.Value,
          mayb_a12.Value,
          mayb_a13.Value,
          mayb_a14.Value,
          mayb_a15.Value
        ).Just()  
      ;
    }

  }

  /// <summary>
  /// Sixteen arguments is the largest arity that the standard System.Func delegates offer, so this
  /// version runs the function parser and then a1 through a16 in order on the shared stream.
  /// </summary>
  internal struct Apply<
    A1, A2, A3, A4, A5, A6, A7, A8, A9, A10,
    A11, A12, A13, A14, A15, A16,
    R, E
  > : IParser<R, E> {
    private IParser<Func<
      A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, A13, A14, A15, A16,
      R
    >, E> f;
    private IParser<A1, E> a1;
    private IParser<A2, E> a2;
    private IParser<A3, E> a3;
    private IParser<A4, E> a4;
    private IParser<A5, E> a5;
    private IParser<A6, E> a6;
    private IParser<A7, E> a7;
    private IParser<A8, E> a8;
    private IParser<A9, E> a9;
    private IParser<A10, E> a10;
    private IParser<A11, E> a11;
    private IParser<A12, E> a12;
    private IParser<A13, E> a13;
    private IParser<A14, E> a14;
    private IParser<A15, E> a15;
    private IParser<A16, E> a16;

    public Apply(
      IParser<Func<
        A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, A13, A14, A15, A16,
        R
      >, E> f,
      IParser<A1, E> a1,
      IParser<A2, E> a2,
      IParser<A3, E> a3,
      IParser<A4, E> a4,
      IParser<A5, E> a5,
      IParser<A6, E> a6,
      IParser<A7, E> a7,
      IParser<A8, E> a8,
      IParser<A9, E> a9,
      IParser<A10, E> a10,
      IParser<A11, E> a11,
      IParser<A12, E> a12,
      IParser<A13, E> a13,
      IParser<A14, E> a14,
      IParser<A15, E> a15,
      IParser<A16, E> a16
    ) {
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
      this.a13 = a13;
      this.a14 = a14;
      this.a15 = a15;
      this.a16 = a16;
    }

    /// <summary>
    /// As in the smaller versions, the first parser to yield Nothing ends the parse with Nothing,
    /// and nothing already read from s is undone here.
    /// </summary>
    public Maybe<R> Parse(Stream<E> s) {
      var mayb_f = f.Parse(s);
      if (!mayb_f.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a1 = a1.Parse(s);
      if (!mayb_a1.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a2 = a2.Parse(s);
      if (!mayb_a2.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a3 = a3.Parse(s);
      if (!mayb_a3.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a4 = a4.Parse(s);
      if (!mayb_a4.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a5 = a5.Parse(s);
      if (!mayb_a5.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a6 = a6.Parse(s);
      if (!mayb_a6.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a7 = a7.Parse(s);
      if (!mayb_a7.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a8 = a8.Parse(s);
      if (!mayb_a8.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a9 = a9.Parse(s);
      if (!mayb_a9.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a10 = a10.Parse(s);
      if (!mayb_a10.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a11 = a11.Parse(s);
      if (!mayb_a11.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a12 = a12.Parse(s);
      if (!mayb_a12.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a13 = a13.Parse(s);
      if (!mayb_a13.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a14 = a14.Parse(s);
      if (!mayb_a14.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a15 = a15.Parse(s);
      if (!mayb_a15.HasValue)
        return Maybe<R>.Nothing;
      var mayb_a16 = a16.Parse(s);
      if (!mayb_a16.HasValue)
        return Maybe<R>.Nothing;
      // Reached only after seventeen successful parses; the delegate runs once with a1 through a16
      // in order, and its return is wrapped with Just.
      return
        mayb_f.Value(
          mayb_a1.Value,
          mayb_a2.Value,
          mayb_a3.Value,
          mayb_a4.Value,
          mayb_a5.Value,
          mayb_a6.Value,
          mayb_a7.Value,
          mayb_a8.Value,
          mayb_a9.Value,
          mayb_a10.Value,
          mayb_a11.Value,
          mayb_a12.Value,
          mayb_a13.Value,
          mayb_a14.Value,
          mayb_a15.Value,
          mayb_a16.Value
        ).Just()  
      ;
    }

  }

  /// <summary>
  /// Common parsers with respect to a given alphabet.
  /// </summary>
  public static class Parsers<E> {

    /// <summary>
    /// Just parses the next token.
    /// </summary>
    public static readonly IParser<E, E> Peek = new Peek<E>();

    /// <summary>
    /// Just tries to continue without returning a result.
    /// </summary>
    public static readonly IParser<Unit, E> Eps = Lift(Unit._);

    /// <summary>
    /// Tries to continue without returning a result.
    /// </summary>
    public static readonly IParser<Unit, E> Next = new Next<E>();

    /// <summary>
    /// Parses any token in the stream, returning it as the result.
    /// </summary>
    public static readonly IParser<E, E> Any =
      Parsers.Left(Peek, Next)
    ;

    /// <summary>
    /// Converts any value into an empty parser that returns it.
    /// </summary>
    public static IParser<T, E> Lift<T>(T v) {
      // A new parser holding v is made on every call; Eps calls this once, while Parsers<E> is
      // being initialized with Unit._, so Eps is one shared instance for each token type E.
      return new Lift<T, E>(v);
    }

    /// <summary>
    /// Create a failing parser.
    /// </summary>
    public static IParser<T, E> Fail<T>() {
      // Builds a new parser on each call; it stores no value, and each distinct T gives a separate
      // generic instantiation.
      return new Fail<T, E>();
    }

  }

}
