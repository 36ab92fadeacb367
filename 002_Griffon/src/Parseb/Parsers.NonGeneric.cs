using System;
using Griffon.Lorlavik;

namespace Parseb {
  /// <summary>
  /// Parser combinators whose alphabet is inferred from their arguments.
  /// </summary>
  public static class Parsers {
    /// <summary>
    /// Runs p and, if it fails, puts the stream back where it was.
    /// </summary>
    public static IParser<T, E> Rollback<T, E>(IParser<T, E> p) {
      return new Rollback<T, E>(p);
    }

    /// <summary>
    /// Runs p1 then p2 and keeps p1's result; fails if either fails.
    /// </summary>
    public static IParser<T1, E> Left<T1, T2, E>(IParser<T1, E> p1, IParser<T2, E> p2) {
      return new Sequence<T1, T1, E>(p1, x => new Sequence<T2, T1, E>(p2, _ => new Lift<T1, E>(x)));
    }
  }
}
