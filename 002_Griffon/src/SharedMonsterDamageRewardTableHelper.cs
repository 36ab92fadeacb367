/*
 * Reads the damage reward tables for shared monsters. It first gets a quest area's reward table,
 * then, given the damage dealt so far, picks the next reward still to be reached.
 */
using Solleren.Griffon.Network;

/// <summary>
/// 共有モンスターの貢献度報酬情報のヘルパークラス
/// </summary>
public static class SharedMonsterDamageRewardTableHelper
{
    /// <summary>
    /// クエストエリア情報ごとのテーブルを取得
    /// </summary>
    /// <param name="areaId">クエストエリア情報</param>
    /// <returns>クエストエリア情報の共有モンスター報酬テーブル。引き当てが無い場合nullを返す</returns>
    public static GriffonData.SharedMonsterDamageRewardTableAreaInfo GetSharedMonsterDamageRewardTableAreaInfo(GriffonData.QuestAreaIdentifier areaId)
    {
        GriffonData.SharedMonsterDamageRewardTableAreaInfo ret = null;
        GriffonData.GriffonDatabase griffonDatabase = DatabaseAsset.GetInstance().Database;
        // TryGetValue leaves ret null when the area has no table, so callers must check for null
        // before calling GetNextBountyItem.
        griffonDatabase.SharedMonsterDamageRewardTable.TryGetValue(areaId, out ret);
        return ret;
    }

    /// <summary>
    /// クエストエリア情報の報酬テーブルを元に、指定のダメージ量での次に貰えるアイテムを取得する
    /// </summary>
    /// <param name="sharedMonsterDamageRewardTableAreaInfo">指定のクエストエリア情報の報酬テーブル</param>
    /// <param name="damage">指定のダメージ量</param>
    public static GriffonData.SharedMonsterDamageRewardTableInfo GetNextBountyItem(this GriffonData.SharedMonsterDamageRewardTableAreaInfo sharedMonsterDamageRewardTableAreaInfo, int damage)
    {
        int count = sharedMonsterDamageRewardTableAreaInfo.Data.Count;
        GriffonData.SharedMonsterDamageRewardTableInfo ret = null;
        int i;
        // The whole list is scanned, so it need not be sorted; the smallest threshold strictly
        // above damage wins. With thresholds 100, 500 and 300 and damage 250, the result is the
        // 300 entry. Damage equal to a threshold skips that entry, equal thresholds keep the
        // earlier one, and null means every threshold has been reached.
        for (i = 0; i < count; i++)
        {
            if (damage < sharedMonsterDamageRewardTableAreaInfo.Data[i].damage)
            {
                if (ret == null ||
                    sharedMonsterDamageRewardTableAreaInfo.Data[i].damage < ret.damage)
                {
                    ret = sharedMonsterDamageRewardTableAreaInfo.Data[i];
                }
            }
        }
        return ret;
    }
}
