/*
 * Empty response class with no members of its own.
 */
namespace Solleren.Griffon.Network
{

	#pragma warning disable 414

	public class RejectInvitationResponse {
	}
}
