/*
 * Serializable condition with an id, a reference-tracked ConditionData and an integer probability,
 * under tags 1 to 3.
 */
using ProtoBuf;

namespace GriffonData
{
    [ProtoContract]
    public class SkillActionDataCondition
    {
        [ProtoMember(1)]
        public uint id;

        [ProtoMember(2, AsReference = true)]
        public ConditionData data;

        [ProtoMember(3)]
        public int probabilityOfCondition;
    }
}
