/*
 * Describes one user rank row for protobuf-net: rank number, experience thresholds, display name,
 * and promotion rewards in gold, crystals and an item id.
 */
using ProtoBuf;

namespace GriffonData
{
    [ProtoContract]
    public class UserRankInfo
    {
        [ProtoMember(1)]
        public int		rank;		// 対象者のランク
        [ProtoMember(2)]
        public int		requiredExp;	// 次のランクに必要な経験値
        [ProtoMember(3)]
        public int		totalExp;		// 対象ランクまで到達するために必要な経験値の合計
        [ProtoMember(4)]
        public string	name;			// 対象ランクの名前

        [ProtoMember(5)]
        public int		bountyGold;		// 昇格時の報酬ゴールド
        [ProtoMember(6)]
        public int		bountyCrystal;	// 昇格時の報酬クリスタル
        [ProtoMember(7)]
        public int		bountyItem;		// 昇格時の報酬アイテムID
    }
}
