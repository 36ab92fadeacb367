using System;

/// <summary>
/// Keeps per-type timestamps so that something runs only once a day.
/// </summary>
public static class EventOnceDay
{
    public enum OnceDayType
    {
        SynthesisPrefixNavi = 0,
        FirstJobLimitNavi = 1,
        GuildQuestNavi = 2,
        PvpBeginnerNavi = 3,
    }
    //////////////////////////////////////////////////////////////
    //public
    //////////////////////////////////////////////////////////////
    /// <summary>
    /// True when no time is stored for the key or it was stored on another day of the year.
    /// </summary>
    /// <param name="type"></param>
    public static bool IsFirstByDay(OnceDayType type)
    {
        DateTime? keyTime = GetKeyTime(type);
        // DayOfYear alone is compared, so a time stored on the same day of a different year counts
        // as already done today.
        return !keyTime.HasValue || keyTime.Value.DayOfYear != DateTime.Now.DayOfYear;
    }

    /// <summary>
    /// True when no time is stored for the key, or it was stored on another day of the year
    /// at an earlier hour than the current one.
    /// </summary>
    /// <param name="type"></param>
    public static bool IsFirstByDayAndTime(OnceDayType type)
    {
        DateTime? keyTime = GetKeyTime(type);
        DateTime now = DateTime.Now;
        // && binds tighter than ||, so a stored time only counts as stale when the day differs and
        // its hour is below the current hour.
        return !keyTime.HasValue || keyTime.Value.DayOfYear != now.DayOfYear && keyTime.Value.Hour < now.Hour;
    }

    /// <summary>
    /// Reads the stored time for the key.
    /// </summary>
    /// <param name="type"></param>
    private static DateTime? GetKeyTime(OnceDayType type)
    {
        string t = WorldPlayerPrefs.GetString(type.ToString());
        DateTime? ret = null;
        // The stored value is DateTime ticks written by UpdateTimeKey; a non-numeric string makes
        // Convert.ToInt64 throw.
        if (!string.IsNullOrEmpty(t)) ret = new DateTime(Convert.ToInt64(t));
        return ret;
    }

    /// <summary>
    /// Stores the current time for the key.
    /// </summary>
    /// <param name="type"></param>
    public static void UpdateTimeKey(OnceDayType type)
    {
        // The enum name is the storage key, so renaming a member orphans its saved time.
        WorldPlayerPrefs.SetString(type.ToString(), DateTime.Now.Ticks.ToString());
    }

    /// <summary>
    /// Deletes the stored time for the key.
    /// </summary>
    /// <param name="type"></param>
    public static void ClearTimeKey(OnceDayType type)
    {
        WorldPlayerPrefs.DeleteKey(type.ToString());
    }
}
