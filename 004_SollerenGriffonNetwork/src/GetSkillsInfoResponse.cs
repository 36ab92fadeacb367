using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetSkillsInfoResponse
	/// </summary>
	public class GetSkillsInfoResponse
	{
        /// <summary>
        /// スキル情報のリスト
        /// </summary>
		public List<SkillInfo> SkillInfos;
	}
}
