/*
 * Single advent type, FROM_UNDERGROUND, which takes the value 0.
 */
namespace Solleren.Griffon.Network
{
	public enum ADVENT_TYPE
	{
		FROM_UNDERGROUND
	}
}
