/*
 * Continue kinds: NEED_COIN is 0, the default, and FREE is 1.
 */
namespace Solleren.Griffon.Network
{
	public enum CONTINUE_TYPE
	{
		NEED_COIN,
		FREE
	}
}
