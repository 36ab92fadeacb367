namespace Solleren.Griffon.Network
{
	public enum DAMAGE_ATTRIBUTE_TYPE
	{
		/// <summary>
		/// Starts at 1; 0 is not a valid damage attribute.
		/// </summary>
		PHYSICAL_DAMAGE = 1,
		MAGICAL_DAMAGE,
		EARTH_DAMAGE,
		WATER_DAMAGE,
		FIRE_DAMAGE,
		WIND_DAMAGE,
		PHYSICAL_HEAL,
		MAGICAL_HEAL,
		HPRATE_DAMAGE,
		EX_ATTACK_MOB_DAMAGE,
		LIGHT_DAMAGE,
		DARK_DAMAGE,
		GUARD_BREAK_PHYSICAL = 13,
		GUARD_BREAK_MAGICAL = 14,
	}
}
