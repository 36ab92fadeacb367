/*
 * Defines a protobuf-net contract for a stackable item record, with each field written under its
 * fixed ProtoMember tag number.
 */
using ProtoBuf;
using Solleren.Griffon.Network;

namespace GriffonData
{
    [ProtoContract]
    public class StackItem
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public string name;
        [ProtoMember(3)]
        public int maxCount;
        [ProtoMember(4)]
        public int iconId;
        /// <summary>
        /// Nullable so the effect type can stay unset; protobuf-net skips a null member when
        /// writing.
        /// </summary>
        [ProtoMember(5)]
        public ITEM_EFFECT_TYPE? effectType;
        [ProtoMember(6)]
        public int effectParam;
        [ProtoMember(7)]
        public CONTINUANCE_TYPE? continuanceType;
        [ProtoMember(8)]
        public int effectTime; // 戦闘中アイテム適用時間
        [ProtoMember(9)]
        public string description;
        [ProtoMember(10)]
        public STACKED_ITEM_TYPE itemType;


        /// <summary>
        /// AsReference makes protobuf-net track this object by identity, so one ItemIconData shared
        /// by several items is written once and read back as one shared instance.
        /// </summary>
        [ProtoMember(11, AsReference = true)]
        public ItemIconData Icon;

        /// <summary>
        /// protobuf-net uses this parameterless constructor to create the object before filling its
        /// fields.
        /// </summary>
        public StackItem()
        {
        }
    }
}
