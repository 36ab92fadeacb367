/*
 * Optional-value wrapper: Maybe<T> holds either a non-null value or nothing. Just builds the
 * filled case, and reading Value on an empty one throws NoValueException. Bind and Lift call the
 * supplied function only when a value is present and otherwise pass Nothing along.
 */
using System;
using Griffon;

namespace Griffon.Lorlavik {
  public struct Maybe<T> {
    /// <summary>
    /// False by default, so default(Maybe&lt;T&gt;) is empty, as are Nothing and any unassigned
    /// Maybe field or array slot.
    /// </summary>
    private bool hasValue;
    // hasValue == falseでは不定値である
    private T val; 
    /// <summary>
    /// Only Just calls this constructor, so the flag is set true only after the value passes the
    /// null check.
    /// </summary>
    private Maybe(T val) {
      this.hasValue = true;
      this.val = val;
    }

    // 不定値
    public static readonly Maybe<T> Nothing = default(Maybe<T>);
       
    public bool HasValue {
      get {
        return hasValue;
      }
      private set {
        hasValue = value;
      }
    }
    public T Value {
      get {
        if (!HasValue) {
          throw new NoValueException();
        } else {
          return val;
        }
      }
      private set {
        val = value;
      }
    }

    public static Maybe<T> Just(T val) {
      // For a non-nullable value type this comparison is always false, so only null references and
      // empty Nullable values are rejected.
      if (val == null) {
        // nullは認めない
        throw new ArgumentException();
      } else {
        return new Maybe<T>(val);
      }
    }
  }

  // Maybeユーティリティ
  public static class Maybe {
    // Maybe持ち上げ
    // 大圏関手よろしくふるまう
    public static Func<Maybe<T>, Maybe<R>> Lift<T, R>(Func<T, R> f) {
      // If f returns null, Maybe<R>.Just throws ArgumentException instead of yielding Nothing.
      return x => x.HasValue
        ? Maybe<R>.Just(f(x.Value))
        : Maybe<R>.Nothing;
    }

    // T->Maybe<T> (return)に相当
    public static Maybe<T> Just<T>(T val) {
      return Maybe<T>.Just(val);
    }

    /// <summary>
    /// 型推論ができないのでわかりづらいけど…
    /// 使うときは
    /// Maybe<hoge> NothingOfHogeType() {
    ///   return Maybe.Nothing<hoge>();
    /// }
    /// などと使うほうがわかりやすいかもしれない。
    /// </summary>
    public static Maybe<T> Nothing<T>() {
      return Maybe<T>.Nothing;
    }
  }

  // 拡張メソッド群
  public static class MaybeExtensions {
    // 既定値つき
    public static T ValueWithDefault<T>(this Maybe<T> m, T @default) {
      return m.HasValue ? m.Value : @default;
    }

    // モナド変換
    public static Maybe<R> Bind<T, R>(this Maybe<T> m, Func<T, Maybe<R>> f) {
      return m.HasValue ? f(m.Value) : Maybe<R>.Nothing;
    }

    // Unitモナドで返す
    public static Maybe<Unit> Bind<T>(this Maybe<T> m, Action<T> f) {
      return m.Bind(x => {
        // Runs the action on the held value and returns a Just of Unit._ to show it ran; an empty
        // input skips the action and yields Nothing.
        f(x); return Maybe<Unit>.Just(Unit._);
      });
    }

    // x.Just() は Maybe.Just(x) と同じ
    public static Maybe<T> Just<T>(this T val) {
      return Maybe<T>.Just(val);
    }
  }
}
