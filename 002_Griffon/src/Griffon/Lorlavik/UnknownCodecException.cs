using System;

namespace Griffon.Lorlavik
{
	/// <summary>
	/// Thrown when a codec tag is neither MsgPack nor Json, on sending or in a received header.
	/// </summary>
	public class UnknownCodecException : Exception
	{
		public UnknownCodecException(CodecTag codec) : base("Unknown codec: " + codec)
		{
			this.Codec = codec;
		}
		public CodecTag Codec { get; private set; }
	}
}
