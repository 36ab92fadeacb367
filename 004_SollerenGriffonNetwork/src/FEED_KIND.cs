/*
 * Feed kinds numbered 1 to 20 without gaps; the explicit values from 9 continue after SYSTEM's 8.
 */
namespace Solleren.Griffon.Network
{
	public enum FEED_KIND
	{
		IMPORTANT = 1,
		ADMINISTRATOR,
		PVP,
		GUILD,
		ITEM,
		QUEST,
		BBS,
		SYSTEM,
		QUEST_APPEARED = 9,
		GM = 10,
		BONUS = 11,
		PLAYER_ARENA_2VS2 = 12,
		LOT = 13,
		FLAG = 14,
		BATTLE = 15,
		COMMUNITY = 16,
		NOTICE = 17,
		OPERATION = 18,
		REGULATION = 19,
		ETC = 20,
	}
}
