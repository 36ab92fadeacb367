/*
 * Finds passive skill rows by code and reads their per-level parameters, where level 1 is the
 * first array element, then extracts an effect value for a prefix group and argument.
 */
using Solleren.Griffon.Network;
using GriffonData;

public static class PassiveSkillTableHelper
{
    public static PassiveSkillData GetPassiveSkillData(int code)
    {
        return DatabaseAsset.GetInstance().Database.PassiveSkillTable.Find(obj => obj.code == code);
    }

    /// <summary>
    /// 指定されたコード、レベルのパッシブスキルパラメータを取得する
    /// </summary>
    public static PassiveSkillParam GetPassiveSkillParam(int code, int level)
    {
        PassiveSkillData data = GetPassiveSkillData(code);
        if (data == null)
            return null;
        return GetPassiveSkillParam(data, level);
    }
    
    /// <summary>
    /// 指定のレベルのパラメータを取得する
    /// </summary>
    public static PassiveSkillParam GetPassiveSkillParam(this PassiveSkillData passiveSkillData, int level)
    {
        int array_index = level - 1;
        // Out-of-range levels return null rather than throwing; e.g. with five entries level 5
        // reads index 4, while level 0 or 6 gives null.
        if (array_index >= 0 && array_index < passiveSkillData.paramList.Length)
            return passiveSkillData.paramList[array_index];
        return null;
    }
    
    /// <summary>
    /// パラメータの初期値(レベル1)を取得する
    /// </summary>
    public static PassiveSkillParam GetPassiveSkillParam(this PassiveSkillData passiveSkillData)
    {
        return GetPassiveSkillParam(passiveSkillData, 1);
    }

    /// <summary>
    /// 指定した接頭語グループ・引数に対する効果値を取得する
    /// </summary>
    public static float GetEffectValue(this PassiveSkillParam passiveSkillParam, PREFIX_GROUP pg, int arg)
    {
        // Both the prefix group and argument must match; otherwise the effect contributes 0.
        if (passiveSkillParam.prefixGroup == pg && passiveSkillParam.argument == arg)
            return passiveSkillParam.effectValue;
        return 0f;
    }
}
