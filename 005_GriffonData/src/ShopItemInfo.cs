/*
 * Serializable shop product: id, icon, optional category, name and description, three separate int
 * amounts, a list of ShopItem entries, an immediate-use flag and a cached icon reference.
 */
using System.Collections.Generic;
using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
    /// <summary>
    /// ショップ商品情報
    /// </summary>
    [ProtoContract]
    public class ShopItemInfo
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public int iconId;

        /// <summary>
        /// Nullable, so an absent category reads back as null rather than the enum's zero value.
        /// </summary>
        [ProtoMember(3)]
        public SHOP_CATEGORY? category;

        /// <summary>
        /// 商品名称
        /// </summary>
        [ProtoMember(4)]
        public string name;

        /// <summary>
        /// 商品説明
        /// </summary>
        [ProtoMember(5)]
        public string description;

        [ProtoMember(6)]
        public int cp;
        
        [ProtoMember(7)]
        public int griffonCoin;
        
        [ProtoMember(8)]
        public int gold;

        /// <summary>
        /// 商品リスト
        /// </summary>
        [ProtoMember(9)]
        public List<ShopItem> items;

        [ProtoMember(10)]
        public bool immediateUse;

        /// <summary>
        /// Reference-tracked, so one ItemIconData shared by several products is serialized once and
        /// restored as one instance.
        /// </summary>
        [ProtoMember(11, AsReference=true)]
        public ItemIconData Icon;//キャッシュ
    }
}
