/*
 * Empty response class; it declares no fields, properties or methods.
 */
namespace Solleren.Griffon.Network
{
	using LitJson;

	#pragma warning disable 414

	public class RejectGuildMergerResponse {
	}
}
