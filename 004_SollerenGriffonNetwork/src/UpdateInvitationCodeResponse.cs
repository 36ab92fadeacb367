/*
 * Response type carrying one InviteItem value in a public field.
 */
namespace Solleren.Griffon.Network
{
	public class UpdateInvitationCodeResponse
	{
	    public InviteItem InviteItem;
	}
}
