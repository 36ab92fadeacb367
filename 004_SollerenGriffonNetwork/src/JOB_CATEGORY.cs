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
    }
}
