/*
 * Works with two encodings of a skill id and level. The server id is id times 100 plus the level,
 * and GetIDFromServerID and GetLevelFromServerID reverse it. The SkillTable dictionary key puts
 * the id in the upper 32 bits and the level in the lower. GetSkillDataFromServerId decodes the
 * first form and looks up by the second. Misses are logged and return null.
 */
using System;
using System.Collections.Generic;
using GriffonData;

public static class SkillTableHelper
{
    public static uint IdForServer(this SKILL_DATA skillData)
    {
        // Skill 12 at level 3 gives server id 1203. A level of 100 or more would spill into the id
        // digits.
        return (uint)(skillData.id * 100 + skillData.level);
    }

    public static uint GetIDFromServerID(uint serverID)
    {
        // 1203 / 100 gives id 12, and 1203 % 100 gives level 3.
        return serverID / 100;
    }

    public static int GetLevelFromServerID(uint serverID)
    {
        return (int)(serverID % 100);
    }

    public static SKILL_DATA GetSkillData(uint id)
    {
        // This overload always looks up level 1.
        return GetSkillData(id, 1);
    }

    public static SKILL_DATA GetSkillData(uint id, int level)
    {
        SKILL_DATA ret = null;
        if (!DatabaseAsset.GetInstance().Database.SkillTable.TryGetValue(MakeSkillDataKey(id, level), out ret))
        {
            Logger.Error("SKILL_DATA Not Found! : id : " + id + " level : " + level);
            return null;
        }
        return ret;
    }

    public static SKILL_DATA GetSkillDataFromServerId(uint id)
    {
        return GetSkillData(GetIDFromServerID(id), GetLevelFromServerID(id));
    }

    public static long MakeSkillDataKey(uint id, int level)
    {
        // Skill 5 at level 2 gives the key 0x0000000500000002. The level is widened with its sign,
        // so this layout holds only for non-negative levels.
        long key1 = id;
        long key2 = level;
        return ((key1 << 32) | key2);
    }

    public static List<SKILL_DATA> GetSkillGroup(uint id)
    {
        List<SKILL_DATA> list = new List<SKILL_DATA>();
        // Every entry of the table is scanned, and each level of that skill id is collected in
        // dictionary enumeration order. An id with no entries gives an empty list.
        foreach (var iter in DatabaseAsset.GetInstance().Database.SkillTable)
        {
            if (iter.Value.id == id)
            {
                list.Add(iter.Value);
            }
        }
        return list;
    }

    public static bool IsReferenceParent(this SKILL_DATA skillData)
    {
        return skillData.referenceToParent;
    }

    /// <summary>
    /// スキルActionデータのindexの取得
    /// </summary>
    public static int GetSkillActionIndex(this SKILL_DATA skillData, SKILL_ACTION_DATA skillActionData)
    {
        if (skillActionData == null) return -1;
        // The result is -1 for a null action or one not in skillActions, otherwise the first index
        // at which Equals is true.
        return skillData.skillActions.FindIndex(action => action.Equals(skillActionData));
    }
}
