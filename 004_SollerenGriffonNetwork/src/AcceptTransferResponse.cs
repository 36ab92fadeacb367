/*
 * Pairs guild data with the joined member's data in two public fields.
 */
namespace Solleren.Griffon.Network {
	public class AcceptTransferResponse {
		public GuildInfo GuildInfo;
		public MemberInfo JoinedMemberInfo;
	}
}
