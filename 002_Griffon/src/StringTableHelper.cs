using UnityEngine;
using System.IO;
using System.Collections.Generic;
using ProtoBuf;
using GriffonData;

/// <summary>
/// StringTableの操作を管理するクラス
/// </summary>
public static class StringTableHelper
{
    // Categories the callers name: each holds the strings that numbered calls of the same screens read
    // under that number (the system confirmations under 100, the guild pages under 58, the gacha
    // dialogs under 63).
    public const int STRING_TABLE_SYSTEM = 100;
    public const int STRING_TABLE_PAGEBOOK_GUILD = 58;
    public static class Index
    {
        public const uint Gacha = 63;
    }
    public static class StringType
    {
        // Neither the code nor a data file gives this category's number; 11 is a category that
        // no caller uses by number.
        public const uint SystemMessage = 11;
    }
    /// <summary>
    /// StringType.SystemMessage の文字列 (ids chosen: no caller or data file gives them)
    /// </summary>
    public enum SystemMessage : uint
    {
        QuestUnknown = 0,
        LeftTime = 1,
    }

    //=================================================================
    // 外部へ公開するメソッド
    //=================================================================
    /// <summary>
    /// データの初期化を行う
    /// </summary>
    public static void LoadDefaultStringTable()
    {
        // If the resource is missing, serializedData is null and reading its bytes throws.
        TextAsset serializedData = (TextAsset)Resources.Load(GlobalConstants.RESOURCES_STRING_TABLE_PATH_NO_EXT, typeof(Object));
        GriffonDataSerializer griffonDataSerializer = new GriffonDataSerializer();

        // A constructor never returns null, so this branch never runs.
        if (griffonDataSerializer == null) {
            Logger.Error("Failed to initialize data serializer");
            return;
        }

        using(MemoryStream memoryStream = new MemoryStream(serializedData.bytes))
        {
            object obj = griffonDataSerializer.Deserialize(memoryStream, null, typeof(Dictionary<uint, Dictionary<uint, string>>));
            m_defaultStringTable = (Dictionary<uint, Dictionary<uint, string>>)obj;
            memoryStream.Close();
        }
    }

    /// <summary>
    /// カテゴリに属するリストを取得する
    /// </summary>
    public static Dictionary<uint, string> GetCategoryList(uint category)
    {
        Dictionary<uint, string> result = null;

        // Before the database is loaded, only the bundled default table is used, and the
        // single-entry cache is skipped.
        if (DatabaseAsset.GetInstance().Database == null)
        {                   // ローカルストリームから直接デーた読み込むようにする。前はアリだったけど
            if (m_defaultStringTable != null && m_defaultStringTable.TryGetValue(category, out result))
            {
                return result;
            }
            return null;
        }

        // This caches one category. It is never cleared, so after the database is replaced the
        // cached category can still return the old dictionary.
        if (category == m_preCategory)
        {
            return m_preCategoryList;
        }

        GriffonData.GriffonDatabase Database = DatabaseAsset.GetInstance().Database;
        if (Database.StringTable.TryGetValue(category, out result))
        {
            m_preCategoryList = result;
            m_preCategory = category;
            return result;
        }

        return null;
    }

    /// <summary>
    /// keyに指定したデータを返す
    /// </summary>
    public static string GetStringData(uint key)
    {
        uint category = KeyToCategory(key);
        Dictionary<uint, string> table = GetCategoryList(category);

        if (null != table)
        {
            string data = null;
            if (table.TryGetValue(key, out data))
            {
                return data;
            }
        }

        // A missing string yields readable placeholder text instead of null, so UI code never
        // receives null.
        return string.Format("not found : ({0},{1})", category, KeyToValue(key));
    }

    /// <summary>
    /// 大分類と、小分類をいれて対象をとってくる
    /// </summary>
    public static string GetStringData(uint table, uint key)
    {
        return GetStringData(GetKey(table, key));
    }

    /// <summary>
    /// データからとってくる
    /// </summary>
    public static string GetStringData(GriffonData.StringData data)
    {
        return GetStringData(GetKey((uint)data.category, (uint)data.id));
    }

    public static uint GetKey(uint category, uint id)
    {
        // The category goes in the high 16 bits and the id in the low 16; an id of 0x10000 or more
        // would spill into the category. Example: category 3 with id 5 gives 0x30005.
        return category << 16 | id;
    }

    //=================================================================
    // 公開メソッドから呼び出されるメソッド
    //=================================================================
    /// <summary>
    /// key変数を二つの変数に分割して返す
    /// </summary>
    private static uint KeyToCategory(uint key)
    {
        return key >> 16;
    }

    public static uint KeyToValue(uint key)
    {
        return key & 0xFFFF;
    }
    //=================================================================
    // 内部メソッド
    //=================================================================

    private static Dictionary<uint, string> m_preCategoryList;
    private static Dictionary<uint, Dictionary<uint, string>> m_defaultStringTable;
    /// <summary>
    /// Starts with a sentinel value so that the first lookup misses the cache, unless a caller
    /// really uses category 0xFFFFFFFF.
    /// </summary>
    private static uint m_preCategory = 0xFFFFFFFF;

}
