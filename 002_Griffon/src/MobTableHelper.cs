/*
 * Looks up mob data by id and offers predicates over a mob row's type, extra-attack category,
 * super armor setting, broken model fields and create type.
 */
using GriffonData;
using Solleren.Griffon.Network;

public static class MobTableHelper
{
    /// <summary>
    /// モブデータ取得
    /// </summary>
    public static MOB_DATA GetMobData(uint id)
    {
        MOB_DATA data;
        // A missing id is logged as an error and null is returned.
        if (DatabaseAsset.GetInstance().Database.MobTable.TryGetValue(id, out data))
            return data;
        else
            Logger.Error("MOB_DATA not Found : " + id);
        return null;
    }

    /// <summary>
    /// パーツかどうか
    /// </summary>
    public static bool IsPart(this MOB_DATA mobData)
    {
        return mobData.mobType == MOB_TYPE.PART;
    }

    /// <summary>
    /// 隙間攻撃に属しているか
    /// </summary>
    public static bool IsExistExAttackMobCategory(this MOB_DATA mobData)
    {
        // A null category counts the same as UNUSED.
        return mobData.exAttackMobCategory != null && mobData.exAttackMobCategory.Value != EX_ATTACK_MOB_CATEGORY.UNUSED;
    }

    /// <summary>
    /// スーパーアーマーの状態かどうか
    /// </summary>
    public static bool IsForceSuperArmor(this MOB_DATA mobData)
    {
        // Only the ON setting counts; any other super armor type returns false.
        return mobData.superArmorType == SUPER_ARMOR_TYPE.ON;
    }
    
    /// <summary>
    ///　何かしらの破壊情報を持っているか
    /// </summary>
    public static bool IsExistBrokenModel(this MOB_DATA mobData)
    {
        // Any one of the three broken model fields being nonzero is enough.
        return mobData.brokenModelType != 0 || mobData.brokenModelCategory != 0 || mobData.brokenModelVariation != 0;
    }
    
    /// <summary>
    /// センチピードかどうか
    /// 確実に取得できる情報ではないので、センチピードの仕様の修正に影響して影響受けなくなる可能性がある。
    /// </summary>
    public static bool isCentipede(this MOB_DATA mobData)
    {
    	int centipedeId = 100;
        // The check rests solely on createType equalling 100, so a change in how that value is
        // assigned changes the result.
        return mobData.createType == centipedeId;
    }

}
