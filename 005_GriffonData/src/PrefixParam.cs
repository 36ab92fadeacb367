using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
    /// <summary>
    /// Tag numbers jump from 19 to 21. Only the tags, not field order or names, identify fields on
    /// the wire, so keep every number fixed and give a new field a number not used here.
    /// prefixGroup is nullable, so a param without a group reads back as null rather than the
    /// enum's zero value. protobuf-net does not write numeric zeros, false or null strings, and
    /// they read back as those same defaults.
    /// </summary>
    [ProtoContract]
    public class PrefixParam
    {
        /// <summary>
        /// プレフィクスレベル
        /// </summary>
        [ProtoMember(1)]
        public int level;

        /// <summary>
        /// レア度
        /// </summary>
        [ProtoMember(2)]
        public RARITY rarity;

        /// <summary>
        /// 名前
        /// </summary>
        [ProtoMember(3)]
        public string name;

        /// <summary>
        /// 効果表示に関わる追加テキスト
        /// </summary>
        [ProtoMember(4)]
        public string exText;

        /// <summary>
        /// プレフィクスグループ
        /// </summary>
        [ProtoMember(5)]
        public PREFIX_GROUP? prefixGroup;

        /// <summary>
        /// 効果引数
        /// </summary>
        [ProtoMember(6)]
        public int argument;

        /// <summary>
        /// 参照プレフィクス効果値
        /// </summary>
        [ProtoMember(7)]
        public float effectValue;

        /// <summary>
        /// 効果値（整数）
        /// </summary>
        [ProtoMember(8)]
        public int effectValueInt;

        /// <summary>
        /// 占有スロット数
        /// </summary>
        [ProtoMember(9)]
        public int occupationSlot;

        /// <summary>
        /// 穴埋め有効フラグ
        /// </summary>
        [ProtoMember(10)]
        public PrefixEnableFlag enableFlags;

        /// <summary>
        /// 評価値
        /// </summary>
        [ProtoMember(11)]
        public int evaluationValue;

        /// <summary>
        /// サポート予約リストで所持出来るかどうか
        /// </summary>
        [ProtoMember(12)]
        public bool grantable;

        /// <summary>
        /// マスターシリーズコード
        /// </summary>
        [ProtoMember(13)]
        public int masterSeriesCode;

        /// <summary>
        /// アイコン
        /// </summary>
        [ProtoMember(14)]
        public string iconName;

        /// <summary>
        /// 名前（レア度追加文字無し）
        /// </summary>
        [ProtoMember(15)]
        public string nameWithoutRarity;

        /// <summary>
        /// 効果説明（左列）
        /// </summary>
        [ProtoMember(16)]
        public string effectDescLeft;

        /// <summary>
        /// 効果説明（右列）
        /// </summary>
        [ProtoMember(17)]
        public string effectDescRight;

        /// <summary>
        /// 一覧表示順
        /// </summary>
        [ProtoMember(18)]
        public uint listOrder;

        /// <summary>
        /// サポート共通効果有効度
        /// </summary>
        [ProtoMember(19)]
        public SUPPORT_PREFIX_EFFECTIVENESS supportEffectiveness;

        /// <summary>
        /// カテゴリーID
        /// </summary>
        [ProtoMember(21)]
        public int category;

        /// <summary>
        /// 最大レベル
        /// </summary>
        [ProtoMember(22)]
        public int maxLevel;
    }
}
