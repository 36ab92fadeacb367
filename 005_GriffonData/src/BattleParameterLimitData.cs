/*
 * Caps on battle parameters for an optional job and a rank, stored as a protobuf record. Every cap
 * starts at int.MaxValue, so a cap missing from the data limits nothing. The main_ and sub_ groups
 * each carry the same six stats that ArmorParam holds.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class BattleParameterLimitData
    {
        /// <summary>
        /// Nullable, so a row can carry no job value at all.
        /// </summary>
        [ProtoMember(1)]
        public JOB? job;
        [ProtoMember(2)]
        public uint rank;
        /// <summary>
        /// protobuf-net runs the constructor, so these initializers apply and any field absent from
        /// the stream keeps int.MaxValue.
        /// </summary>
        [ProtoMember(3)]
        public int maxhp = int.MaxValue;
        [ProtoMember(4)]
        public int strength = int.MaxValue;
        [ProtoMember(5)]
        public int m_attack = int.MaxValue;
        [ProtoMember(6)]
		public int vitality = int.MaxValue;
        [ProtoMember(7)]
        public int m_defence = int.MaxValue;
        [ProtoMember(8)]
		public int dexterity = int.MaxValue;
        [ProtoMember(9)]
		public int agility = int.MaxValue;
        [ProtoMember(10)]
        public int intelligence = int.MaxValue;
        [ProtoMember(11)]
        public int main_atk = int.MaxValue;
        [ProtoMember(12)]
        public int main_matk = int.MaxValue;
        [ProtoMember(13)]
        public int main_def = int.MaxValue;
        [ProtoMember(14)]
        public int main_mdef = int.MaxValue;
        [ProtoMember(15)]
        public int main_hit = int.MaxValue;
        [ProtoMember(16)]
        public int main_avoid = int.MaxValue;
        [ProtoMember(17)]
        public int sub_atk = int.MaxValue;
        [ProtoMember(18)]
        public int sub_matk = int.MaxValue;
        [ProtoMember(19)]
        public int sub_def = int.MaxValue;
        [ProtoMember(20)]
        public int sub_mdef = int.MaxValue;
        [ProtoMember(21)]
        public int sub_hit = int.MaxValue;
        [ProtoMember(22)]
        public int sub_avoid = int.MaxValue;
    }
}
