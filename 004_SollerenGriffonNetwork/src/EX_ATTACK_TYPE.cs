namespace Solleren.Griffon.Network
{
	public enum EX_ATTACK_TYPE
	{
		/// <summary>
		/// UNUSED is 0; the classes follow declaration order.
		/// </summary>
		UNUSED,
		BASE_WARRIOR,
		WARRIOR,
		SWORDMASTER,
		PALADIN,
		BASE_FIGHTER,
		FIGHTER,
		MONK,
		ASSASSIN,
		BASE_MAGICIAN,
		MAGICIAN,
		WARLOCK,
		WIZARD,
		BUILDING,
		BERSERKER,
		NINJA,
		ALCHEMIST
	}
}
