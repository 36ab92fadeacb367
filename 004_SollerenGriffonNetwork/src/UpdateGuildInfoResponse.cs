/*
 * Response type carrying one GuildInfo value in a public field.
 */
namespace Solleren.Griffon.Network
{
	public class UpdateGuildInfoResponse
	{
	    public GuildInfo GuildInfo;
	}
}
