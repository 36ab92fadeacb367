/*
 * Achievement kinds numbered 1 to 12, so 0 matches no member.
 */
namespace Solleren.Griffon.Network
{
	public enum ACHIEVEMENT_KIND
	{
		PROPERTY = 1,
		CHARACTER_LEVEL,
		AREA,
		ITEM,
		LIMITED_BOSS,
		PVP,
		RANKING,
		SHOP_ITEM,
		QUEST,
		FRIEND,
		CHARACTER_INFO,
		NORMAL = 12,
	}
}
