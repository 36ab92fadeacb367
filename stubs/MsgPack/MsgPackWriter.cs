// Stand-in for the outside MsgPack library's MsgPackWriter (not served by a registry): writes
// MessagePack to a stream, each integer in its shortest form, strings as UTF-8 raw bytes.
using System;
using System.IO;
using System.Text;

namespace MsgPack
{
	public class MsgPackWriter
	{
		readonly Stream strm;

		public MsgPackWriter(Stream strm) { this.strm = strm; }

		public void WriteNil() { strm.WriteByte((byte)TypePrefixes.Nil); }
		public void Write(bool x) { strm.WriteByte((byte)(x ? TypePrefixes.True : TypePrefixes.False)); }
		public void Write(byte x) { Write((ulong)x); }
		public void Write(ushort x) { Write((ulong)x); }
		public void Write(uint x) { Write((ulong)x); }
		public void Write(sbyte x) { Write((long)x); }
		public void Write(short x) { Write((long)x); }
		public void Write(int x) { Write((long)x); }

		public void Write(ulong x)
		{
			if (x < 0x80) strm.WriteByte((byte)x);
			else if (x <= byte.MaxValue) WriteWithPrefix(TypePrefixes.UInt8, x, 1);
			else if (x <= ushort.MaxValue) WriteWithPrefix(TypePrefixes.UInt16, x, 2);
			else if (x <= uint.MaxValue) WriteWithPrefix(TypePrefixes.UInt32, x, 4);
			else WriteWithPrefix(TypePrefixes.UInt64, x, 8);
		}

		public void Write(long x)
		{
			if (x >= 0) Write((ulong)x);
			else if (x >= -32) strm.WriteByte((byte)(sbyte)x);
			else if (x >= sbyte.MinValue) WriteWithPrefix(TypePrefixes.Int8, (ulong)x, 1);
			else if (x >= short.MinValue) WriteWithPrefix(TypePrefixes.Int16, (ulong)x, 2);
			else if (x >= int.MinValue) WriteWithPrefix(TypePrefixes.Int32, (ulong)x, 4);
			else WriteWithPrefix(TypePrefixes.Int64, (ulong)x, 8);
		}

		public void Write(float x) { WriteWithPrefix(TypePrefixes.Float, (uint)BitConverter.SingleToInt32Bits(x), 4); }
		public void Write(double x) { WriteWithPrefix(TypePrefixes.Double, (ulong)BitConverter.DoubleToInt64Bits(x), 8); }

		public void Write(string x)
		{
			var bytes = Encoding.UTF8.GetBytes(x);
			WriteHeader(TypePrefixes.FixRaw, 31, TypePrefixes.Raw16, TypePrefixes.Raw32, bytes.Length);
			strm.Write(bytes, 0, bytes.Length);
		}

		public void WriteArrayHeader(int count) { WriteHeader(TypePrefixes.FixArray, 15, TypePrefixes.Array16, TypePrefixes.Array32, count); }
		public void WriteMapHeader(int count) { WriteHeader(TypePrefixes.FixMap, 15, TypePrefixes.Map16, TypePrefixes.Map32, count); }

		void WriteHeader(TypePrefixes fix, int fixMax, TypePrefixes prefix16, TypePrefixes prefix32, int length)
		{
			if (length <= fixMax) strm.WriteByte((byte)((int)fix | length));
			else if (length <= ushort.MaxValue) WriteWithPrefix(prefix16, (ulong)length, 2);
			else WriteWithPrefix(prefix32, (ulong)length, 4);
		}

		// The prefix byte, then the low `size` bytes of the value, big-endian.
		void WriteWithPrefix(TypePrefixes prefix, ulong value, int size)
		{
			strm.WriteByte((byte)prefix);
			for (int shift = (size - 1) * 8; shift >= 0; shift -= 8)
				strm.WriteByte((byte)(value >> shift));
		}
	}
}
