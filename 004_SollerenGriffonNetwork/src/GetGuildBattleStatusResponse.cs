namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetGuildBattleStatusResponse
	/// </summary>
	public class GetGuildBattleStatusResponse
	{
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
	}
}
