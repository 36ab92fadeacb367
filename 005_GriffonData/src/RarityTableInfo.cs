using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
    /// <summary>
    /// レアリティ情報
    /// </summary>
    [ProtoContract]
    public class RarityTableInfo
    {
        /// <summary>
        /// レアリティ
        /// </summary>
        [ProtoMember(1)]
        public RARITY rarity;

        /// <summary>
        /// レアリティ名
        /// </summary>
        [ProtoMember(2)]
        public string name;

        /// <summary>
        /// プレフィックス発生確率
        /// </summary>
        [ProtoMember(3)]
        public int prefixProbability;

        /// <summary>
        /// プレフィックス大成功率
        /// </summary>
        [ProtoMember(4)]
        public int prefixGreatSuccessRate;

        /// <summary>
        /// プレフィックスによって経験値された際の経験値
        /// </summary>
        [ProtoMember(5)]
        public int prefixExp;

        /// <summary>
        /// 固定プレフィックス枠数
        /// </summary>
        [ProtoMember(6)]
        public int fixedPrefixSlotCount;

        /// <summary>
        /// サポート基礎戦闘力の定数倍率
        /// </summary>
        [ProtoMember(7)]
        public float supportTotalPowerRate;
    }
}
