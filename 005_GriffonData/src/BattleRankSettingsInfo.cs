/*
 * For one rank, holds a guild battle PvP damage rate and an array of attribute damage limits.
 */
using ProtoBuf;
using Solleren.Griffon.Network;
namespace GriffonData
{
    [ProtoContract]
    public class BattleRankSettingsInfo
    {
        [ProtoMember(1)]
        public uint rank;
        [ProtoMember(2)]
        public float guildBattlePvpDamageRate;
        [ProtoMember(3)]
        public float[] attributeDamageLimits;
    }
}
