/*
 * Searches the mercenary AI table either by job and potential or by AI id, returning the first
 * entry in table order that matches.
 */
using GriffonData;
using Solleren.Griffon.Network;

public static class MercenaryAiTableHelper
{
    /// <summary>
    /// ＡＩデータ検索
    /// </summary>
    public static MercenaryAiData GetMercenaryAiData(JOB id, int potential)
    {	
	    var index_temp = DatabaseAsset.GetInstance().Database.MercenaryAiTable;
        // Both job and potential must match; no nearest potential is chosen.
        return index_temp.Find(x => x.job == id && x.potential == potential);
    }

    /// <summary>
    /// ＡＩデータ検索
    /// ＡＩＤをそのままつけていることが前提
    /// </summary>
    public static MercenaryAiData GetMercenaryAiData(uint id)
    {	
        var index_temp = DatabaseAsset.GetInstance().Database.MercenaryAiTable;
        return index_temp.Find(x => x.id == id);
    }
}
