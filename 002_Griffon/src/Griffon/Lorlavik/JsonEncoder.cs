using System;
using YaJson;

namespace Griffon.Lorlavik
{
	/// <summary>
	/// Encodes a command as a whole Json frame: header, then the payload [id, major, minor, [args]].
	/// </summary>
	public static class JsonEncoder
	{
		public static byte[] Encode(object[] args, UInt64 id, UInt64 major, UInt64 minor)
		{
			return LorlavikFrame.Build(CodecTag.Json, Json.Encode(new object[] { id, major, minor, args }));
		}
	}
}
