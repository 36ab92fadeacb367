/*
 * For one battle rank, holds the maximum experience and maximum skill grade as a protobuf record.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class BattleDemographicData
    {
        [ProtoMember(1)]
        public BATTLE_RANK rank;
        [ProtoMember(2)]
        public int maxExperience;
        [ProtoMember(3)]
        public int maxSkillGrade;
    }
}
