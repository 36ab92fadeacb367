/*
 * Protobuf record for one avatar item: its code, gender, slot and part, stone and gold prices, a
 * first-time-free flag, and the ids that link it to a part table, a model and an alignment
 * sequence.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class AvatarItemTableData
    {
        [ProtoMember(1)]
        public int code;
        [ProtoMember(2)]
        public GENDER gender;
        [ProtoMember(3)]
        public uint slot;
        [ProtoMember(4)]
        public AVATAR_PART part;
        [ProtoMember(5)]
        public uint stone;
        [ProtoMember(6)]
        public uint gold;
        [ProtoMember(7)]
        public bool free_for_first;
        [ProtoMember(8)]
        public uint part_table_id;
        [ProtoMember(9)]
        public uint model_id;
        [ProtoMember(10)]
        public uint alignment_sequence;
    }
}
