/*
 * Campaign types numbered 0 to 15 without gaps; the explicit values from 9 onward continue the
 * implicit sequence.
 */
namespace Solleren.Griffon.Network
{
	public enum CAMPAIGN_TYPE
	{
		NORMAL,
		GUILD_QUEST,
		EVENT_QUEST,
		DAILY_QUEST,
		DAY_OF_WEEK_QUEST,
		SHARED_MONSTER_QUEST,
		SPECIAL_QUEST,
		SPECIAL2_QUEST,
		TIME_LIMITED_QUEST,
		CAMPAIGN_TYPE_BOSS = 9,
		CAMPAIGN_TYPE_UNKNOWN = 10,
		NATIONALITY = 11,
		GUILD = 12,
		EVENT = 13,
		EXPEDITION = 14,
		SHARED_MONSTER_SEARCH = 15,
	}
}
