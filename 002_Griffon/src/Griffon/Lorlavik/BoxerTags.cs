/*
 * Converts between decoded message values and typed CLR values, with the target type chosen by the
 * empty marker BoxerTag<T>. Unbox on BoxerTag<T>.Tag resolves by T to the matching IDecoded
 * accessor, Box turns a typed value into object for encoding, and the two Extend methods lift an
 * element converter to arrays in each direction. A T without an overload fails at compile time.
 */
using System;
using System.Linq;

namespace Griffon.Lorlavik
{
    /// <summary>
    /// Holds no state; T only steers which extension overload is chosen.
    /// </summary>
    public class BoxerTag<T>
    {
        public BoxerTag() { }
        public static readonly BoxerTag<T> Tag = new BoxerTag<T>();
    }

    public static class BoxerTags
    {
        public static bool Unbox(this BoxerTag<bool> tag, IDecoded o) { return o.UnboxBool(); }
        public static byte Unbox(this BoxerTag<byte> tag, IDecoded o) { return o.UnboxByte(); }
        public static decimal Unbox(this BoxerTag<decimal> tag, IDecoded o) { return o.UnboxDecimal(); }
        public static double Unbox(this BoxerTag<double> tag, IDecoded o) { return o.UnboxDouble(); }
        public static short Unbox(this BoxerTag<short> tag, IDecoded o) { return o.UnboxShort(); }
        public static Int32 Unbox(this BoxerTag<Int32> tag, IDecoded o) { return o.UnboxInt(); }
        public static Int64 Unbox(this BoxerTag<Int64> tag, IDecoded o) { return o.UnboxLong(); }
        public static sbyte Unbox(this BoxerTag<sbyte> tag, IDecoded o) { return o.UnboxSByte(); }
        public static float Unbox(this BoxerTag<float> tag, IDecoded o) { return o.UnboxFloat(); }
        public static string Unbox(this BoxerTag<string> tag, IDecoded o) { return o.UnboxString(); }
        public static UInt32 Unbox(this BoxerTag<UInt32> tag, IDecoded o) { return o.UnboxUInt(); }
        public static UInt64 Unbox(this BoxerTag<UInt64> tag, IDecoded o) { return o.UnboxULong(); }
        /// <summary>
        /// Select is lazy, so ToArray runs f on each element of UnboxArray() in order when the
        /// returned function is called; an empty decoded array gives an empty T[].
        /// </summary>
        public static Func<IDecoded, T[]> Extend<T>(this Func<IDecoded, T> f) { return o => o.UnboxArray().Select(f).ToArray(); }

        /// <summary>
        /// Each Box returns its argument as object: value types are boxed, and a string comes back
        /// as the same reference.
        /// </summary>
        public static object Box(this BoxerTag<bool> tag, bool x) { return x; }
        public static object Box(this BoxerTag<byte> tag, byte x) { return x; }
        public static object Box(this BoxerTag<decimal> tag, decimal x) { return x; }
        public static object Box(this BoxerTag<double> tag, double x) { return x; }
        public static object Box(this BoxerTag<short> tag, short x) { return x; }
        public static object Box(this BoxerTag<Int32> tag, Int32 x) { return x; }
        public static object Box(this BoxerTag<Int64> tag, Int64 x) { return x; }
        public static object Box(this BoxerTag<sbyte> tag, sbyte x) { return x; }
        public static object Box(this BoxerTag<float> tag, float x) { return x; }
        public static object Box(this BoxerTag<string> tag, string x) { return x; }
        public static object Box(this BoxerTag<UInt32> tag, UInt32 x) { return x; }
        public static object Box(this BoxerTag<UInt64> tag, UInt64 x) { return x; }

        public static Func<T[], object> Extend<T>(this Func<T, object> f)
        {
            return xs =>
            {
                // The result keeps positions, so ys[i] is f(xs[i]); a two-element int array
                // becomes an object[] of length two, and a null xs throws on xs.Length.
                var ys = new object[xs.Length];
                for (var i = 0; i < xs.Length; i++)
                    ys[i] = f(xs[i]);
                return ys;
            };
        }
    }
}
