/*
 * Protobuf row for one enhancement level of a rarity, with next, total and cost values.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class EnhanceLevelData
    {
        [ProtoMember(1)]
        public int level;
        [ProtoMember(2)]
        public int next;
        [ProtoMember(3)]
        public int total;
        [ProtoMember(4)]
        public int cost;
        [ProtoMember(5)]
        public RARITY rarity;
    }
}
