/*
 * Holds a single UserInfo field, left null until something assigns it.
 */
namespace Solleren.Griffon.Network
{
	using LitJson;

	#pragma warning disable 414

	public class RejectOfferResponse {
		public UserInfo UserInfo;
	}
}
