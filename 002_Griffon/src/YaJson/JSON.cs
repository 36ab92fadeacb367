using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using System.Globalization;
using Parseb;
using Griffon;

namespace YaJson
{
	using Griffon.Lorlavik;

	/// <summary>
	/// Hand-written JSON codec in which strings are decoded to UTF-8 byte arrays and objects are
	/// written from key/value tuple arrays; each Decode returns the value together with the input
	/// that was not consumed.
	/// </summary>
	public class Json
	{
		private static byte[] lblace = ToBytes("{");
		private static byte[] rblace = ToBytes("}");
		private static byte[] colon = ToBytes(":");
		private static byte[] comma = ToBytes(",");
		private static byte[] lbracket = ToBytes("[");
		private static byte[] rbracket = ToBytes("]");
		private static byte[] quot = ToBytes("\"");

		/// <summary>
		/// JSONデコード
		/// </summary>
		public static Tuple<object, string> Decode(byte[] bytes, ulong offset)
		{
			// Converting to int caps the usable offset at int.MaxValue, and an offset past the end
			// makes GetString throw.
			return Decode(Encoding.UTF8.GetString(bytes, (int)offset, bytes.Length - (int)offset));
		}
		/// <summary>
		/// JSONデコード
		/// </summary>
		public static Tuple<object, string> Decode(string json_)
		{
			var spaceRE = new Regex(@"^\s*(.*)", RegexOptions.Singleline);
			// A fraction or exponent puts text in group 1; an exponent may follow the integer
			// part directly, so "1e5" reads as 100000.
			var numberRE = new Regex(@"^[+-]?\d+((?:\.\d+)?(?:[eE][+-]?\d+)?)", RegexOptions.Singleline);
			// Group 1 is the raw string body and group 2 is whatever follows the closing quote.
			var stringRE = new Regex(@"^""((?:[^""\\]|\\(?:x[\dABCDEFabcdef]{2}|u[\dABCDEFabcdef]{4}|[""\\/bfnrt]))*)""(.*)", RegexOptions.Singleline);
			var hexEscapeRE = new Regex(@"^\\x([\dABCDEFabcdef]{2})(.*)", RegexOptions.Singleline);
			var uEscapeRE = new Regex(@"^\\u([\dABCDEFabcdef]{4})(.*)", RegexOptions.Singleline);
			var escapeRE = new Regex(@"^\\([""\\/bfnrt])(.*)", RegexOptions.Singleline);
			var commaRE = new Regex(@"^\s*,\s*(.*)", RegexOptions.Singleline);
			var lbracketRE = new Regex(@"^\s*\[\s*(.*)", RegexOptions.Singleline);
			var rbracketRE = new Regex(@"^\s*\](.*)", RegexOptions.Singleline);

			//前の空白を読み飛ばす

			var json = spaceRE.Match(json_).Groups[1].Value;

			//numeric

			var m = numberRE.Match(json);
			var str = m.Value;
			var g = m.Groups;
			if (m.Success)
			{
				if (g[1].Value.Length > 0)
				{
					return new Griffon.Lorlavik.Tuple<object, string>(double.Parse(str, CultureInfo.InvariantCulture), json.Substring(m.Length));
				}
				// A leading '+' is stripped before the integer parses below.
				var yaStr = str[0] == '+' ? str.Substring(1) : str;
				long intVal;
				// Integers try long first, then ulong, then double, so 18446744073709551615
				// becomes a ulong and anything larger becomes a double.
				if (long.TryParse(yaStr, out intVal))
				{
					return new Tuple<object, string>(intVal, json.Substring(m.Length));
				}
				ulong uintVal;
				if (ulong.TryParse(yaStr, out uintVal))
				{
					return new Tuple<object, string>(uintVal, json.Substring(m.Length));
				}
				return new Griffon.Lorlavik.Tuple<object, string>(double.Parse(yaStr), json.Substring(m.Length));
			}

			//string

			var sm = stringRE.Match(json);
			if (sm.Success)
			{
				var rest = sm.Groups[1].Value;
				// Bytes are collected rather than chars because the \x escape can produce bytes
				// that are not valid UTF-8 on their own.
				var yaBytes = new List<byte>();//あとでstringにエンコードする
				while (true)
				{
					if (rest.Length == 0)
					{
						return new Tuple<object, string>(yaBytes.ToArray(), sm.Groups[2].Value);
					}
					var escape = escapeRE.Match(rest);
					if (escape.Success)
					{
						char x = escape.Groups[1].Value[0];
						byte yaChar = x == '\\' ? (byte)'\\'
							: x == '"' ? (byte)'"'
							: x == '/' ? (byte)'/'
							: x == 't' ? (byte)'\t'
							: x == 'n' ? (byte)'\n'
							: x == 'b' ? (byte)'\b'
							: x == 'r' ? (byte)'\r'
							: x == 'f' ? (byte)'\f'
							: (byte)x;
						yaBytes.Add(yaChar);
						rest = escape.Groups[2].Value;
						continue;
					}
					var yaHex = hexEscapeRE.Match(rest);
					if (yaHex.Success)
					{
						var hexBytes = Encoding.UTF8.GetBytes(yaHex.Groups[1].Value);
						// Two hex digits make one raw byte; for example "\x4f" gives 0x4F.
						yaBytes.Add((byte)((HexToByte(hexBytes[0]) << 4) | (HexToByte(hexBytes[1]) & 0x0f)));
						rest = yaHex.Groups[2].Value;
						continue;
					}
					var u1 = uEscapeRE.Match(rest);
					if (u1.Success)
					{
						var hexBytes = Encoding.UTF8.GetBytes(u1.Groups[1].Value);
						var code1 = ToUInt(hexBytes);
						if (IsHighSurrogate(code1))
						{
							//つづけて\uが立っているかどうかを調べる
							{
								var u2 = uEscapeRE.Match(u1.Groups[2].Value);
								if (u2.Success)
								{
									var hexBytes2 = Encoding.UTF8.GetBytes(u2.Groups[1].Value);
									var code2 = ToUInt(hexBytes2);
									if (IsLowSurrogate(code2))
									{
										yaBytes.AddRange(ToUTF8(code1, code2));
										rest = u2.Groups[2].Value;
										continue;
									}
								}
							}
							throw new ArgumentException();
						}
						yaBytes.AddRange(ToUTF8(code1));
						rest = u1.Groups[2].Value;
						continue;
					}
					// A literal surrogate pair is copied as one character's UTF-8 bytes; a lone
					// high surrogate is rejected.
					if (char.IsHighSurrogate(rest[0]))
					{
						if (char.IsLowSurrogate(rest[1]))
						{
							yaBytes.AddRange(Encoding.UTF8.GetBytes(rest.Substring(0, 2)));
							rest = rest.Substring(2);
							continue;
						}
						throw new ArgumentException();
					}
					yaBytes.AddRange(Encoding.UTF8.GetBytes(rest[0].ToString()));//UTF8にはタグ文字を入れなければならないため
					rest = rest.Substring(1);
				}
			}

			//array

			var am = lbracketRE.Match(json);
			if (am.Success)
			{
				json = am.Groups[1].Value;
				var yaArray = new List<object>();

				var em = rbracketRE.Match(json);
				if (em.Success)
				{
					return new Tuple<object, string>(yaArray.ToArray(), em.Groups[1].Value);
				}
				// After "[" with no immediate "]" the first element is read without a leading
				// comma; each later element must be preceded by one.
				var firstTup = Decode(json);
				yaArray.Add(firstTup.Item1);
				json = firstTup.Item2;

				while (true)
				{
					var e = rbracketRE.Match(json);
					if (e.Success)
					{
						return new Tuple<object, string>(yaArray.ToArray(), e.Groups[1].Value);
					}
					var c = commaRE.Match(json);
					json = c.Groups[1].Value;
					var elemTup = Decode(json);
					yaArray.Add(elemTup.Item1);
					json = elemTup.Item2;
				}
			}

			//other

			if (json.StartsWith("true"))
			{
				return new Griffon.Lorlavik.Tuple<object, string>(true, json.Substring(4));
			}
			if (json.StartsWith("false"))
			{
				return new Tuple<object, string>(false, json.Substring(5));
			}
			if (json.StartsWith("null"))
			{
				// JSON null decodes to Unit, which EncodeValue writes back as "null".
				return new Tuple<object, string>(Unit._, json.Substring(4));
			}

			throw new ArgumentException();
		}

