using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetGuildRecruitmentsResponse
	/// </summary>
	public class GetGuildRecruitmentsResponse
	{
        /// <summary>
        /// ギルド募集情報のリスト
        /// </summary>
		public List<GuildRecruitmentInfo> RecruitmentInfos;
	}
}
