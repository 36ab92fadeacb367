using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetAchievementsResponse
	/// </summary>
	public class GetAchievementsResponse
	{
        /// <summary>
        /// アチーブメント情報のリスト
        /// </summary>
		public List<AchievementInfo> AchievementInfos;
	}
}
