namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetEventQuestStatusResponse
	/// </summary>
	public class GetEventQuestStatusResponse
	{
        /// <summary>
        /// ランキング
        /// </summary>
		public int Ranking;

        /// <summary>
        /// ランク
        /// </summary>
		public string Rank;

        /// <summary>
        /// グループ
        /// </summary>
		public string Group;

        /// <summary>
        /// ポイント
        /// </summary>
		public int Point;
	}
}
