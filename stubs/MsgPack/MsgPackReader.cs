// Stand-in for the outside MsgPack library's MsgPackReader (not served by a registry): reads one
// MessagePack value header at a time. Read() sets Type and the value (numbers) or Length (raw,
// array and map); a raw's bytes are then taken with ReadValueRaw, array and map items with
// further Read() calls.
using System;
using System.IO;

namespace MsgPack
{
	public class MsgPackReader
	{
		readonly Stream strm;

		public MsgPackReader(Stream strm) { this.strm = strm; }

		public TypePrefixes Type { get; private set; }
		public int ValueSigned { get; private set; }
		public long ValueSigned64 { get; private set; }
		public uint ValueUnsigned { get; private set; }
		public ulong ValueUnsigned64 { get; private set; }
		public float ValueFloat { get; private set; }
		public double ValueDouble { get; private set; }
		public uint Length { get; private set; }

		/// <summary>False at the end of the stream.</summary>
		public bool Read()
		{
			int b = strm.ReadByte();
			if (b < 0)
				return false;
			if (b <= 0x7f) { Type = TypePrefixes.PositiveFixNum; ValueSigned = b; }
			else if (b >= 0xe0) { Type = TypePrefixes.NegativeFixNum; ValueSigned = (sbyte)b; }
			else if (b <= 0x8f) { Type = TypePrefixes.FixMap; Length = (uint)(b & 0x0f); }
			else if (b <= 0x9f) { Type = TypePrefixes.FixArray; Length = (uint)(b & 0x0f); }
			else if (b <= 0xbf) { Type = TypePrefixes.FixRaw; Length = (uint)(b & 0x1f); }
			else
			{
				Type = (TypePrefixes)b;
				switch (Type)
				{
					case TypePrefixes.Nil: case TypePrefixes.False: case TypePrefixes.True: break;
					case TypePrefixes.Float: ValueFloat = BitConverter.Int32BitsToSingle((int)ReadBigEndian(4)); break;
					case TypePrefixes.Double: ValueDouble = BitConverter.Int64BitsToDouble((long)ReadBigEndian(8)); break;
					case TypePrefixes.UInt8: ValueUnsigned = (uint)ReadBigEndian(1); break;
					case TypePrefixes.UInt16: ValueUnsigned = (uint)ReadBigEndian(2); break;
					case TypePrefixes.UInt32: ValueUnsigned = (uint)ReadBigEndian(4); break;
					case TypePrefixes.UInt64: ValueUnsigned64 = ReadBigEndian(8); break;
					case TypePrefixes.Int8: ValueSigned = (sbyte)ReadBigEndian(1); break;
					case TypePrefixes.Int16: ValueSigned = (short)ReadBigEndian(2); break;
					case TypePrefixes.Int32: ValueSigned = (int)ReadBigEndian(4); break;
					case TypePrefixes.Int64: ValueSigned64 = (long)ReadBigEndian(8); break;
					case TypePrefixes.Raw16: case TypePrefixes.Array16: case TypePrefixes.Map16: Length = (uint)ReadBigEndian(2); break;
					case TypePrefixes.Raw32: case TypePrefixes.Array32: case TypePrefixes.Map32: Length = (uint)ReadBigEndian(4); break;
					default: throw new FormatException("unknown MessagePack prefix 0x" + b.ToString("x2"));
				}
			}
			return true;
		}

		/// <summary>Reads count bytes of the current raw value into buf.</summary>
		public int ReadValueRaw(byte[] buf, int offset, int count)
		{
			int done = 0;
			while (done < count)
			{
				int n = strm.Read(buf, offset + done, count - done);
				if (n <= 0)
					throw new FormatException("MessagePack raw value cut short");
				done += n;
			}
			return done;
		}

		ulong ReadBigEndian(int size)
		{
			ulong v = 0;
			for (int i = 0; i < size; i++)
			{
				int b = strm.ReadByte();
				if (b < 0)
					throw new FormatException("MessagePack value cut short");
				v = (v << 8) | (uint)b;
			}
			return v;
		}
	}
}
