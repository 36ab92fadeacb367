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
    }
}
