using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetUserRankingResponse
	/// </summary>
	public class GetUserRankingResponse
	{
        /// <summary>
        /// ランキング情報のリスト
        /// </summary>
		public List<UserRankingInfo> RankingInfos;

        /// <summary>
        /// ページ
        /// </summary>
		public int Page;
	}
}
