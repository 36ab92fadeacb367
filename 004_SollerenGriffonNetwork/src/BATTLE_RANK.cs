/*
 * Battle ranks with explicit, gapped values from 10 to 55; 0 matches none.
 */
namespace Solleren.Griffon.Network
{
	public enum BATTLE_RANK
	{
		BEGINNER = 10,
		MIDDLE = 19,
		ADVANCED = 26,
		EXPERT = 33,
		SUPER_EXPERT = 50,
		BATTLE_RANK_C = 51,
		JAPAN = 52,
		_10 = 53,
		Ranking_Peak = 54,
		RANKLESS = 55,
	}
}
