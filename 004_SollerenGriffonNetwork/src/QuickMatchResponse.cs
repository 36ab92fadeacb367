/*
 * Holds one public RoomInfo field, which stays null until assigned.
 */
namespace Solleren.Griffon.Network
{

	#pragma warning disable 414

	public class QuickMatchResponse {
		public RoomInfo RoomInfo;
	}
}
