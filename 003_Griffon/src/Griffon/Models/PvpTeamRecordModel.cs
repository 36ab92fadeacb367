/*
 * Model of the guild-versus-guild schedule records, shared through the Database registry under one
 * fixed key. Request is throttled: after a server request starts, further calls until
 * ModelConstants.UT_PvpGuildTermRecordInfos has passed only renotify with the cached list.
 * UpdateList rebuilds the list in start-time order and numbers the entries so that
 * GetTeamMatchRecord can look them up by GameIndex. Reset empties the list and lifts the throttle.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.Manager;

namespace Griffon.Models
{
    /// <summary>
    /// ギルド対戦記録モデルデータ
    /// </summary>
    public class PvpTeamRecordModel : IDisposable, IModel
    {
        public event Action<PvpTeamRecordModel> OnChange;

        /// <summary>
        /// ギルド対戦対戦記録リスト
        /// </summary>
        public List<PvpTeamMatchRecordInfo> TeamMatchRecordList { get; private set; }

        /// <summary>
        /// リクエスト制限時刻
        /// </summary>
        private DateTime timeCanBeRequested = DateTime.MinValue;

        /// <summary>
        /// コントラスタ
        /// </summary>
        public PvpTeamRecordModel()
        {
            // The list exists from construction, so UpdateList and GetTeamMatchRecord never meet a
            // null list.
            TeamMatchRecordList = new List<PvpTeamMatchRecordInfo>();
        }

        /// <summary>
        /// 廃棄時に呼ばれるメソッド
        /// </summary>
        public void Dispose()
        {
            //TeamMatachRecordListの要素はDispose不要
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
            TeamMatchRecordList.Clear();
            // MinValue is never later than now, so the next Request goes straight to the server.
            timeCanBeRequested = DateTime.MinValue;
        }

        /// <summary>
        /// リクエスト
        /// </summary>
        public void Request(Action<PvpTeamRecordModel> OnComplete)
        {
            //リクエスト制限時間を超えていなければリクエストしない
            if (timeCanBeRequested > DateTime.Now)
            {
                // On the cached path OnChange fires before the caller's callback. The server path
                // runs them in the opposite order.
                Refresh();
                if (OnComplete != null)
                    OnComplete(this);
                return;
            }
            // The window starts when the request is sent, not when its reply arrives, and is set
            // before the reply comes. Calls made while the reply is pending therefore take the
            // cached path.
            timeCanBeRequested = DateTime.Now;
            // The next request is allowed once the UT_PvpGuildTermRecordInfos interval has passed
            // from now.
            timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_PvpGuildTermRecordInfos);

            //サーバー通信を開始
            GWAPIInterface api = NetworkManager.GetInstance().Web.Interface;
            var request = api.GetPvpGuildTermRecordInfosAsync().OnComplete(t =>
            {
                if (!t.IsCompleted)
                    return;
                UpdateList(t.Result.PvpGuildTermRecordInfos);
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
        public void UpdateList(List<PvpGuildTermRecordInfo> list)
        {
            // The list is rebuilt from scratch, so entries from earlier replies never remain.
            TeamMatchRecordList.Clear();
            int length = list.Count;
            for (int i = 0; i < length; ++i)
            {
                TeamMatchRecordList.Add(new PvpTeamMatchRecordInfo(list[i]));
            }
            // Sorting by BeginAt makes the positions assigned below follow start-time order,
            // whatever order the server sent.
            TeamMatchRecordList.Sort((x, y) =>
            {
                return x.BeginAt.CompareTo(y.BeginAt);
            });

            //抜け番の管理を含めてゲームインデックスを設定
            PvpTeamMatchRecordInfo matchRecordInfo = null;
            // Guild matches and byes are counted separately, so each kind gets its own 1-based
            // sequence.
            int playerIndex = 0;
            int holeIndex = 0;
            for (int i = 0; i < length; ++i)
            {
                matchRecordInfo = TeamMatchRecordList[i];
                switch (matchRecordInfo.Kind)
                {
                    case SCHEDULE_KIND.PvpGuildBeginInternal://ギルド対戦
                        {
                            // The first argument is the 1-based position in the sorted list and
                            // the second is the running count of this kind. For sorted kinds
                            // [match, bye, match] the calls are (1,1), (2,1) and (3,2).
                            matchRecordInfo.SetGameIndex(i + 1, ++playerIndex);
                        }
                        break;
                    case SCHEDULE_KIND.PvpGuildBye:
                        {
                            // Byes advance only holeIndex. Entries of any other kind receive no
                            // SetGameIndex call.
                            matchRecordInfo.SetGameIndex(i + 1, ++holeIndex);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// ギルド対戦情報を取得
        /// </summary>
        public PvpTeamMatchRecordInfo GetTeamMatchRecord(int game_index)
        {
            // List.Find returns the first entry whose GameIndex matches, or null when none does.
            return TeamMatchRecordList.Find(obj => { return obj.GameIndex == game_index; });
        }

        /// <summary>
        /// モデルを取得
        /// </summary>
        public static PvpTeamRecordModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<PvpTeamRecordModel>("PvpTeamRecord");
        }
    }
}
