using System;
using System.Linq;
using MsgPack;

namespace Griffon.Lorlavik
{
	/// <summary>
	/// Encodes a command as a whole MsgPack frame: header, then the payload [id, [args]].
	/// </summary>
	public static class MsgPackEncoder
	{
		public static byte[] Encode(object[] args, UInt64 id)
		{
			return LorlavikFrame.Build(CodecTag.MsgPack, new BoxingPacker().Pack(new object[] { id, args }));
		}

		/// <summary>
		/// Only the first argCount arguments are sent.
		/// </summary>
		public static byte[] Encode(object[] args, uint argCount, UInt64 id)
		{
			return Encode(args.Take((int)argCount).ToArray(), id);
		}
	}
}
