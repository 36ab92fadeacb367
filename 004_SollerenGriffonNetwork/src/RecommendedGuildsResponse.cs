/*
 * Pairs a list of GuildInfo with a list of MemberInfo named MasterInfos.
 */
namespace Solleren.Griffon.Network
{
	using System.Collections.Generic;
	using LitJson;

	#pragma warning disable 414

	public class RecommendedGuildsResponse {
		public List<GuildInfo> GuildInfos;
		public List<MemberInfo> MasterInfos;
	}
}
