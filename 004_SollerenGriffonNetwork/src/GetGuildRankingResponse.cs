using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetGuildRankingResponse
	/// </summary>
	public class GetGuildRankingResponse
	{
        /// <summary>
        /// ランキング情報のリスト
        /// </summary>
		public List<GuildRankingInfo> RankingInfos;

        /// <summary>
        /// ページ
        /// </summary>
		public int Page;
	}
}
