namespace Solleren.Griffon.Network
{
    /// <summary>
    /// Starts at 0 and numbers the rest implicitly: ONLINE 0 through MORE_3_DAY 5.
    /// </summary>
    public enum PLAY_STATE
    {
        ONLINE = 0,
        PVP,
        QUEST,
        /// <summary>
        /// The last three values mark offline players by how long ago they were seen.
        /// </summary>
        WITHIN_1_DAY,
        WITHIN_3_DAY,
        MORE_3_DAY,
        /// <summary>
        /// The guild member list's battle states (against a player, against NPCs, in the outer area),
        /// shown like the offline ones by the time since last access, at their codes 3 to 5.
        /// </summary>
        IN_BATTLE_WITH_PLAYER = 3,
        IN_BATTLE_WITH_NPC = 4,
        OUT_GUILD_LYTTON_AREA = 5,
    }
}
