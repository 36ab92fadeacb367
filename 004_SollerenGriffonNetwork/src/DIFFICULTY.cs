/*
 * Difficulties 0 to 4; NONE is 0, and CAMPAIGN follows HARD's 3.
 */
namespace Solleren.Griffon.Network
{
	public enum DIFFICULTY
	{
		NONE,
		EASY,
		NORMAL,
		HARD,
		CAMPAIGN = 4,
	}
}
