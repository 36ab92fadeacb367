/*
 * Abstract protobuf base for store billing records, holding the product, price, item and currency
 * fields shared by its three platform subtypes.
 */
using ProtoBuf;
namespace GriffonData
{
    /// <summary>
    /// ProtoInclude tags 100 to 102 record which subtype a message holds; they lie above the base's
    /// tags 1 to 11 and must stay fixed for existing data to read back.
    /// </summary>
    [ProtoInclude(100, typeof(IosBillingData))]
    [ProtoInclude(101, typeof(AndroidBillingData))]
    [ProtoInclude(102, typeof(NaverBillingData))]
    [ProtoContract]
    public abstract class BillingDataBase
    {
        [ProtoMember(1)]
        public string product_id;
        [ProtoMember(2)]
        public string product_name;
        [ProtoMember(3)]
        public int cp;
        [ProtoMember(4)]
        public float price;
        [ProtoMember(5)]
        public bool available;
        [ProtoMember(6)]
        public int item_code;
        [ProtoMember(7)]
        public int stacked_item_code;
        [ProtoMember(8)]
        public int stacked_item_count;
        [ProtoMember(9)]
        public int diamond;
        [ProtoMember(10)]
        public string comment;
        [ProtoMember(11)]
        public int bonus_cp;
    }
}
