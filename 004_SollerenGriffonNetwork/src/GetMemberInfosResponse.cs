using System.Collections.Generic;
using System.Reflection;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetMemberInfosResponse
	/// </summary>
	public class GetMemberInfosResponse
	{
        /// <summary>
        /// ギルドメンバー情報
        /// </summary>
		public List<MemberInfo> MemberInfos;
	}
}
