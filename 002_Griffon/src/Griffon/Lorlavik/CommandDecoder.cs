using System;
using System.Linq;
using System.Text;
using MsgPack;
using YaJson;

namespace Griffon.Lorlavik
{
	/// <summary>
	/// A command read off the wire: its id and its arguments, still to be unboxed by the handler.
	/// </summary>
	public class DecodedCommand
	{
		public DecodedCommand(UInt64 id, IDecoded[] args)
		{
			this.Id = id;
			this.Args = args;
		}
		public UInt64 Id { get; private set; }
		public IDecoded[] Args { get; private set; }
	}

	/// <summary>
	/// Reads one frame as Connection hands it on: the payload length in its first four bytes (already
	/// turned from big-endian into host order by Connection), the codec in the next four, then the
	/// payload. A MsgPack payload is [id, [args]]; a Json payload is [id, major, minor, [args]].
	/// </summary>
	public static class CommandDecoder
	{
		public static DecodedCommand Decode(byte[] frame)
		{
			if (frame.Length < LorlavikFrame.HeaderSize)
				throw new InvalidFrameHeaderException();
			int size = BitConverter.ToInt32(frame, 0);
			if (size < 0 || size > frame.Length - LorlavikFrame.HeaderSize)
				throw new InvalidFrameHeaderException();
			var header = new CommandHeader(frame[LorlavikFrame.PayloadSizeSize], frame[LorlavikFrame.PayloadSizeSize + 1]);
			switch (header.Codec)
			{
				case CodecTag.MsgPack:
					{
						var body = (object[])new BoxingPacker().Unpack(frame, LorlavikFrame.HeaderSize, size);
						return new DecodedCommand(Convert.ToUInt64(body[0]), ((object[])body[1]).Select(x => (IDecoded)new MsgPackDecoded(x)).ToArray());
					}
				case CodecTag.Json:
					{
						var body = (object[])Json.Decode(Encoding.UTF8.GetString(frame, LorlavikFrame.HeaderSize, size)).Item1;
						return new DecodedCommand(Convert.ToUInt64(body[0]), ((object[])body[3]).Select(x => (IDecoded)new JsonDecoded(x)).ToArray());
					}
				default:
					throw new UnknownCodecException(header.Codec);
			}
		}
	}
}
