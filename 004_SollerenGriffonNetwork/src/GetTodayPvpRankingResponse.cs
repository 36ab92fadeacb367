namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetTodayPvpRankingResponse
	/// </summary>
	public class GetTodayPvpRankingResponse
	{
        /// <summary>
        /// 現在のランキング
        /// </summary>
		public int TodayRanking;

        /// <summary>
        /// 昨日のランキング
        /// </summary>
		public int BeforeRanking;
	}
}
