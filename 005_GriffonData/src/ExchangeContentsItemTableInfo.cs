/*
 * One item line of an exchange entry: equipment and stack item codes with a count and gold, plus
 * the resolved item objects kept by reference.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
namespace GriffonData
{
    [ProtoContract]
    public class ExchangeContentsItemTableInfo
    {
        [ProtoMember(1)]
        public int shopContentsCode;
        [ProtoMember(2)]
        public int equipItemCode;
        /// <summary>
        /// Nullable, so a line without a stack item carries no code.
        /// </summary>
        [ProtoMember(3)]
        public int? stackItemCode;
        [ProtoMember(4)]
        public int stackItemCount;
        [ProtoMember(5)]
        public int gold;
        [ProtoMember(6, AsReference = true)]
        public EquipmentItem EquipItem;
        [ProtoMember(7, AsReference = true)]
        public StackItem StackItem;
    }
}
