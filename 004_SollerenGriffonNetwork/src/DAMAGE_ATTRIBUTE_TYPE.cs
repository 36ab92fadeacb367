/*
 * Damage attributes numbered 1 to 14 without gaps; the guard-break values continue after DARK's
 * 12.
 */
namespace Solleren.Griffon.Network
{
	public enum DAMAGE_ATTRIBUTE_TYPE
	{
		PHYSICAL = 1,
		MAGICAL,
		EARTH,
		WATER,
		FIRE,
		WIND,
		PHYSICAL_HEAL,
		MAGICAL_HEAL,
		HP_RATE_DAMAGE,
		EX_ATTACK_MOB,
		LIGHT,
		DARK,
		GUARD_BREAK_PHYSICAL = 13,
		GUARD_BREAK_MAGICAL = 14,
	}
}
