/*
 * Response type carrying one UserInfo value in a public field.
 */
namespace Solleren.Griffon.Network
{
	public class UpdateLeaderCharacterResponse
	{
	    public UserInfo UserInfo;
	}
}
