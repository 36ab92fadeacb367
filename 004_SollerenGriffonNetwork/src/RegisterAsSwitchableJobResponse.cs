/*
 * Empty response class carrying no fields, properties or methods at all.
 */
namespace Solleren.Griffon.Network
{

	#pragma warning disable 414

	public class RegisterAsSwitchableJobResponse {
	}
}
