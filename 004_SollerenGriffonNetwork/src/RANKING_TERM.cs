namespace Solleren.Griffon.Network
{
    /// <summary>
    /// DAILY is 1, so MONTHLY becomes 2 and TOTAL 3.
    /// </summary>
    public enum RANKING_TERM
    {
        DAILY = 1,
        MONTHLY,
        TOTAL,
        SEASON = 4,
    }
}
