/*
 * Holds one list of MemberInfo entries, null until something assigns it.
 */
namespace Solleren.Griffon.Network
{
	using System.Collections.Generic;
	using LitJson;

	#pragma warning disable 414

	public class RecommendedUsersResponse {
		public List<MemberInfo> MemberInfos;
	}
}
