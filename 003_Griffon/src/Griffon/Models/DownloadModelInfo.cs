/*
 * Keeps an in-memory map from file name to hash and uses it to decide whether a downloaded file
 * must be fetched again. IsNeedUpdate only reads the map, and OnUpdateFile only writes it. A name
 * counts as current only when OnUpdateFile has stored a hash for it that equals the one being
 * checked.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.Manager;

namespace Griffon.Models
{
    public class DownloadModelInfo
    {
        public static String ReadFileName = "filelist.md5";

        public DownloadModelInfo() {
            downloadList = new Dictionary<String,String>();
        }

        public Dictionary<String,String> downloadList { get; private set; }

        /// <summary>
        /// ダウンロードファイル更新判定
        /// </summary>
        /// <param name="file_name">ダウンロードファイル名</param>
        /// <param name="hash">ダウンロードファイルHASH</param>
        public Boolean IsNeedUpdate(String file_name, String hash)
        {
            // ファイル名をKeyにダウンロードリストから情報取得
            String value = null;
            // An unknown name always needs an update; for a known name, any difference from the
            // stored hash does, e.g. stored "abc" checked against "abd" gives true.
            if (downloadList.TryGetValue(file_name, out value))
            {
                // 保存ファイルHASH情報とチェックHASHを比較し、異なる場合は更新必要
                return ((hash.CompareTo(value) == 0) ? false : true);
            }

            return true;
        }

        public void OnUpdateFile(String file_name, String hash)
        {
            // A null or empty hash is dropped, so the previous entry stays; a name never stored
            // stays unknown, and IsNeedUpdate keeps answering true for it.
            if (String.IsNullOrEmpty(hash)) { return; }

            // ファイル名をKeyにダウンロードリストから情報取得
            String value = null;
            // An existing name has its hash replaced; a new name is added, so each name keeps at
            // most one hash.
            if (downloadList.TryGetValue(file_name, out value))
            {// 更新
                downloadList[file_name] = hash;
            }
            else
            {// 新規追加
                downloadList.Add(file_name, hash);
            }
        }
    }
}
