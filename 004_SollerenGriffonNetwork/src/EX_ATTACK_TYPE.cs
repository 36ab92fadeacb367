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
		ALCHEMIST,
		/// <summary>
		/// The special-attack check's own names for its player targets; nothing shows their numbers,
		/// so each holds the target it was matched with by its place in that check.
		/// </summary>
		PLAYER_VANGUARD = BASE_WARRIOR,
		PLAYER_TRICKS = BASE_FIGHTER,
		PLAYER_REAR_GUARD = BASE_MAGICIAN,
		PLAYER_ATTACKER = WARRIOR,
		PLAYER_DEFENDER = SWORDMASTER,
		PLAYER_TANKER = PALADIN,
		PLAYER_MAGE_WHITE = BERSERKER,
		PLAYER_MAGE_BLACK = FIGHTER,
		PLAYER_MAGE_BURN = MONK,
		PLAYER_MAGE_FROZEN = ASSASSIN,
		PLAYER_MAGE_ELEC = NINJA,
		PLAYER_THIEF = MAGICIAN,
		PLAYER_MAGEKNIGHT_MUSIN = WARLOCK,
		PLAYER_MAGEKNIGHT_DOKUMU = WIZARD,
		PLAYER_MAGEKNIGHT_HYOUMU = ALCHEMIST,
	}
}
