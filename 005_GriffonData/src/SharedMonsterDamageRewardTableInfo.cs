using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
    /// <summary>
    /// 共有ダメージ報酬テーブルの情報
    /// </summary>
    [ProtoContract]
    public class SharedMonsterDamageRewardTableInfo
    {
        /// <summary>
        /// 報酬テーブルコード
        /// </summary>
        [ProtoMember(1)]
        public int code;

        /// <summary>
        /// フィールド情報
        /// </summary>
        [ProtoMember(2)]
        public QuestAreaIdentifier areaId;

        /// <summary>
        /// 総ダメージ
        /// </summary>
        [ProtoMember(3)]
        public int damage;

        /// <summary>
        /// 報酬アイテムの種類
        /// </summary>
        [ProtoMember(4)]
        public int itemCode;

        /// <summary>
        /// 報酬アイテムの個数
        /// </summary>
        [ProtoMember(5)]
        public int itemCount;

        /// <summary>
        /// 報酬アイテムの種類
        /// </summary>
        [ProtoMember(6)]
        public ITEM_TYPE itemType;
    }
}
