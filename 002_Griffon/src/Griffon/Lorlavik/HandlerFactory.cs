/*
 * Adapts typed callbacks to the untyped Action<IDecoded[]> form that dispatcher handler maps
 * store. Each overload takes the callback plus one converter per parameter, and the returned
 * closure applies converter k to array slot k-1 before invoking the callback with all results.
 * Converters are typically BoxerTags Unbox method groups, or their Extend forms for array
 * parameters. Building a handler runs nothing; converters and callback run only when the closure
 * is invoked.
 */
using System;

namespace Griffon.Lorlavik
{
    public static class HandlerFactory
    {
        /// <summary>
        /// The closure never reads xs, so an empty, longer or null array all simply call f.
        /// </summary>
        public static Action<IDecoded[]> Handler(Action f) {
            return (xs) => {
                f();
            };
        }

        /// <summary>
        /// Only xs[0] is read: with BoxerTag&lt;int&gt;.Tag.Unbox as g1, an array of three decoded
        /// values passes just the first, unboxed to int, to f.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1>(Action<T1> f,
          Func<IDecoded, T1> g1) {
            return (xs) => {
                // An empty array throws IndexOutOfRangeException here, and f is not called.
                f(g1(xs[0]));
            };
        }

        /// <summary>
        /// Arguments are evaluated left to right, so for a one-element array g1 runs first and then
        /// xs[1] throws before f is reached.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2>(Action<T1, T2> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]));
            };
        }

        /// <summary>
        /// The same converter may be passed for several positions, since each is applied only to
        /// its own slot.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3>(Action<T1, T2, T3> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3) {
            return (xs) => {
                // Slot order is fixed, so g3 always sees xs[2]; the decoded argument order must
                // match the parameter order of f.
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]));
            };
        }

        /// <summary>
        /// If g2 throws, g3, g4 and f are skipped, but g1 has already run and any side effects it
        /// had remain.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4>(Action<T1, T2, T3, T4> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]));
            };
        }

        /// <summary>
        /// For an array parameter pass BoxerTags.Extend on an element converter, e.g.
        /// ((Func&lt;IDecoded, int&gt;)BoxerTag&lt;int&gt;.Tag.Unbox).Extend(), which turns one
        /// decoded slot into an int[].
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5>(Action<T1, T2, T3, T4, T5> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]));
            };
        }

        /// <summary>
        /// The array must hold at least six elements; any slots from index 6 onward are ignored.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5, T6>(Action<T1, T2, T3, T4, T5, T6> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5,
          Func<IDecoded, T6> g6) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]), g6(xs[5]));
            };
        }

        /// <summary>
        /// The closure captures f and the seven converters, and they run again on every invocation,
        /// with no converted values cached between calls.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5, T6, T7>(Action<T1, T2, T3, T4, T5, T6, T7> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5,
          Func<IDecoded, T6> g6,
          Func<IDecoded, T7> g7) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]), g6(xs[5]), g7(xs[6]));
            };
        }

        /// <summary>
        /// A mismatch between the handler's arity and the message's argument count surfaces only
        /// when the closure runs, not when it is built.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5, T6, T7, T8>(Action<T1, T2, T3, T4, T5, T6, T7, T8> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5,
          Func<IDecoded, T6> g6,
          Func<IDecoded, T7> g7,
          Func<IDecoded, T8> g8) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]), g6(xs[5]), g7(xs[6]), g8(xs[7]));
            };
        }

        /// <summary>
        /// T1 through T9 are fixed by the converters' return types and f's parameters, which must
        /// agree, so a converter of the wrong type fails at compile time.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5, T6, T7, T8, T9>(Action<T1, T2, T3, T4, T5, T6, T7, T8, T9> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5,
          Func<IDecoded, T6> g6,
          Func<IDecoded, T7> g7,
          Func<IDecoded, T8> g8,
          Func<IDecoded, T9> g9) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]), g6(xs[5]), g7(xs[6]), g8(xs[7]), g9(xs[8]));
            };
        }

        /// <summary>
        /// The mapping is xs[k-1] through gk into parameter k, so here slot 9 feeds the tenth and
        /// last parameter.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(Action<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5,
          Func<IDecoded, T6> g6,
          Func<IDecoded, T7> g7,
          Func<IDecoded, T8> g8,
          Func<IDecoded, T9> g9,
          Func<IDecoded, T10> g10) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]), g6(xs[5]), g7(xs[6]), g8(xs[7]), g9(xs[8]), g10(xs[9]));
            };
        }

        /// <summary>
        /// An array with exactly eleven elements uses every slot; one with ten throws when xs[10]
        /// is indexed.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>(Action<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5,
          Func<IDecoded, T6> g6,
          Func<IDecoded, T7> g7,
          Func<IDecoded, T8> g8,
          Func<IDecoded, T9> g9,
          Func<IDecoded, T10> g10,
          Func<IDecoded, T11> g11) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]), g6(xs[5]), g7(xs[6]), g8(xs[7]), g9(xs[8]), g10(xs[9]), g11(xs[10]));
            };
        }

        /// <summary>
        /// All twelve converters run before f, so f never sees a partly converted argument list.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>(Action<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5,
          Func<IDecoded, T6> g6,
          Func<IDecoded, T7> g7,
          Func<IDecoded, T8> g8,
          Func<IDecoded, T9> g9,
          Func<IDecoded, T10> g10,
          Func<IDecoded, T11> g11,
          Func<IDecoded, T12> g12) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]), g6(xs[5]), g7(xs[6]), g8(xs[7]), g9(xs[8]), g10(xs[9]), g11(xs[10]), g12(xs[11]));
            };
        }

        /// <summary>
        /// The array is only read, never changed, so the same decoded arguments could be passed to
        /// another handler afterwards.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>(Action<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5,
          Func<IDecoded, T6> g6,
          Func<IDecoded, T7> g7,
          Func<IDecoded, T8> g8,
          Func<IDecoded, T9> g9,
          Func<IDecoded, T10> g10,
          Func<IDecoded, T11> g11,
          Func<IDecoded, T12> g12,
          Func<IDecoded, T13> g13) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]), g6(xs[5]), g7(xs[6]), g8(xs[7]), g9(xs[8]), g10(xs[9]), g11(xs[10]), g12(xs[11]), g13(xs[12]));
            };
        }

        /// <summary>
        /// The closure holds no state of its own beyond the captured delegates, so one handler
        /// instance can be stored and reused for each call with the same Id.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>(Action<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5,
          Func<IDecoded, T6> g6,
          Func<IDecoded, T7> g7,
          Func<IDecoded, T8> g8,
          Func<IDecoded, T9> g9,
          Func<IDecoded, T10> g10,
          Func<IDecoded, T11> g11,
          Func<IDecoded, T12> g12,
          Func<IDecoded, T13> g13,
          Func<IDecoded, T14> g14) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]), g6(xs[5]), g7(xs[6]), g8(xs[7]), g9(xs[8]), g10(xs[9]), g11(xs[10]), g12(xs[11]), g13(xs[12]), g14(xs[13]));
            };
        }

        /// <summary>
        /// Slots 0 through 14 are read in order, and the fifteenth converter is the last to run
        /// before f.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15>(Action<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5,
          Func<IDecoded, T6> g6,
          Func<IDecoded, T7> g7,
          Func<IDecoded, T8> g8,
          Func<IDecoded, T9> g9,
          Func<IDecoded, T10> g10,
          Func<IDecoded, T11> g11,
          Func<IDecoded, T12> g12,
          Func<IDecoded, T13> g13,
          Func<IDecoded, T14> g14,
          Func<IDecoded, T15> g15) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]), g6(xs[5]), g7(xs[6]), g8(xs[7]), g9(xs[8]), g10(xs[9]), g11(xs[10]), g12(xs[11]), g13(xs[12]), g14(xs[13]), g15(xs[14]));
            };
        }

        /// <summary>
        /// Sixteen is the largest arity here because System.Action has no generic form with more
        /// than sixteen parameters.
        /// </summary>
        public static Action<IDecoded[]> Handler<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16>(Action<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16> f,
          Func<IDecoded, T1> g1,
          Func<IDecoded, T2> g2,
          Func<IDecoded, T3> g3,
          Func<IDecoded, T4> g4,
          Func<IDecoded, T5> g5,
          Func<IDecoded, T6> g6,
          Func<IDecoded, T7> g7,
          Func<IDecoded, T8> g8,
          Func<IDecoded, T9> g9,
          Func<IDecoded, T10> g10,
          Func<IDecoded, T11> g11,
          Func<IDecoded, T12> g12,
          Func<IDecoded, T13> g13,
          Func<IDecoded, T14> g14,
          Func<IDecoded, T15> g15,
          Func<IDecoded, T16> g16) {
            return (xs) => {
                f(g1(xs[0]), g2(xs[1]), g3(xs[2]), g4(xs[3]), g5(xs[4]), g6(xs[5]), g7(xs[6]), g8(xs[7]), g9(xs[8]), g10(xs[9]), g11(xs[10]), g12(xs[11]), g13(xs[12]), g14(xs[13]), g15(xs[14]), g16(xs[15]));
            };
        }
    }
}
