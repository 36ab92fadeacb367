using System;

namespace Griffon.Lorlavik
{
	public static class CodecTagExtensions
	{
		public static int ToInt(this CodecTag tag)
		{
			// MsgPack maps to 0; every other codec tag maps to 1.
			return tag == CodecTag.MsgPack ? 0 : 1;
		}
	}
	public class LorlavikFrame
	{
		public const int PayloadSizeSize = sizeof(uint);
		public const int EncodingTypeSize = sizeof(uint);
		/// <summary>
		/// Eight bytes in total: a four-byte payload size followed by a four-byte encoding type.
		/// </summary>
		public const int HeaderSize = PayloadSizeSize + EncodingTypeSize;

		/// <summary>
		/// The whole frame: the payload length big-endian, the codec header padded to four bytes,
		/// then the payload.
		/// </summary>
		internal static byte[] Build(CodecTag codec, byte[] payload)
		{
			var frame = new byte[HeaderSize + payload.Length];
			var size = BitConverter.GetBytes(payload.Length);
			if (BitConverter.IsLittleEndian)
				Array.Reverse(size);
			size.CopyTo(frame, 0);
			new CommandHeader { Codec = codec }.ToBytes().CopyTo(frame, PayloadSizeSize);
			payload.CopyTo(frame, HeaderSize);
			return frame;
		}
	}

	public struct CommandHeader
	{
		/// <summary>
		/// The first byte is the codec, as ToBytes writes it; the second is not read.
		/// </summary>
		public CommandHeader(byte b1, byte b2) : this()
		{
			this.Codec = (CodecTag)b1;
		}
		public CommandHeader(byte[] bs) : this(bs[0], bs[1])
		{
		}
		public byte[] ToBytes()
		{
			// The first byte holds the codec as 0 or 1 and the second byte is always written as
			// zero.
			var b1 = this.Codec.ToInt();
			var b2 = 0;
			return new byte[] { (byte)b1, (byte)b2 };
		}
		[Obsolete]
		public ushort Version { get { return 0; } set { } }

		public CodecTag Codec { get; set; }
	}

	public class InvalidFrameHeaderException : Exception
	{
		public InvalidFrameHeaderException() : base()
		{
		}
	}
}
