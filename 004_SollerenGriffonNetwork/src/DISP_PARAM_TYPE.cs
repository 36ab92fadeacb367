/*
 * Display parameter kinds 0 to 2, with UNKNOWN as 0, the default.
 */
namespace Solleren.Griffon.Network
{
	public enum DISP_PARAM_TYPE
	{
		UNKNOWN,
		WEAPON,
		GUARD
	}
}
