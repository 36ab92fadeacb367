/*
 * Holds the guild battle standing of both the user and the user's guild (ranking, rank, group and
 * points) and fetches it from the server with a time throttle. GuildBattleStatusModelInfo is
 * overwritten field by field from each GetGuildBattleStatusResponse. RequestRanking calls the
 * server only after the window set from ModelConstants.UT_GuildBattleStatus has passed; inside the
 * window, OnComplete and OnChange fire with the cached Info. Get returns the shared instance
 * registered in Database under the key "GuildBattleRanking".
 */
using System;
using Solleren.Griffon.Network;
using Game.Manager;

public class GuildBattleStatusModelInfo
{
    /// <summary>
    /// The empty constructor leaves the int fields at 0 and the string fields null until UpdateInfo
    /// runs.
    /// </summary>
    public GuildBattleStatusModelInfo()
    {
        
    }

    public int UserRanking { get; private set; }
    public string UserRank { get; private set; }
    public string UserGroup { get; private set; }
    public int UserPoint { get; private set; }

    public int GuildRanking { get; private set; }
    public string GuildRank { get; private set; }
    public string GuildGroup { get; private set; }
    public int GuildPoint { get; private set; }

    /// <summary>
    /// User and guild fields are copied from the same response, so both halves always come from one
    /// server reply.
    /// </summary>
    public void UpdateInfo(GetGuildBattleStatusResponse res)
    {
        UserRanking = res.UserRanking;
        UserRank = res.UserRank;
        UserGroup = res.UserGroup;
        UserPoint = res.UserPoint;

        GuildRanking = res.GuildRanking;
        GuildRank = res.GuildRank;
        GuildGroup = res.GuildGroup;
        GuildPoint = res.GuildPoint;
    }
}

namespace Griffon.Models
{
    /// <summary>
    /// イベント順位情報を管理するモデル
    /// </summary>
    public class GuildBattleStatusModel : IDisposable, IModel
    {
        /// <summary>
        /// End of the throttle window; MinValue lets the first call, and the first call after
        /// Reset, reach the server.
        /// </summary>
        private DateTime timeCanBeRequested = DateTime.MinValue;

        /// <summary>
        /// Constructor
        /// </summary>
        public GuildBattleStatusModel()
        {
            Info = new GuildBattleStatusModelInfo();
        }

        public event System.Action<GuildBattleStatusModel> OnChange;

        public GuildBattleStatusModelInfo Info { get; private set; }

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
        /// ランキングを要求する
        /// </summary>
        public void RequestRanking(int? campaignCode, Action<GuildBattleStatusModel> OnComplete)
        {
            // Inside the window nothing is sent: OnComplete and then OnChange receive the Info
            // from the last successful reply.
            if (timeCanBeRequested > DateTime.Now)
            {
                if (OnComplete != null)
                {
                    OnComplete(this);
                }

                Refresh();
                return;
            }
            // For example, with an interval of 60 seconds, a request sent at time t opens a window
            // until t+60s. A call at t+10s takes the cached branch, and a call at t+61s goes to
            // the server. The window opens at send time, so calls made while the reply is still
            // pending are cached as well.
            timeCanBeRequested = DateTime.Now;
            timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_GuildBattleStatus);

            var task = ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetGuildBattleStatusAsync(campaignCode)
                .OnComplete(t =>
                    {
                        // An incomplete task leaves Info untouched and fires no callbacks.
                        if (!t.IsCompleted)
                        {
                            return;
                        }

                        // Info is refreshed before CloseWnd and the callbacks, so handlers see the
                        // new standing.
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

        public static GuildBattleStatusModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<GuildBattleStatusModel>("GuildBattleRanking");
        }
    }
}
