using System.Collections.Generic;
using System.Reflection;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetGuildMembersResponse
	/// </summary>
	public class GetGuildMembersResponse
	{
        /// <summary>
        /// メンバー情報のリスト
        /// </summary>
		public List<MemberInfo> MemberInfos;
	}
}
