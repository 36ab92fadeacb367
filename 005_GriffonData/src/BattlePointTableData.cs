/*
 * Pairs an optional battle rank with its point value in a protobuf record.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class BattlePointTableData
    {
        [ProtoMember(1)]
        public BATTLE_RANK? rank;
        [ProtoMember(2)]
        public uint point;
    }
}
