/*
 * Looks up prefix rows by id and their per-level parameters, maps base skill ids to extended skill
 * ids, and computes how strongly a support prefix applies to an equipment item. GetPrefixParam
 * chains GetPrefixInfo and GetParam, and the partial support rate goes through
 * EquipmentItemTableHelper and RarityTableHelper.
 */
using GriffonData;
using Solleren.Griffon.Network;

public static class PrefixTableHelper
{
    /// <summary>
    /// 指定したIDのヘッドサフィックスを取得する
    /// </summary>
    public static PrefixData GetPrefixInfo(int prefix_id)
    {
        return DatabaseAsset.GetInstance().Database.PrefixTable.Find(info => info.id == prefix_id);
    }

    /// <summary>
    /// 指定したIDとレベルの接頭辞の効果を取得する
    /// </summary>
    public static PrefixParam GetPrefixParam(int prefix_id, int level)
    {
        var info = GetPrefixInfo(prefix_id);
        // A missing prefix id gives null instead of a parameter.
        return null != info ? info.GetParam(level) : null;
    }

    /// <summary>
    /// スキル払拭で使われるスキルIDから強化払拭で使われるスキルIDの変換
    /// </summary>
    public static uint GetExSkillIdFromSkillId(uint baseSkillId)
    {
        uint exSkillId;
        if (DatabaseAsset.GetInstance().Database.exSkillIDList.TryGetValue(baseSkillId, out exSkillId))
            return exSkillId / 100; // スキルIDと強化スキルIDは２桁違うため
        // Skill ids with no mapping give 0.
        return 0;
    }

    /// <summary>
    /// 補助接頭語の有効率を計算する
    /// </summary>
    public static float GetSupportEffectiveRate(this PrefixParam prefix, int itemId)
    {
        switch (prefix.supportEffectiveness)
        {
            case SUPPORT_PREFIX_EFFECTIVENESS.INEFFECTIVE:
                return 0.0f;
            case SUPPORT_PREFIX_EFFECTIVENESS.FULL:
                return 1.0f;
            case SUPPORT_PREFIX_EFFECTIVENESS.PARTIAL:
                // A partial rate comes from the item's rarity row; if either lookup fails, the
                // break leads to 0.
                var equipItem = EquipmentItemTableHelper.GetEquipItem(itemId);
                if (equipItem != null)
                {
                    var rarityData = RarityTableHelper.GetRarity(equipItem.rarity);
                    if (rarityData != null)
                        return rarityData.supportTotalPowerRate;
                }
                break;
            default:
                break;
        }

        return 0.0f;
    }

    /// <summary>
    /// 指定したレベルのプレフィックスデータを返します。
    /// </summary>
    /// <param name="prefixLevel">指定するプレフィックスレベル</param>
    public static PrefixParam GetParam(this PrefixData info, int prefixLevel)
    {
        // Levels are 1-based: level 1 reads index 0.
        var arrayIndex = prefixLevel - 1;
        var param = info.paramList[arrayIndex];
        return param;
    }

    /// <summary>
    /// プレフィックスレベルが未定の状態やNPC用のプレフィックスデータを返したい時に使用してください。
    /// プレフィックスの強化値を入れる引数がNPCモブの場合では、DamageTableデータに従うのでプレフィックスの強化はありえない。
    /// </summary>
    public static PrefixParam GetParam(this PrefixData info)
    {
        return GetParam(info, 1);
    }
}
