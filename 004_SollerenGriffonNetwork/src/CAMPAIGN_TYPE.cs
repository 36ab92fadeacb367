namespace Solleren.Griffon.Network
{
	public enum CAMPAIGN_TYPE
	{
		/// <summary>
		/// NORMAL is 0, the default when no campaign is set.
		/// </summary>
		NORMAL,
		GUILD_QUEST,
		EVENT_QUEST,
		DAILY_QUEST,
		DAY_OF_WEEK_QUEST,
		SHARED_MONSTER_QUEST,
		SPECIAL_QUEST,
		SPECIAL2_QUEST,
		TIME_LIMITED_QUEST,
	}
}
