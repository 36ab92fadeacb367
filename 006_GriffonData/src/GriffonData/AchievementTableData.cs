using ProtoBuf;
using Griffon.Database;

namespace GriffonData
{
#if UNITY_EDITOR
    /// <summary>
    /// 実績
    /// </summary>
    /// <remarks>
    /// NotNull: 必ず値を入れるマスタデータ
    /// </remarks>
[ProtoContract]
#endif
    public partial class AchievementTableData
    {
        /// <summary>
		/// 実績ID
		/// </summary>
    	public int id;
        /// <summary>
		/// 親の実績ID
		/// </summary>
    	public int parentId;
        /// <summary>
		/// 達成条件となる回数の最大値
		/// </summary>
    	public int maxCount;
        /// <summary>
		/// 達成条件の称号の種類
		/// 　ACHIEVEMENT_KIND列参照
		/// </summary>
    	public Solleren.Griffon.Network.ACHIEVEMENT_KIND? titleType;
        /// <summary>
		/// タイトル
		/// </summary>
    	public string title;
        /// <summary>
		/// 実績の説明
		/// </summary>
    	public string description;
        /// <summary>
		/// 達成時に得られる報酬
		/// NormalRewardTableのID
		/// </summary>
    	public int rewardId;
    }
}
