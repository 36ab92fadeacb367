/*
 * Age answers 0 to 9; NOT_SELECT is 0, and age_20 to age_50 follow OVER_30's 5.
 */
namespace Solleren.Griffon.Network
{
	public enum ENQUETE_AGE
	{
		NOT_SELECT,
		UNDER_14,
		UNDER_19,
		UNDER_24,
		UNDER_30,
		OVER_30,
		age_20 = 6,
		age_30 = 7,
		age_40 = 8,
		age_50 = 9,
	}
}
