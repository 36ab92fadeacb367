namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Hundreds digit matches JOB_CATEGORY: 1xx warrior, 2xx fighter, 3xx magician.
    /// </summary>
    public enum JOB
    {
        WARRIOR = 100,
        SWORDMASTER = 101,
        PALADIN = 102,
        BERSERKER = 103,

        /// <summary>
        /// Base job of the 2xx line; 201 to 203 follow it.
        /// </summary>
        FIGHTER = 200,
        MONK = 201,
        ASSASSIN = 202,
        NINJA = 203,

        /// <summary>
        /// Base job of the 3xx line; 301 to 303 follow it.
        /// </summary>
        MAGICIAN = 300,
        WARLOCK = 301,
        WIZARD = 302,
        ALCHEMIST = 303,
        NONE = 0,
        /// <summary>
        /// Defaults that name no job (a debug scene's event player, selections not made yet); they
        /// hold NONE's 0.
        /// </summary>
        EVENT = 0,
        JOB_NUM = 0,
        MAX = 0,
        /// <summary>
        /// The other names the game's files give jobs, each file its own set (the special-attack
        /// targets, the equipment icon's attacker/defender/charger lines, the job-switch pairs, the
        /// job icons, the premium draw's jobs, the debug scenes' players). Nothing shows their
        /// numbers; each holds the job it was matched with, by its place among its file's jobs.
        /// </summary>
        ATTACKER = 100,
        DEFENDER = 101,
        TANKER = 102,
        MAGE_WHITE = 103,
        MAGE_BLACK = 200,
        MAGE_BURN = 201,
        MAGE_FROZEN = 202,
        MAGE_ELEC = 203,
        THIEF = 300,
        MAGICSOLDIER_WU = 301,
        MAGICSOLDIER_WI = 302,
        MAGICSOLDIER_WC = 303,
        ATTACKER_1st = 100,
        ATTACKER_SECOND_1 = 101,
        ATTACKER_SECOND_2 = 102,
        DEFENDER_1st = 200,
        DEFENDER_SECOND_1 = 201,
        DEFENDER_SECOND_2 = 202,
        CHARGER_1st = 300,
        CHARGER_SECOND_1 = 301,
        CHARGER_SECOND_2 = 302,
        AXE_MAN = 101,
        CHAMPION = 102,
        SWORD_MAN = 201,
        HERO = 202,
        ZENKAI_WARRIOR = 203,
        KNIGHT = 301,
        KING = 302,
        DEATH_KNIGHT = 303,
        SWORDS = 100,
        LANCER = 200,
        MAGIC_SWORDS = 300,
        LORD_GALLIARD_MASTER = 100,
        WIZARD_MASTER = 200,
        ENCHANTER_ALCHEMIST_MASTER = 300,
        BLADE = 100,
        SOLDIER = 100,
    }
}
