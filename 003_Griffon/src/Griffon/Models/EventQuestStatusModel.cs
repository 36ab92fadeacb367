/*
 * Keeps the player's latest event quest status (reward rank, group, point count and ranking) and
 * fetches it from the server at most once per throttle window. EventQuestStatusModelInfo holds the
 * values and is overwritten in place from each response, so anyone holding Info sees the new data
 * without taking a new reference. RequestStatus calls GetEventQuestStatusAsync only after the
 * window has passed; inside it, the cached Info goes back through the same two callbacks. Reset
 * clears the window so the next request reaches the network, and Get returns the shared instance
 * stored in Database.
 */
using System;
using Solleren.Griffon.Network;
using Game.Manager;

// イベント順位情報取得API戻り値
public class EventQuestStatusModelInfo
{
    public EventQuestStatusModelInfo()
    {
        Rank = string.Empty;
        Group = string.Empty;
        Point = 0;
        // Starts equal to UserRankingModel.UnuserdRanking, the value the ranking info classes
        // treat as not valid, and keeps it until a response arrives.
        Ranking = 9999999;
    }

    // 報酬ランク
    public string Rank { get; private set; }
    // 周回数集計グループ
    public string Group { get; private set; }
    // 周回数
    public int Point { get; private set; }
    // 順位
    public int Ranking { get; private set; }

    // モデルデータ更新
    public void UpdateInfo(GetEventQuestStatusResponse t)
    {
        // Overwrites every field from the response; nothing is merged with earlier values.
        Rank = t.Rank;
        Group = t.Group;
        Point = t.Point;
        Ranking = t.Ranking;
    }
}

namespace Griffon.Models
{
    /// <summary>
    /// イベント順位情報を管理するモデル
    /// </summary>
    public class EventQuestStatusModel : IDisposable, IModel
    {
        /// <summary>
        /// End of the throttle window; MinValue means the next RequestStatus always goes to the
        /// server.
        /// </summary>
        private DateTime timeCanBeRequested = DateTime.MinValue;

        /// <summary>
        /// Constructor
        /// </summary>
        public EventQuestStatusModel()
        {
            Info = new EventQuestStatusModelInfo();
        }

        public event System.Action<EventQuestStatusModel> OnChange;

        public EventQuestStatusModelInfo Info { get; private set; }

        /// <summary>
        /// Disposes is called
        /// </summary>
        public void Dispose()
        {
            OnChange = null;
        }

        /// <summary>
        /// Refresh this instance.
        /// </summary>
        public void Refresh()
        {
            if (OnChange != null)
            {
                OnChange(this);
            }
        }

        /// <summary>
        /// Save this instance.
        /// </summary>
        public void Save()
        {
        }

        /// <summary>
        /// Reset this instance.
        /// </summary>
        public void Reset()
        {
            timeCanBeRequested = DateTime.MinValue;
        }


        /// <summary>
        /// ステータス取得を要求する
        /// </summary>
        public void RequestStatus(int? campaignCode, Action<EventQuestStatusModel> OnComplete)
        {
            // Inside the window the cached Info is replayed: OnComplete first, then OnChange
            // through Refresh, the same order the network path uses.
            if (timeCanBeRequested > DateTime.Now)
            {
                if (OnComplete != null)
                {
                    OnComplete(this);
                }

                Refresh();
                return;
            }
            // The window starts when the request is sent, not when it returns, so calls made while
            // it is in flight also take the cached branch.
            timeCanBeRequested = DateTime.Now;
            timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_EventQuestStatus);

            var task = ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetEventQuestStatusAsync(campaignCode)
                .OnComplete(t =>
                    {
                        // An incomplete task returns here with Info unchanged and neither callback
                        // fired.
                        if (!t.IsCompleted)
                        {
                            return;
                        }

                        // Info is updated before the waiting window closes and before the
                        // callbacks run, so handlers read the new values.
                        Info.UpdateInfo(t.Result);
                        CommunicationWaiting.CloseWnd();

                        if (OnComplete != null)
                        {
                            OnComplete(this);
                        }

                        Refresh();
                    }
                );
            ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }

        public static EventQuestStatusModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<EventQuestStatusModel>("EventQuestStatus");
        }
    }
}