		/// <summary>
		/// JSONデコード
		/// </summary>
		public static Tuple<object, string> Decode(byte[] encoded)
		{
			return Decode(encoded, 0);
		}

		/// <summary>
		/// JSONデコード
		/// </summary>
		public static Tuple<object, string> DecodeValue(string json_)
		{
			return Decode(json_);
		}

		/// <summary>
		/// JSONデコード
		/// </summary>
		public static Tuple<object, string> DecodeValue(byte[] json_)
		{
			return Decode(json_);
		}

		/// <summary>
		/// JSONデコード
		/// </summary>
		public static Tuple<object, string> DecodeValue(byte[] json_, ulong offset)
		{
			return Decode(json_, offset);
		}

		private static bool IsDigit(byte b)
		{
			return b >= (byte)'0' && b < (byte)':';
		}
		private static bool IsUpperHex(byte b)
		{
			return b >= (byte)'A' && b < (byte)'G';
		}
		private static bool IsLowerHex(byte b)
		{
			return b >= (byte)'a' && b < (byte)'g';
		}
		private static bool IsHex(byte b)
		{
			return IsDigit(b) || IsUpperHex(b) || IsLowerHex(b);
		}

		/// <summary>
		/// Reads exactly four hex bytes as a 16-bit code unit; for example "00e9" gives 0xE9.
		/// </summary>
		private static uint ToUInt(IList<byte> hseq)
		{
			return
				((uint)HexToByte(hseq[0]) << 12) |
				((uint)HexToByte(hseq[1]) << 8) |
				((uint)HexToByte(hseq[2]) << 4) |
				((uint)HexToByte(hseq[3]));
		}
		private static byte HexToByte(byte b)
		{
			if (IsDigit(b))
			{
				return (byte)(b - (byte)'0' + 0);
			}
			if (IsUpperHex(b))
			{
				return (byte)(b - (byte)'A' + 10);
			}
			if (IsLowerHex(b))
			{
				return (byte)(b - (byte)'a' + 10);
			}
			throw new ArgumentOutOfRangeException();
		}
		private static bool IsHighSurrogate(uint n)
		{
			return 0xD800 <= n && n < 0xDC00;
		}
		private static bool IsLowSurrogate(uint n)
		{
			return 0xDC00 <= n && n < 0xE000;
		}
		private static bool IsSurrogate(uint n)
		{
			return IsHighSurrogate(n) || IsLowSurrogate(n);
		}
		/// <summary>
		/// Uses the original UTF-8 bit layout with sequences of up to six bytes; for example 0xE9
		/// encodes to C3 A9.
		/// </summary>
		private static List<byte> ToUTF8(uint cp)
		{
			if (cp < 0x80)
			{
				return new List<byte>(new byte[] {
					(byte)(UIntExtensions.BitRange(cp, 0,7) | 0x00)
				});
			}
			if (cp < 0x800)
			{
				return new List<byte>(new byte[] {
					(byte)(UIntExtensions.BitRange(cp, 6,5) | 0xc0),
					(byte)(UIntExtensions.BitRange(cp, 0,6) | 0x80)
				});
			}
			if (cp < 0x10000)
			{
				return new List<byte>(new byte[] {
					(byte)(UIntExtensions.BitRange(cp, 12,4) | 0xe0),
					(byte)(UIntExtensions.BitRange(cp, 6,6) | 0x80),
					(byte)(UIntExtensions.BitRange(cp, 0,6) | 0x80)
				});
			}
			if (cp < 0x200000)
			{
				return new List<byte>(new byte[] {
					(byte)(UIntExtensions.BitRange(cp, 18,3) | 0xf0),
					(byte)(UIntExtensions.BitRange(cp, 12,6) | 0x80),
					(byte)(UIntExtensions.BitRange(cp, 6,6) | 0x80),
					(byte)(UIntExtensions.BitRange(cp, 0,6) | 0x80)
				});
			}
			if (cp < 0x4000000)
			{
				return new List<byte>(new byte[] {
					(byte)(UIntExtensions.BitRange(cp, 24,2) | 0xf8),
					(byte)(UIntExtensions.BitRange(cp, 18,6) | 0x80),
					(byte)(UIntExtensions.BitRange(cp, 12,6) | 0x80),
					(byte)(UIntExtensions.BitRange(cp, 6,6) | 0x80),
					(byte)(UIntExtensions.BitRange(cp, 0,6) | 0x80)
				});
			}
			if (cp < 0x80000000)
			{
				return new List<byte>(new byte[] {
					(byte)(UIntExtensions.BitRange(cp, 30,1) | 0xfc),
					(byte)(UIntExtensions.BitRange(cp, 24,6) | 0x80),
					(byte)(UIntExtensions.BitRange(cp, 18,6) | 0x80),
					(byte)(UIntExtensions.BitRange(cp, 12,6) | 0x80),
					(byte)(UIntExtensions.BitRange(cp, 6,6) | 0x80),
					(byte)(UIntExtensions.BitRange(cp, 0,6) | 0x80)
				});
			}
			throw new ArgumentOutOfRangeException();
		}
		private static List<byte> ToUTF8(uint hi, uint lo)
		{
			// Rebuilds the code point from the surrogate bit fields: D83D DE00 gives U=1, W=0x3D,
			// X=0x200, which is 0x1F600.
			uint U = ((hi >> 6) & 0xf) + 1;
			uint W = hi & 0x3f;
			uint X = lo & 0x3ff;
			return ToUTF8((((U << 16) | (W << 10) | X)));
		}

