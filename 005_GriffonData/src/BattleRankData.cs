/*
 * Protobuf record of a potential value and a minimum and maximum total power.
 */
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class BattleRankData
    {
        [ProtoMember(1)]
        public int potential;
        [ProtoMember(2)]
        public int minTotalPower;
        [ProtoMember(3)]
        public int maxTotalPower;
    }
}
