/*
 * Continuance types 0 to 2; ONE_TIME is 0, the default value.
 */
namespace Solleren.Griffon.Network
{
	public enum CONTINUANCE_TYPE
	{
		ONE_TIME,
		TIME_RESTRICTION,
		PVP_COUNT
	}
}