		/// <summary>
		/// 値からバイト列にエンコードする。
		/// </summary>
		public static byte[] Encode(object o)
		{
			// Only arrays or tuple arrays are accepted at the top level, so a lone scalar or
			// string throws.
			if (!(o is byte[]) && (o is object[]) || (o is Tuple<object, object>[]))
			{
				return EncodeValue(o);
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// 値からバイト列にエンコードする。
		/// </summary>
		public static byte[] EncodeValue(object o)
		{
			return EncodeValueImpl(o).ToArray();
		}

		private static IEnumerable<byte> EncodeValueImpl(object o)
		{
			if (o is bool)
			{
				return ToBytes((bool)o ? "true" : "false");
			}
			if (o is Unit)
			{
				return ToBytes("null");
			}
			if (o is byte)
			{
				return ToBytes(o.ToString());
			}
			if (o is sbyte)
			{
				return ToBytes(o.ToString());
			}
			if (o is short)
			{
				return ToBytes(o.ToString());
			}
			if (o is ushort)
			{
				return ToBytes(o.ToString());
			}
			if (o is int)
			{
				return ToBytes(o.ToString());
			}
			if (o is uint)
			{
				return ToBytes(o.ToString());
			}
			if (o is long)
			{
				return ToBytes(o.ToString());
			}
			if (o is ulong)
			{
				return ToBytes(o.ToString());
			}
			if (o is float)
			{
				// Floats and doubles use ToString with the invariant culture, so the decimal
				// separator is always a dot.
				return ToBytes(((float)o).ToString(CultureInfo.InvariantCulture));
			}
			if (o is double)
			{
				return ToBytes(((double)o).ToString(CultureInfo.InvariantCulture));
			}
			if (o is byte[])
			{
				var ba = o as byte[];
				// Byte arrays are written entirely as \xNN escapes, which Decode turns back into
				// the same bytes.
				return quot.Concat(ba.SelectMany(x => ToBytes(String.Format("\\x{0:x2}", x)))).Concat(quot);
			}
			if (o is string)
			{
				// Characters that are not escaped go through UTF-8 one char at a time, except that
				// a surrogate pair is encoded together as one character.
				var s = o as string;
				Func<char, int, IEnumerable<byte>> f = (x, i) =>
					x == '\\' ? ToBytes("\\\\")
					: x == '"' ? ToBytes("\\\"")
					: x == '\t' ? ToBytes("\\t")
					: x == '\n' ? ToBytes("\\n")
					: x == '\b' ? ToBytes("\\b")
					: x == '\r' ? ToBytes("\\r")
					: x == '\f' ? ToBytes("\\f")
					: char.IsHighSurrogate(x) && i + 1 < s.Length && char.IsLowSurrogate(s[i + 1]) ? Encoding.UTF8.GetBytes(s.Substring(i, 2))
					: char.IsLowSurrogate(x) && i > 0 && char.IsHighSurrogate(s[i - 1]) ? new byte[0]
					: Encoding.UTF8.GetBytes(new char[] { x });
				return quot.Concat(s.SelectMany(f)).Concat(quot);
			}
			if (o is Tuple<object, object>[])
			{
				Tuple<object, object>[] arr = o as Tuple<object, object>[];
				IEnumerable<byte> bytesBuilder = lblace;
				if (arr.Length > 0)
				{
					bytesBuilder = bytesBuilder.Concat(EncodeValueImpl(arr[0].Item1)).Concat(colon).Concat(EncodeValueImpl(arr[0].Item2));
					if (arr.Length > 1)
					{
						bytesBuilder = bytesBuilder.Concat(arr.Skip(1).SelectMany(x => comma.Concat(EncodeValueImpl(x.Item1)).Concat(colon).Concat(EncodeValueImpl(x.Item2))));
					}
				}
				return bytesBuilder.Concat(rblace);
			}
			if (o is object[])
			{
				object[] arr = o as object[];
				IEnumerable<byte> bytesBuilder = lbracket;
				if (arr.Length > 0)
				{
					bytesBuilder = bytesBuilder.Concat(EncodeValueImpl(arr[0]));
					if (arr.Length > 1)
					{
						bytesBuilder = bytesBuilder.Concat(arr.Skip(1).SelectMany(x => comma.Concat(EncodeValueImpl(x))));
					}
				}
				return bytesBuilder.Concat(rbracket);
			}
			throw new ArgumentException();
		}

		public static byte[] ToBytes(string str)
		{
			return System.Text.Encoding.UTF8.GetBytes(str);
		}
	}

	internal static class UIntExtensions
	{
		/// <summary>
		/// Returns width bits starting at bit lo; for example BitRange(0xE9, 6, 5) gives 3.
		/// </summary>
		public static uint BitRange(this uint n, byte lo, byte width)
		{
			return (n >> lo) & ~(UInt32.MaxValue << width);
		}
	}
}
