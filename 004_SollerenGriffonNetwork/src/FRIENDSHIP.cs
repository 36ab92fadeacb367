/*
 * Friendship states starting at 1: NONE 1, PENDING 2, APPROVED 3.
 */
namespace Solleren.Griffon.Network
{
	public enum FRIENDSHIP
	{
		NONE = 1,
		PENDING,
		APPROVED
	}
}
