/*
 * Protobuf record for one exchange entry: codes, icon id, name, description, price, stock
 * settings, position, a shared icon object and its item list.
 */
using Solleren.Griffon.Network;
using ProtoBuf;
using System.Collections.Generic;
namespace GriffonData
{
    [ProtoContract]
    public class ExchangeContentTableInfo
    {
        [ProtoMember(1)]
        public int code;
        [ProtoMember(2)]
        public int masterExchangeCode;
        [ProtoMember(3)]
        public int iconId;
        [ProtoMember(4)]
        public string name;
        [ProtoMember(5)]
        public string description;
        [ProtoMember(6)]
        public int price;
        [ProtoMember(7)]
        public int stockType;
        [ProtoMember(8)]
        public int max_stock;
        [ProtoMember(9)]
        public int position;
        /// <summary>
        /// Kept by reference, so entries that share one ItemIconData still share it after
        /// deserialization.
        /// </summary>
        [ProtoMember(10, AsReference = true)]
        public ItemIconData Icon;
        [ProtoMember(11)]
        public List<ExchangeContentsItemTableInfo> ItemInfos;
    }
}
