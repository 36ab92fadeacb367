/*
 * Resolves equipment items by id and derives their stats and special effect id. GetEquipItem wraps
 * the raw lookup with an empty placeholder item for unknown ids, GetModelId builds on it, and the
 * stat helpers compute base plus per-level growth, then optionally apply a job bonus.
 */
using Solleren.Griffon.Network;
using GriffonData;

public static class EquipmentItemTableHelper
{
	/// <summary>
	/// 装備アイテムテーブル情報取得
	/// </summary>
    public static EquipmentItem GetEquipItemDefault(int data_id)
    {
        EquipmentItem item = null;
        GriffonDatabase db = DatabaseAsset.GetInstance().Database;
        // Leaves item null when the id is absent, which GetEquipItem replaces with an empty item.
        db.EquipItemTable.TryGetValue(data_id, out item);
        return item;
    }

    public static EquipmentItem GetEquipItem(int data_id)
    {
        var item = GetEquipItemDefault(data_id);
        return item != null ? item : GriffonData.EquipmentItem.MakeEmptyItemData(data_id);
    }

    /// <summary>
    /// モデルIDを取得(該当するデータ無し場合は"0"になる)
    /// </summary>
    public static int GetModelId(int code)
    {
        var equip_data = EquipmentItemTableHelper.GetEquipItem(code);
		// Falls back to model id 0 when no item comes back.
		return equip_data != null ? equip_data.model_id : 0;
    }


    /// <summary>
    /// 装備アイテムの総パラメータ取得
    /// </summary>
    public static ArmorParam GetTotalArmorParam(this EquipmentItem equipmentItem, int enhanceLevel, JOB job)
    {
        // Enhancement growth is computed first, then the bonus multiplies the already-enhanced
        // values.
        var param = GetTotalArmorParam(equipmentItem, enhanceLevel);
        // "見た目表示"かつ"最適職の装備"なら装備ステータスを上昇させる
        const float optimalJobParamUpAmount = 1.2f;
        if (equipmentItem.is_visible && equipmentItem.optimalJob == job)
        {
            // Each stat is truncated toward zero after scaling; e.g. atk 19 becomes (int)22.8 =
            // 22.
            param.atk = (int)(optimalJobParamUpAmount * param.atk);
            param.matk = (int)(optimalJobParamUpAmount * param.matk);
            param.def = (int)(optimalJobParamUpAmount * param.def);
            param.mdef = (int)(optimalJobParamUpAmount * param.mdef);
            param.hit = (int)(optimalJobParamUpAmount * param.hit);
            param.avoid = (int)(optimalJobParamUpAmount * param.avoid);
        }

        return param;
    }

    public static ArmorParam GetTotalArmorParam(this EquipmentItem equipmentItem, int enhanceLevel)
    {
        ArmorParam param = new ArmorParam();
        // Enhance level 1 adds no growth; e.g. base atk 10, growth 3 and enhance level 4 give 10 +
        // 3 × 3 = 19. Enhance level 0 would subtract one growth step.
        int level = enhanceLevel - 1;

        // ステータス値は初期値 + 強化値×レベルで算出
        param.atk = equipmentItem.base_param.atk + level * equipmentItem.buildup_param.atk;
        param.matk = equipmentItem.base_param.matk + level * equipmentItem.buildup_param.matk;
        param.def = equipmentItem.base_param.def + level * equipmentItem.buildup_param.def;
        param.mdef = equipmentItem.base_param.mdef + level * equipmentItem.buildup_param.mdef;
        param.hit = equipmentItem.base_param.hit + level * equipmentItem.buildup_param.hit;
        param.avoid = equipmentItem.base_param.avoid + level * equipmentItem.buildup_param.avoid;

        return param;
    }

    /// <summary>
    /// 装備固有効果を取得
    /// </summary>
    public static int GetItemEffect(this EquipmentItem equipmentItem)
    {
        // 見た目表示が無効ならば取得しない
        if (!equipmentItem.is_visible)
        {
            return 0;
        }

        // 必然が未選択ならなし
        if (equipmentItem.rarityPlus == 0)
        {
            return 0;
        }

        // カテゴリ未設定設定ならなし
        if (equipmentItem.equip_category == null)
        {
            return 0;
        }

        // スキル系小
        return 51000000 + ((int)(equipmentItem.equip_category.Value) * 10) + equipmentItem.rarityPlus;
    }
}
