/*
 * Empty response class; it carries no data and no methods.
 */
namespace Solleren.Griffon.Network
{

	#pragma warning disable 414

	public class RejectTransferResponse {
	}
}
