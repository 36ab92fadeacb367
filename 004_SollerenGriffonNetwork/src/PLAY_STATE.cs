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
    }
}
