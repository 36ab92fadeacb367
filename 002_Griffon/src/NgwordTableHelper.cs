/*
 * Prepares user text for the server: substitutes NG word table entries and detects or strips the
 * characters ; & and %.
 */
using GriffonData;
using UnityEngine;
using System.Text.RegularExpressions;

/// <summary>
/// ＮＧワードテーブルで使用するヘルパー
/// </summary>
public static class NgwordTableHelper
{
    /// <summary>
    /// そのままだと、検閲に引っかかってしまう単語を置換する
    /// 重い
    /// </summary>
    public static string AnalysisNGWord(string word)
    {
        if (string.IsNullOrEmpty(word))
        {
            return word;
        }
        
        // Replacements run in table order, so each entry sees the text as already changed by
        // earlier ones.
        foreach (var data in DatabaseAsset.GetInstance().Database.NgwordTable)
        {
            word = word.Replace(data.Word, data.ReplaceWord);
        }
        return word;        
    }

    /// <summary>
    /// サーバーへのリクエストでエラーになる文字(; &amp; %)が含まれているかチェック
    /// </summary>
    public static bool CheckWebErrorWord(string word)
    {
        return Regex.IsMatch(word, @"[;&%]");
    }
    
    public static string AnalysisWebErrorWord(string word)
    {
        // E.g. "a;b%c" becomes "abc".
        return Regex.Replace(word, @"[;&%]", string.Empty);
    }
}
