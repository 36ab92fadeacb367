/*
 * Reads talk NPC rows from the database by id, runs an action over each row, and splits a row's
 * task text into opcode strings.
 */
using System.Collections.Generic;
using GriffonData;

public class TalkNpcTableHelper
{
    /// <summary>
    /// 対象IDのTalkNpcTableDataを返す
    /// </summary>
    public static TalkNpcTableData GetTalkNpcData(int id)
    {
        var db = DatabaseAsset.GetInstance().Database.TalkNpcTable;
        // A missing table returns null silently, while a missing id is logged as an error before
        // returning null.
        if (null == db)
        {
            return null;
        }

        TalkNpcTableData tableData;
        if (db.TryGetValue(id, out tableData))
        {
            return tableData;
        }
        Logger.Error("TalkNpcTableData not Found : " + id);
        return null;
    }

    /// <summary>
    /// 全てのTalkNpcTableDataに対して指定アクションを実行する
    /// </summary>
    public static void ForEach(System.Action<TalkNpcTableData> action)
    {
        var db = DatabaseAsset.GetInstance().Database.TalkNpcTable;
        // Unlike GetTalkNpcData, this has no null check on the table.
        foreach (var talkNpcTableData in db)
        {
            action(talkNpcTableData.Value);
        }
    }

    /// <summary>
    /// タスクで受け渡しされているOpcode文字列のリストを返す
    /// </summary>
    public static List<string> GetTaskOpcodes(int id)
    {
        TalkNpcTableData tableData = GetTalkNpcData(id);
        if (null == tableData)
        {
            return null;
        }
        // The task text is split on ';', so "A;B" gives two entries and "A;;B" keeps an empty
        // middle one.
        return new List<string>(tableData.task.Split(';'));
    }
}
