/*
 * Returns the rarity table entry for a rarity, or null when the table has no entry for it.
 */
using GriffonData;

public static class RarityTableHelper
{
    public static RarityTableInfo GetRarity(Solleren.Griffon.Network.RARITY rarity)
    {
        if (DatabaseAsset.GetInstance().Database.RarityTable.ContainsKey(rarity)){
            return DatabaseAsset.GetInstance().Database.RarityTable[rarity];
        }
        return null;
    }
}
