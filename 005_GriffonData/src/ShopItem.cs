/*
 * Serializable shop entry with item code, item type as a raw int, and count.
 */
using ProtoBuf;

namespace GriffonData
{
    

    [ProtoContract]
    public class ShopItem
    {
        [ProtoMember(1)]
        public int itemCode;

        [ProtoMember(2)]
        public int itemType;

        [ProtoMember(3)]
        public int count;
    }
}
