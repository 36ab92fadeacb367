/*
 * Looks up user rank rows by rank, returning a placeholder for unknown ranks, and tells real rows
 * apart by their total experience.
 */
using GriffonData;

public static class UserRankTableHelper
{

    public static UserRankInfo GetUserRankInfo(int rank)
    {
        GriffonData.GriffonDatabase Database = DatabaseAsset.GetInstance().Database;
        if (Database.UserRankTable.ContainsKey(rank))
        {
            return Database.UserRankTable[rank];
        }

        // The placeholder's exp values are -1, which makes IsValid report false for it.
        return new UserRankInfo()
        {
            name = "not found for " + rank,
            rank = rank,
            requiredExp = -1,
            totalExp = -1,
        };
    }

    public static bool IsValid(this UserRankInfo userRankInfo)
    {
        // A totalExp of 0 still counts as valid; only negative totals fail.
        return (0 <= userRankInfo.totalExp);
    }
}
