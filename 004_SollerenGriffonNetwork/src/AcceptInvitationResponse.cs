/*
 * Bundles user, guild and master member records as public fields, null until assigned.
 */
namespace Solleren.Griffon.Network {
	public class AcceptInvitationResponse {
		public UserInfo UserInfo;
		public GuildInfo GuildInfo;
		public MemberInfo MasterInfo;
	}
}
