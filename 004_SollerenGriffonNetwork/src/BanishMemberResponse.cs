/*
 * Carries guild data plus a list of member records; both fields start null.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network {
	public class BanishMemberResponse {
		public GuildInfo GuildInfo;
		public List<MemberInfo> MemberInfos;
	}
}
