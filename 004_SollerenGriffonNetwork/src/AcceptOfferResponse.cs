/*
 * Same three public fields as the invitation response: user, guild and master member.
 */
namespace Solleren.Griffon.Network {
	public class AcceptOfferResponse {
		public UserInfo UserInfo;
		public GuildInfo GuildInfo;
		public MemberInfo MasterInfo;
	}
}
