/*
 * Encodes call arguments with the selected codec and hands the bytes and completion callback to
 * the connection.
 */
using System;

namespace Griffon.Lorlavik
{
    public abstract class SenderBase
    {
        public Connection Connection { get; set; }
        public CodecTag Codec { get; set; }

        /// <summary>
        /// The single-argument constructor selects MsgPack.
        /// </summary>
        public SenderBase(Connection conn) : this(conn, CodecTag.MsgPack) { }
        public SenderBase(Connection conn, CodecTag codec)
        {
            this.Connection = conn;
            this.Codec = codec;
        }

        /// <summary>
        /// Codec is checked on every call, so changing the property affects the next Send; MsgPack
        /// gets only id, while Json also gets major and minor.
        /// </summary>
        public void Send(object[] args, UInt64 id, UInt64 major, UInt64 minor, Action<IAsyncResult, Exception> f)
        {
            if (this.Codec == CodecTag.MsgPack)
                this.Connection.Send(MsgPackEncoder.Encode(args, id), f);
            else if (this.Codec == CodecTag.Json)
                this.Connection.Send(JsonEncoder.Encode(args, id, major, minor), f);
            else throw new UnknownCodecException(this.Codec);
        }

        /// <summary>
        /// argCount is passed only to the MsgPack encoder; the Json branch encodes args exactly as
        /// the overload above does.
        /// </summary>
        public void Send(object[] args, uint argCount, UInt64 id, UInt64 major, UInt64 minor, Action<IAsyncResult, Exception> f)
        {
            if (this.Codec == CodecTag.MsgPack)
                this.Connection.Send(MsgPackEncoder.Encode(args, argCount, id), f);
            else if (this.Codec == CodecTag.Json)
                this.Connection.Send(JsonEncoder.Encode(args, id, major, minor), f);
            else throw new UnknownCodecException(this.Codec);
        }
    }

}
