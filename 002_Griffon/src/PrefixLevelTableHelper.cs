/*
 * Returns the prefix level row for a rarity and level, or null when the rarity has no list or no
 * row has that level.
 */
using System.Collections.Generic;
using System.Linq;
using Solleren.Griffon.Network;
using GriffonData;

public static class PrefixLevelTableHelper
{
    /// <summary>
    /// 指定したレアリティへッドサフィックスのレベルに対する情報を取得する
    /// </summary>
    public static PrefixLevelData GetPrefixLevelData(RARITY rarity, int level)
    {
        // Checked before indexing so an unknown rarity yields null.
        if (DatabaseAsset.GetInstance().Database.PrefixLevelTable.ContainsKey(rarity))
        {
            List<PrefixLevelData> levelDatas = DatabaseAsset.GetInstance().Database.PrefixLevelTable[rarity];
            return levelDatas.FirstOrDefault(x => x.level == level);
        }
        return null;
    }
}
