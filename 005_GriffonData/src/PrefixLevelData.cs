/*
 * Serializable row of prefix level data: level, next and total ints, plus rarity, cost and
 * category, under tags 1 to 6.
 */
using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
    [ProtoContract]
    public class PrefixLevelData
    {
        [ProtoMember(1)]
        public int level;
        [ProtoMember(2)]
        public int next;
        [ProtoMember(3)]
        public int total;
        [ProtoMember(4)]
        public RARITY rarity;
        [ProtoMember(5)]
        public int cost;
        [ProtoMember(6)]
        public int category;
    }
}
