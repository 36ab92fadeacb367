/*
 * Maps a total battle power to a battle rank in two steps: GetPotential finds the rank table row
 * whose power range contains the value, then CalculateBattleRank picks the first BATTLE_RANK whose
 * numeric value is at least that potential. The last matched row is cached in a static field so
 * repeated lookups in the same range skip the table scan.
 */
using GriffonData;
using Solleren.Griffon.Network;

public static class BattleRankTableHelper
{
    /// <summary>
    /// バトルランクを算出する。
    /// </summary>
    static public BATTLE_RANK CalculateBattleRank(uint battlePower)
    {
        var potential = GetPotential((int)battlePower);
        return CalculateBattleRank(battlePower, potential);
    }

    static public BATTLE_RANK CalculateBattleRank(uint battlePower, int warPotential)
    {
        //---------------------------------------------
        // バトル難易度を算出
        BATTLE_RANK entryBattleRank = BATTLE_RANK.BATTLE_RANK_C;
        // Enum.GetValues returns values sorted by numeric value, so the first one reaching the
        // potential is the lowest qualifying rank; e.g. with rank values 10 and 20, potential 15
        // selects the one worth 20, and a potential above every value keeps BATTLE_RANK_C.
        foreach (BATTLE_RANK battle_rank in System.Enum.GetValues(typeof(BATTLE_RANK)))
        {
            if (warPotential <= (uint)battle_rank)
            {
                entryBattleRank = battle_rank;
                break;
            }
        }

        return entryBattleRank;
    }

    /// <summary>
    /// ポテンシャル取得
    /// </summary>
    public static int GetPotential(int total_power)
    {

        // Ranges are inclusive at both ends; the cached row is checked first and is replaced by
        // whichever row matches next.
        if (null != previouslyUsedData && IsInRange(total_power, previouslyUsedData))
        {
            return previouslyUsedData.potential;
        }

        foreach (BattleRankData data in DatabaseAsset.GetInstance().Database.BattleRankTable)
        {
            if (IsInRange(total_power, data))
            {
                previouslyUsedData = data;
                return data.potential;
            }
        }

        // Power outside every row's range gives potential 1.
        return 1;
    }

    static private bool IsInRange(int total_power, BattleRankData data)
    {
        return data.minTotalPower <= total_power && total_power <= data.maxTotalPower;
    }

    static private BattleRankData previouslyUsedData = null;
}
