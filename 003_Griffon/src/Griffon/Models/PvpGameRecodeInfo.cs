/*
 * Holds the match records for one game slot and decides when they are stale. Update rebuilds the
 * list from server rows and stamps UpdateTime. IsNeedUpdate compares that stamp with the current
 * calendar day. GetKey gives the dictionary key that PvpRecordModelInfo uses to file each
 * instance.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    /// <summary>
    /// 対戦履歴情報（GAMEごと）
    /// </summary>
    public class PvpGameRecodeInfo : IDisposable
    {
        /// <summary>
        /// 情報更新時刻
        /// </summary>
        public DateTime UpdateTime = DateTime.MinValue;

        /// <summary>
        /// コントラスタ
        /// </summary>
        public PvpGameRecodeInfo()
        {
            MatchRecordList = new List<PvpMatchRecordInfo>();
        }

        /// <summary>
        /// 対戦履歴情報リスト
        /// </summary>
        public List<PvpMatchRecordInfo> MatchRecordList { get; private set; }

        /// <summary>
        /// 廃棄
        /// </summary>
        public void Dispose()
        {
            // Each record's member lists are emptied before the list itself is cleared.
            foreach(PvpMatchRecordInfo matchInfo in MatchRecordList)
            { 
                matchInfo.Dispose();
            }
            MatchRecordList.Clear();
        }

        /// <summary>
        /// サーバーから受け取った情報で更新
        /// </summary>
        public void Update(List<PvpRoomRecordInfo> info_list)
        {
            // The previous records are replaced, not merged, so the list always mirrors the most
            // recent server reply.
            MatchRecordList.Clear();
            foreach (PvpRoomRecordInfo info in info_list)
            {
                MatchRecordList.Add(new PvpMatchRecordInfo(info));
            }
            //データの受信時刻記録
            UpdateTime = DateTime.Now;
        }

        /// <summary>
        /// 情報の更新が必要かどうか
        /// </summary>
        public bool IsNeedUpdate()
        {
            DateTime now = DateTime.Now;
            // Staleness is by calendar day, not elapsed time. A fresh instance still holds
            // DateTime.MinValue (year 1), so it always reports true. Data received late one
            // evening reports true just after midnight.
            return UpdateTime.DayOfYear != now.DayOfYear || UpdateTime.Year != now.Year;
        }

        /// <summary>
        /// For example, game 3 yields "Game3". Equal game numbers always map to the same key.
        /// </summary>
        public static string GetKey(int game)
        {
            return string.Format("Game{0:d}", game);
        }
    }
}
