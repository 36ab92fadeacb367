/*
 * Protobuf record for an exchange: code, name, exchange type and the master stacked item code.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class ExchangeData
    {
        [ProtoMember(1)]
        public int code;
        [ProtoMember(2)]
        public string name;
        [ProtoMember(3)]
        public int exchangeType;
        [ProtoMember(4)]
        public STACKED_ITEM_CODE masterStackedItemCode;
    }
}
