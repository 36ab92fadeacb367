using Solleren.Griffon.Network;
using ProtoBuf;

namespace GriffonData
{
    /// <summary>
    /// 報酬テーブルデータ
    /// </summary>
    [ProtoContract]
    public class RewardTableData
    {
        /// <summary>
        /// itemType is nullable, so a row sent without it reads back as null, not as the enum's
        /// zero value.
        /// </summary>
        [ProtoMember(1)]
        public int id;

        /// <summary>
        /// 報酬のアイテムタイプ
        /// </summary>
        [ProtoMember(2)]
        public ITEM_TYPE? itemType;

        /// <summary>
        /// 報酬のアイテムコード
        /// </summary>
        [ProtoMember(3)]
        public int itemCode;

        /// <summary>
        /// 報酬の量
        /// </summary>
        [ProtoMember(4)]
        public int itemCount;
    }
}
