/*
 * Empty response type; its instances carry no fields or data.
 */
namespace Solleren.Griffon.Network
{
	public class UpdateTicketTokenResponse
	{
	}
}
