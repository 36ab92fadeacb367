/*
 * Per-day model of PvP match records, split by game. The Database model registry holds one
 * instance per calendar date, keyed by GetKey. Request serves cached data when the game's records
 * were already updated today. Otherwise it fetches rows for the given hour, files them under that
 * game's key through UpdateList, closes the waiting window and notifies. Both paths call the
 * caller's callback first and then the OnChange subscribers.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.Manager;

namespace Griffon.Models
{
    /// <summary>
    /// PVP戦績モデルデータ
    /// </summary>
    public class PvpRecordModelInfo : IDisposable, IModel
    {
        public event Action<PvpRecordModelInfo> OnChange;

        /// <summary>
        /// ギルド対戦対戦記録リスト
        /// </summary>
        public Dictionary<string, PvpGameRecodeInfo> DayGameRecordList { get; private set; }

        /// <summary>
        /// コントラスタ
        /// </summary>
        public PvpRecordModelInfo()
        {
            // The keys are strings built by PvpGameRecodeInfo.GetKey, for example "Game3".
            DayGameRecordList = new Dictionary<string, PvpGameRecodeInfo>();
        }

        /// <summary>
        /// リストのクリア
        /// </summary>
        public void ClearList()
        {
            // Each game entry is disposed before the dictionary is cleared, which empties its
            // record lists.
            foreach (KeyValuePair<string, PvpGameRecodeInfo> pair in DayGameRecordList)
            {
                pair.Value.Dispose();
            }
            DayGameRecordList.Clear();
        }

        /// <summary>
        /// 廃棄
        /// </summary>
        public void Dispose()
        {
            ClearList();
            // Dropping subscribers stops later Refresh calls from reaching disposed listeners.
            OnChange = null;
        }

        /// <summary>
        /// イベント発火で通知
        /// </summary>
        public void Refresh()
        {
            if (OnChange != null)
                OnChange(this);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {

        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Reset()
        {
            ClearList();
        }
        
        /// <summary>
        /// リクエスト
        /// </summary>
        public void Request(int game, int hour,Action<PvpRecordModelInfo> OnComplete)
        {
            //既に情報が存在し、更新する必要がないなら通知のみ
            PvpGameRecodeInfo info = GetPvpGameInfo(game);
            // A missing entry, or one last updated on an earlier day, falls through to a server
            // request.
            if (info != null && !info.IsNeedUpdate())
            {
                if (OnComplete != null)
                    OnComplete(this);
                Refresh();
                return;
            }

            //サーバー通信を開始
            GWAPIInterface api = NetworkManager.GetInstance().Web.Interface;
            // Only hour is sent to the server. The reply is stored under the game key, so the
            // caller must pair game and hour consistently.
            var request = api.GetPvpRoomRecordInfosAsync(hour).OnComplete(t =>
            {
                // For a task that is not completed, the callback returns early: nothing is stored
                // and neither callback nor OnChange runs.
                if (!t.IsCompleted)
                    return;
                // Stored data is written before the caller is notified, so the caller reads the
                // new records.
                UpdateList(game,t.Result.PvpRoomRecordInfos);
                CommunicationWaiting.CloseWnd();

                if (OnComplete != null)
                    OnComplete(this);
                Refresh();
            });
            NetworkManager.GetInstance().Web.StartTask(request);
            CommunicationWaiting.OpenWnd();
        }

        /// <summary>
        /// 完了リストを更新
        /// </summary>
        public void UpdateList(int game,List<PvpRoomRecordInfo> list)
        {
            PvpGameRecodeInfo gameInfo = null;
            string gameKey = PvpGameRecodeInfo.GetKey(game);
            // The entry is created on first use. Later replies for the same game reuse it, and its
            // Update replaces the records.
            if (!DayGameRecordList.TryGetValue(gameKey, out gameInfo))
            {
                gameInfo = new PvpGameRecodeInfo();
                DayGameRecordList.Add(gameKey,gameInfo);
            }
            gameInfo.Update(list);
        }
        
        /// <summary>
        /// 情報を取得
        /// </summary>
        public PvpGameRecodeInfo GetPvpGameInfo(int game)
        {
            PvpGameRecodeInfo gameInfo = null;
            string gameKey = PvpGameRecodeInfo.GetKey(game);
            if (DayGameRecordList.TryGetValue(gameKey, out gameInfo))
            {
                return gameInfo;
            }
            return null;
        }

        /// <summary>
        /// 年月日のキーを取得
        /// </summary>
        public static string GetKey(DateTime time)
        {
            // Month and day are zero-padded to two digits and the year is not padded. Equal dates
            // give equal keys, so each day gets its own model instance.
            return string.Format("{0:d}/{1:d2}/{2:d2}", time.Year, time.Month, time.Day);
        }
        public static PvpRecordModelInfo Get(DateTime time)
        {
            // The registry call is keyed by the date string. Get() without arguments therefore
            // returns the model for the current local day.
            return SingletonClass<Database>.GetInstance().GetModel<PvpRecordModelInfo>(GetKey(time));
        }
        public static PvpRecordModelInfo Get()
        {
            return Get(DateTime.Now);
        }
    }
}
