using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetUserPvpRankingResponse
	/// </summary>
	public class GetUserPvpRankingResponse
	{
        /// <summary>
        /// ランキング情報のリスト
        /// </summary>
		public List<UserRankingInfo> RankingInfos;
	}
}
