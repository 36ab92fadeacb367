/*
 * Queries the quest table and turns quest codes from protocol messages into QuestIdentifier
 * values. It also adds extension checks on quest rows. The progress and star-mob checks both come
 * down to IsValidCompleteRate, so a quest with no completion reward allows neither.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Griffon.mission_protocol;

public static class QuestTableHelper
{
    public static GriffonData.QuestTableItem GetQuestInfo(GriffonData.QuestIdentifier id)
    {
        GriffonData.GriffonDatabase Database = DatabaseAsset.GetInstance().Database;
        // Returns the first row whose questId matches, or null when none does.
        return Database.QuestTable.Find(obj => obj.questId == id);
    }

    /// <summary>
    /// エリアに紐付いたクエストの取得
    /// </summary>
    public static List<GriffonData.QuestTableItem> GetAreaQuestList(GriffonData.QuestAreaIdentifier areaId)
    {
        GriffonData.GriffonDatabase Database = DatabaseAsset.GetInstance().Database;
        // Returns every quest whose areaId matches, in table order; callers get an empty list when
        // the area has no quests.
        List<GriffonData.QuestTableItem> list = Database.QuestTable.FindAll(obj => obj.areaId == areaId);
        if (null != list)
        {
            return list;
        }
        return new List<GriffonData.QuestTableItem>();
    }

    public static List<GriffonData.QuestTableItem> GetChildrenQuest(GriffonData.QuestIdentifier id)
    {
        GriffonData.GriffonDatabase Database = DatabaseAsset.GetInstance().Database;
        // Returns the direct children only, meaning rows whose parentQuestId equals the given id,
        // not their descendants.
        return Database.QuestTable.FindAll(obj => obj.parentQuestId == id);
    }

    public static GriffonData.QuestIdentifier Convert(QuestInfo info)
    {
        return new GriffonData.QuestIdentifier(info.MasterQuestCode);
    }

    public static GriffonData.QuestIdentifier Convert(RoomInfo info)
    {
        return new GriffonData.QuestIdentifier(info.MasterQuestCode);
    }

    public static GriffonData.QuestIdentifier Convert(questid_struct questid)
    {
        return new GriffonData.QuestIdentifier((int)questid.master_quest_code);
    }

    public static bool IsTutorial(GriffonData.QuestIdentifier id)
    {
        GriffonData.QuestTableItem item = GetQuestInfo(id);
        // An id missing from the table counts as not a tutorial rather than an error.
        return item != null ? item.isTutorial : false;
    }
    /// <summary>
    /// 討伐チェック
    /// </summary>
    public static bool IsEnableProgress(this GriffonData.QuestTableItem questTableItem)
    {
        return questTableItem.IsValidCompleteRate();
    }

    /// <summary>
    /// スターモブチェック
    /// </summary>
    public static bool IsEnableStarMob(this GriffonData.QuestTableItem questTableItem)
    {
        // Star mobs are allowed under exactly the same rule as progress.
        return questTableItem.IsEnableProgress();
    }

    /// <summary>
    /// いづれかの報酬アイテムが有効かをチェック
    /// </summary>
    public static bool IsValidCompleteRate(this GriffonData.QuestTableItem questTableItem)
    {
        // The first set reward returns true. Zero means no money, no crystal or no equipment item,
        // and a stacked item counts only when its code has a value. For example, a quest whose
        // only reward is onceCompleteStackedItem2 still returns true.
        if (questTableItem.completeMoney != 0) return true;
        if (questTableItem.completeCrystal != 0) return true;
        if (questTableItem.completeEquipmentItem1 != 0) return true;
        if (questTableItem.completeEquipmentItem2 != 0) return true;
        if (questTableItem.completeEquipmentItem3 != 0) return true;
        if (questTableItem.completeStackedItem1.code.HasValue) return true;
        if (questTableItem.completeStackedItem2.code.HasValue) return true;
        if (questTableItem.completeStackedItem3.code.HasValue) return true;
        if (questTableItem.onceCompleteStackedItem1.code.HasValue) return true;
        if (questTableItem.onceCompleteStackedItem2.code.HasValue) return true;
        if (questTableItem.onceCompleteStackedItem3.code.HasValue) return true;

        return false;
    }

    /// <summary>
    /// スタミナ消費量の取得(クリア済みかどうかのチェックあり)
    /// </summary>
    public static int GetStaminaCost(this GriffonData.QuestTableItem item, QuestInfo info)
    {
        // A null QuestInfo counts as not cleared, so the first-clear cost firstStaminaCost
        // applies. Only a cleared quest uses staminaCost.
        return (info != null && info.UserCleared) ?  item.staminaCost : item.firstStaminaCost;
    }
}
