/*
 * Declares a decoded-value interface whose Unbox methods return it as a primitive, an array of
 * decoded items, or a map of key/value tuples, plus Unit and CodecTag enums.
 */
using System;

namespace Griffon.Lorlavik
{
    public enum Unit
    {
        _
    }

    public interface IDecoded
    {
        bool        UnboxBool();
        byte        UnboxByte();
        decimal     UnboxDecimal();
        double      UnboxDouble();
        short       UnboxShort();
        int         UnboxInt();
        long        UnboxLong();
        sbyte       UnboxSByte();
        float       UnboxFloat();
        string      UnboxString();
        ushort      UnboxUShort();
        uint        UnboxUInt();
        ulong       UnboxULong();
        IDecoded[]  UnboxArray();
        Tuple<IDecoded, IDecoded>[] UnboxMap();
    }

    public enum CodecTag
    {
        MsgPack, Json
    }
}
