/*
 * Holds two int fields, RentalCount and RarePoint, both 0 by default.
 */
namespace Solleren.Griffon.Network
{

	#pragma warning disable 414

	public class RentedStatusResponse {
		public int RentalCount;
		public int RarePoint;
	}
}
