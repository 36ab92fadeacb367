namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Each value equals the JOB hundreds digit, for example 203 / 100 = 2.
    /// </summary>
    public enum JOB_CATEGORY
    {
        WARRIOR_CATEGORY = 1,
        FIGHTER_CATEGORY = 2,
        MAGICIAN_CATEGORY = 3,
        JOB_CATEGORY_NONE = 0,
        /// <summary>
        /// The other names the game's files give the three categories, each file its own set;
        /// nothing shows their numbers, so each holds the category it was matched with by its place
        /// in its file. WIZARD holds 2, as the premium draw's category switch needs; the HP-damage
        /// cap switch then finds AMBUSHER at 3, with the same cap as WIZARD.
        /// </summary>
        VANGUARD = 1,
        TRICKS = 2,
        REAR_GUARD = 3,
        SOLDIER = 1,
        WIZARD = 2,
        AMBUSHER = 3,
        LORD_GALLIARD = 1,
        ENCHANTER_ALCHEMIST = 3,
        ATTACK = 1,
        DEFINE = 2,
        SUPPORT = 3,
        SWORDS = 1,
        LANCER = 2,
        MAGICSWORDS = 3,
        RANGER = 2,
        RANGED_ATTACK = 3,
        DEFENCE = 3,
    }
}
