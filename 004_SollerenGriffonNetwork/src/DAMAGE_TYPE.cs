/*
 * Damage timing kinds: INSTANT is 0, the default, CYCLE is 1.
 */
namespace Solleren.Griffon.Network
{
	public enum DAMAGE_TYPE
	{
		INSTANT,
		CYCLE
	}
}
