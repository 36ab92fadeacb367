/*
 * Empty response class; it declares no data and no behaviour.
 */
namespace Solleren.Griffon.Network
{

	#pragma warning disable 414

	public class RefuseIncomingFriendRequestResponse {
	}
}
