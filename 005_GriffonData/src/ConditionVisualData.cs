/*
 * Visual setup for a condition action: icon names, effect ids including a switchable set, and
 * optional start, loop and end actions, as a protobuf record.
 */
using Solleren.Griffon.Network;
using GriffonData;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class ConditionVisualData
    {
        [ProtoMember(1)]
        public ConditionAction id;
        [ProtoMember(2)]
        public string iconName;
        [ProtoMember(3)]
        public string iconName2;
        [ProtoMember(4)]
        public string nameSideIconName;
        [ProtoMember(5)]
        public int faintEffectId;
        [ProtoMember(6)]
        public int fixedEffectId;
        [ProtoMember(7)]
        public int[] switchableEffectID;
        /// <summary>
        /// Each of the three actions is nullable, so any of them can be absent on its own.
        /// </summary>
        [ProtoMember(8)]
        public ACTION_ID? startAction;
        [ProtoMember(9)]
        public ACTION_ID? loopAction;
        [ProtoMember(10)]
        public ACTION_ID? endAction;
    }
}
