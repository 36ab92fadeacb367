namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Tens give the tier and units the step: +3 for PLUS, +6 for PLUS_PLUS, for example 33 is
    /// ULTRA_RARE_PLUS.
    /// </summary>
    public enum RARITY
    {
        /// <summary>
        /// Raw values rise with the tier, so comparing them works as ordering.
        /// </summary>
        NORMAL = 0,
        RARE = 10,
        RARE_PLUS = 13,
        RARE_PLUS_PLUS = 16,
        SUPER_RARE = 20,
        SUPER_RARE_PLUS = 23,
        SUPER_RARE_PLUS_PLUS = 26,
        ULTRA_RARE = 30,
        ULTRA_RARE_PLUS = 33,
        ULTRA_RARE_PLUS_PLUS = 36,
        GREAT_RARE = 40,
        GREAT_RARE_PLUS = 43,
        GREAT_RARE_PLUS_PLUS = 46,
        /// <summary>
        /// Highest tier, with no plus steps.
        /// </summary>
        LEGEND = 50,
        /// <summary>
        /// The gacha production's tier thresholds, the equipment's colour steps and the feed's
        /// purple rarity: other scales than the tiers above. Nothing shows their numbers; each holds
        /// the tier it was matched with by its place in its file.
        /// </summary>
        COMMON2 = 10,
        RARE1 = 20,
        RARE2 = 30,
        SR = 40,
        SSR = 50,
        RARE_YELLOW = 23,
        RARE_EMERALD = 33,
        RARE_GOLD = 43,
        TRANCE = 16,
        TRANCE_YELLOW = 26,
        TRANCE_EMERALD = 36,
        TRANCE_GOLD = 46,
        RARITY_PURPLE_1 = 30,
    }
}
