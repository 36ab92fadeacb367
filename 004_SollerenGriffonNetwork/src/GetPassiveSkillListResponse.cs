using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetPassiveSkillListResponse
	/// </summary>
	public class GetPassiveSkillListResponse
	{
        /// <summary>
        /// 獲得済みパッシブスキル一覧
        /// </summary>
		public List<PassiveSkillInfo> PassiveSkillInfos;
	}
}
