/*
 * Reads battle condition data by id or by kind and level, tests a condition's action list, and
 * classifies which battle conditions are subject to the super armor check.
 */
using GriffonData;
using System.Linq;
using Solleren.Griffon.Network;

public static class ConditionTableHelper
{
    /// <summary>
    /// 状態異常データ取得
    /// </summary>
    public static ConditionData GetConditionData(uint id)
    {
        ConditionData data;
        // A missing id is logged as an error and yields null, so callers must handle null.
        if (DatabaseAsset.GetInstance().Database.ConditionTable.TryGetValue(id, out data))
            return data;
        else
            Logger.Error("ConditionData not Found : " + id);
        return null;
    }

    /// <summary>
    /// バフ情報を持っているかどうか
    /// </summary>
    public static bool HasConditionAction(this ConditionData conditionData, ConditionAction condition)
    {
        // True when any entry in the conditions list has the given action type.
        return conditionData.conditions.Exists(obj => obj.actionType == condition);
    }

    public static ConditionData GetConditionDataForKind(BATTLE_CONDITION_KIND kind, uint level)
    {
        // Returns the first entry in table order matching both kind and kind level, or the default
        // when none does.
        return DatabaseAsset.GetInstance().Database.ConditionTable.FirstOrDefault(arg => arg.kind == kind &&
                                                                                        arg.kindLevel == level);
    }

    /// <summary>
    /// スーパーアーマー状態異常を見るかどうか
    /// </summary>
    /// <param name="condition">状態異常がSuperArmor系だったら</param>
    public static bool UseCheckSuperArmorCondition(BATTLE_CONDITION condition)
    {
        // Only the nine conditions listed below return true; every other condition falls to
        // default and returns false.
        switch (condition)
        {
            case BATTLE_CONDITION.BLOW_TO:
            case BATTLE_CONDITION.BREEZED:
            case BATTLE_CONDITION.DOWN:
            case BATTLE_CONDITION.FUCKED_UP:
            case BATTLE_CONDITION.STUNNED:
            case BATTLE_CONDITION.STUNNED2:
            case BATTLE_CONDITION.STUNNED3:
            case BATTLE_CONDITION.STUNNED4:
            case BATTLE_CONDITION.STUNNED5:
                return true;
            default:
                return false;
        }
    }       
}
