namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetCampaignRankingResponse
	/// </summary>
	public class GetCampaignRankingResponse
	{
        /// <summary>
        /// ギルドランキング
        /// </summary>
		public int GuildRanking;

        /// <summary>
        /// ギルドランク
        /// </summary>
		public string GuildRank;

        /// <summary>
        /// ギルドグループ
        /// </summary>
		public string GuildGroup;

        /// <summary>
        /// ギルドポイント
        /// </summary>
		public int GuildPoint;

        /// <summary>
        /// ユーザーランキング
        /// </summary>
		public int UserRanking;

        /// <summary>
        /// ユーザーランク
        /// </summary>
		public string UserRank;

        /// <summary>
        /// ユーザーグループ
        /// </summary>
		public string UserGroup;

        /// <summary>
        /// ユーザーポイント
        /// </summary>
		public int UserPoint;

        /// <summary>
        /// アイコン
        /// </summary>
		public string Icon;

        /// <summary>
        /// 連勝数
        /// </summary>
		public int ChainRate;

        /// <summary>
        /// 連勝数の有効期限
        /// </summary>
		public int ChainExpiredAt;
	}
}
