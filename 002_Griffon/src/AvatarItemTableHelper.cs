/*
 * Looks up avatar item rows in the shared DatabaseAsset's AvatarItemDataTable, either by item code
 * or by gender, part and slot, so DatabaseAsset.GetInstance must already hold a loaded Database.
 */
using System.Collections.Generic;
using Solleren.Griffon.Network;
using GriffonData;

public static class AvatarItemTableHelper
{
    /// <summary>
    /// コードからアバターアイテム情報を取得
    /// </summary>
    /// <param name="code">アイテムコード</param>
    /// <returns></returns>
    public static AvatarItemTableData GetAvatarItemInfo(uint code)
    {
        var database = DatabaseAsset.GetInstance().Database;
        // Returns the first row with this code, or default when none matches.
        return database.AvatarItemDataTable.Find(obj => obj.code == code);
    }

    /// <summary>
    /// スロット情報からアバターアイテム情報を取得
    /// </summary>
    /// <param name="gender"></param>
    /// <param name="part"></param>
    /// <param name="slot"></param>
    /// <returns></returns>
    public static AvatarItemTableData GetAvatarItemInfoFromSlot(GENDER gender, AVATAR_PART part, uint slot)
    {
        var database = DatabaseAsset.GetInstance().Database;
        // Gender, part and slot must all match, and the first such row wins.
        return database.AvatarItemDataTable.Find(obj => obj.gender == gender && obj.part == part && obj.slot == slot);
    }

    public static List<AvatarItemTableData> GetAvatarItemList()
    {
        var database = DatabaseAsset.GetInstance().Database;
        return database.AvatarItemDataTable;
    }
}
