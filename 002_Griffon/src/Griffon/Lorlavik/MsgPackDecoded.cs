using Griffon.Lorlavik;
using System.Linq;
using System;

namespace Griffon.Lorlavik
{
	/// <summary>
	/// Wraps one value produced by the MessagePack decoder so callers can read it as a typed value;
	/// every Unbox call converts on demand and throws if the stored object does not fit the
	/// requested type.
	/// </summary>
	public class MsgPackDecoded : IDecoded
	{
		private object o;
		
		public MsgPackDecoded(object o)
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
			// MessagePack strings arrive as raw byte arrays, so they are decoded here as UTF-8;
			// any other stored type makes the cast throw.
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
			return ((object[])o).Select(x => new MsgPackDecoded(x)).ToArray();
		}
		public Tuple<IDecoded, IDecoded>[] UnboxMap()
		{
			// Each key and value is wrapped separately, and the map's enumeration order carries
			// over into the array order.
			return ((System.Collections.Generic.IDictionary<object, object>)o).Select(kv => new Tuple<IDecoded, IDecoded>(new MsgPackDecoded(kv.Key), new MsgPackDecoded(kv.Value))).ToArray();
		}
	}
}
