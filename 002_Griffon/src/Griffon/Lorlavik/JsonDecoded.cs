using Griffon.Lorlavik;
using System.Linq;
using System;

namespace Griffon.Lorlavik
{
	/// <summary>
	/// Wraps one value returned by Json.Decode, whose strings are byte arrays, arrays are object
	/// arrays and objects are arrays of key/value tuples.
	/// </summary>
	public class JsonDecoded : IDecoded
	{
		private object o;
		
		public JsonDecoded(object o)
		{
			this.o = o;
		}

		public bool UnboxBool()
		{
			return Convert.ToBoolean(o);
		}
		public byte UnboxByte()
		{
			return Convert.ToByte(o);
		}
		public decimal UnboxDecimal()
		{
			return Convert.ToDecimal(o);
		}
		public double UnboxDouble()
		{
			return Convert.ToDouble(o);
		}
		public short UnboxShort()
		{
			return Convert.ToInt16(o);
		}
		public int UnboxInt()
		{
			return Convert.ToInt32(o);
		}
		public long UnboxLong()
		{
			return Convert.ToInt64(o);
		}
		public sbyte UnboxSByte()
		{
			return Convert.ToSByte(o);
		}
		public float UnboxFloat()
		{
			return Convert.ToSingle(o);
		}
		public string UnboxString()
		{
			// Json.Decode returns string contents as UTF-8 bytes, so they are turned back into
			// text here.
			return System.Text.Encoding.UTF8.GetString((byte[])o);
		}
		public ushort UnboxUShort()
		{
			return Convert.ToUInt16(o);
		}
		public uint UnboxUInt()
		{
			return Convert.ToUInt32(o);
		}
		public ulong UnboxULong()
		{
			return Convert.ToUInt64(o);
		}
		public IDecoded[] UnboxArray()
		{
			// A decoded JSON string is also a byte array, so it can be read as an array with one
			// element per byte.
			if (o is byte[])
			{
				return ((byte[])o).Select(x => new JsonDecoded(x)).ToArray();
			}
			return ((object[])o).Select(x => new JsonDecoded(x)).ToArray();
		}
		public Tuple<IDecoded, IDecoded>[] UnboxMap()
		{
			// The decoder's object form is an array of key/value tuples, not a dictionary, so
			// duplicate keys and their order survive.
			var arr = (Tuple<object, object>[])o;
			return arr.Select(tup => new Tuple<IDecoded, IDecoded>(new JsonDecoded(tup.Item1), new JsonDecoded(tup.Item2))).ToArray();
		}
	}
}
