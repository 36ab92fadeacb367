/*
 * Holds one achievement row as a protobuf record: an id, a parent id, a maximum count, an optional
 * kind, display text and a reward id.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class AchievementTableData
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public int parentId;
        [ProtoMember(3)]
        public int maxCount;
        [ProtoMember(4)]
        public ACHIEVEMENT_KIND? titleType;
        [ProtoMember(5)]
        public string title;
        [ProtoMember(6)]
        public string description;
        [ProtoMember(7)]
        public int rewardId;
    }
}
