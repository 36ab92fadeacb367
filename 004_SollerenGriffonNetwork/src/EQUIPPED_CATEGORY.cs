/*
 * Equipment categories numbered 1 to 25 without gaps; the explicit values from TOKEN's 20 continue
 * right after WEAPON_HATCHET_L's 19, so 0 matches no member.
 */
namespace Solleren.Griffon.Network
{
	public enum EQUIPPED_CATEGORY
	{
		WEAPON_BLADE = 1,
		WEAPON_STONE,
		WEAPON_SWORD,
		WEAPON_SHIELD,
		WEAPON_CANE,
		WEAPON_JEWEL,
		WEAPON_BOOK,
		WEAPON_AMBER,
		WEAPON_KNUCKLE_R,
		WEAPON_KNUCKLE_L,
		WEAPON_DAGGER_R,
		WEAPON_DAGGER_L,
		GUARD_HEAD,
		GUARD_BODY,
		GUARD_LEG,
		ORB,
		ACCESSARY,
		WEAPON_HATCHET_R,
		WEAPON_HATCHET_L,
		TOKEN = 20,
		ATHLETE = 21,
		WEAPON = 22,
		TRAP = 23,
		EQUIPPED_CATEGORY_CHARACTER = 24,
		HIGH_WEAPON = 25,
	}
}
