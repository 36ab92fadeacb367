/*
 * Protobuf record for a battle condition: icon and effect ids, lifetime and cycle time, passive
 * and overlap flags, slot, kind and kind level, and its list of effects.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
using System.Collections.Generic;
namespace GriffonData
{
    [ProtoContract]
    public class ConditionData
    {
        [ProtoMember(1)]
        public uint id;
        [ProtoMember(2)]
        public uint iconId;
        [ProtoMember(3)]
        public uint effectId;
        [ProtoMember(4)]
        public float lifetime;
        [ProtoMember(5)]
        public float cycletime;
        [ProtoMember(6)]
        public bool isPassive;
        [ProtoMember(7)]
        public bool canOverlap;
        [ProtoMember(8)]
        public uint slot;
        [ProtoMember(9)]
        public BATTLE_CONDITION_KIND kind;
        [ProtoMember(10)]
        public uint kindLevel;
        [ProtoMember(11)]
        public bool isValidBuilding;
        /// <summary>
        /// No initializer, so this stays null when the data has no effects.
        /// </summary>
        [ProtoMember(12)]
        public List<ConditionEffectData> conditions;
    }
}
