/*
 * Caches guild ranking lists, one for each ranking type and term, and loads them from the server
 * with a throttle per list. GuildRankingModel maps a key built from the type and term to a
 * GuildRankingListModel, creates the entry on first use, and forwards each finished load to
 * OnGuildRankingUpdate. GuildRankingListModel calls GetGuildRankingAsync, rebuilds its RankingList
 * of GuildRankingModelInfo rows, and records the target, page and focus it holds, so an identical
 * request inside the window is answered from memory. Each row marks whether it is the current
 * user's guild by comparing its id with UserInfoModel's GuildId.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.Manager;

namespace Griffon.Models
{
    /// <summary>
    /// Lists are never removed one at a time; Reset or Dispose empties and drops all of them
    /// together.
    /// </summary>
    public class GuildRankingModel : IDisposable, IModel
    {
        //---------------------------------------------
        #region Constructor
        //---------------------------------------------
        public GuildRankingModel()
        {
            DicGuildRanking = new Dictionary<string, GuildRankingListModel>();
        }
        #endregion
        //---------------------------------------------
        #region Event
        //---------------------------------------------
        public event Action<GuildRankingModel> OnChange;
        /// <summary>
        /// Raised with the particular list that finished loading, whether the rows came from the
        /// server or from its cache.
        /// </summary>
        public event Action<GuildRankingListModel> OnGuildRankingUpdate;
        #endregion
        //---------------------------------------------
        #region Property
        //---------------------------------------------
        public Dictionary<string, GuildRankingListModel> DicGuildRanking { get; private set; }
        #endregion
        //---------------------------------------------
        #region Method
        //---------------------------------------------
        public void Dispose()
        {
            // Each list is emptied before the dictionary is cleared, so a caller still holding a
            // list reference sees it empty.
            foreach (var item in DicGuildRanking)
                item.Value.Dispose();

            DicGuildRanking.Clear();

            OnChange = null;
            OnGuildRankingUpdate = null;
        }
        public void Refresh()
        {
            if (OnChange != null)
                OnChange(this);
        }
        public void Save()
        {
        }
        /// <summary>
        /// Unlike Dispose, this keeps OnChange and OnGuildRankingUpdate subscribed, so listeners
        /// stay attached while the next request rebuilds the lists from nothing.
        /// </summary>
        public void Reset()
        {
            foreach (var item in DicGuildRanking)
                item.Value.Dispose();
            DicGuildRanking.Clear();
        }
        /// <summary>
        /// The error callback is an empty delegate, so a failed load raises no event from this
        /// model.
        /// </summary>
        public void RequestGuildRanking(RANKING_TYPE type, RANKING_TERM term, int target, int page, int focus)
        {
            var model = GetGuildRankingListModel(type, term);
            model.Request(target, page, focus,
                delegate(GuildRankingListModel obj)
                {
                    if (OnGuildRankingUpdate != null)
                        OnGuildRankingUpdate(obj);
                },
                delegate()
                {
                });
        }
        /// <summary>
        /// Returns the existing list for the type and term, or creates it on first use, stamps it
        /// with that type and term, and stores it under its key, so later calls share one list and
        /// one throttle window.
        /// </summary>
        private GuildRankingListModel GetGuildRankingListModel(RANKING_TYPE type, RANKING_TERM term)
        {
            string key = DicGuildRankingKey(type, term);

            GuildRankingListModel model = null;
            if (!DicGuildRanking.TryGetValue(key, out model))
            {
                model = new GuildRankingListModel();
                model.RankingType = type;
                model.RankingTerm = term;

                DicGuildRanking.Add(key, model);
            }

            return model;
        }
        public string DicGuildRankingKey(RANKING_TYPE type, RANKING_TERM term)
        {
            // For example, GUILD_TYPE with SEASON gives "Guild_GUILD_TYPE_SEASON", because an
            // enum's ToString yields the member name.
            return string.Format("Guild_{0}_{1}", type.ToString(), term.ToString());
        }
        #endregion
        //---------------------------------------------
        #region Static Method
        //---------------------------------------------
        public static GuildRankingModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<GuildRankingModel>("GuildRanking");
        }
        #endregion
        //---------------------------------------------
    }

    public class GuildRankingModelInfo
    {
        //---------------------------------------------
        #region Constructor
        //---------------------------------------------
        public GuildRankingModelInfo()
        {

        }
        #endregion
        //---------------------------------------------
        #region Property
        //---------------------------------------------
        public int GuildId { get; private set; }
        public string Name { get; private set; }
        public int Ranking { get; private set; }
        public int Comparison { get; private set; }
        public int AllianceCode { get; private set; }
        public int Point { get; private set; }
        /// <summary>
        /// Has a public setter because UpdateList sets the real value after UpdateInfo has set it
        /// to false.
        /// </summary>
        public bool IsSelf { get; set; }
        #endregion
        //---------------------------------------------
        #region Method
        //---------------------------------------------
        public void UpdateInfo(GuildRankingInfo info)
        {
            GuildId = info.GuildId;
            // The name goes through Database.ConvSVString instead of being copied raw.
            Name = Database.ConvSVString(info.Name);
            Ranking = info.Ranking;
            Comparison = info.Comparison;
            AllianceCode = info.AllianceCode;
            Point = info.Point;
            IsSelf = false;
        }
        public bool IsValidRanking()
        {
            // Checks against the sentinel in UserRankingModel: a row whose Ranking equals
            // UnuserdRanking is not valid, and IsValidComparison below works the same way for
            // Comparison.
            return (Ranking != UserRankingModel.UnuserdRanking);
        }
        public bool IsValidComparison()
        {
            return (Comparison != UserRankingModel.UnuserdRanking);

        }
        #endregion
        //---------------------------------------------
    }

    public class GuildRankingListModel : IDisposable
    {
        //---------------------------------------------
        #region Constructor
        //---------------------------------------------
        public GuildRankingListModel()
        {
            RankingList = new List<GuildRankingModelInfo>();

            // Defaults only; GetGuildRankingListModel overwrites both with the requested type and
            // term.
            RankingType = RANKING_TYPE.GUILD_TYPE;
            RankingTerm = RANKING_TERM.SEASON;
        }
        #endregion
        //---------------------------------------------
        #region Property
        //---------------------------------------------
        public List<GuildRankingModelInfo> RankingList { get; private set; }
        public RANKING_TYPE RankingType { get; set; }
        public RANKING_TERM RankingTerm { get; set; }
        public int Page { get; private set; }
        public int Target { get; private set; }
        public int Focus { get; private set; }
        #endregion
        //---------------------------------------------
        #region Private Property
        //---------------------------------------------
        private DateTime timeCanBeRequested = DateTime.MinValue;
        #endregion
        //---------------------------------------------
        #region Method
        //---------------------------------------------
        public void Dispose()
        {
            RankingList.Clear();
        }
        public void Request(int target, int page, int focus, Action<GuildRankingListModel> OnComplete, Action OnError)
        {
            // A cache hit needs the window to be open and the same target, page and focus as the
            // last successful load. For example, after loading target 1, page 2, focus 0, asking
            // for page 2 again inside the window returns the stored rows, while page 3 goes to the
            // server. Page comes from the response, so if the server returns a different page than
            // the one asked for, repeating the original request misses the cache.
            if (timeCanBeRequested > DateTime.Now
                && Target == target
                && Page == page
                && Focus == focus)
            {
                if (OnComplete != null)
                    OnComplete(this);
                return;
            }
            // The window restarts at send time, including when a changed page or focus bypassed
            // the cache.
            timeCanBeRequested = DateTime.Now;
            timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_GuildRanking);

            // Type and term are sent as the integer values of their enums.
            var task = ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetGuildRankingAsync((int)RankingType, (int)RankingTerm, target, page, focus)
                .OnComplete(
                    t =>
                    {
                        if (!t.IsCompleted)
                            return;

                        // Rows, Page, Target and Focus change together and only on success, so the
                        // cache check always describes what RankingList actually holds.
                        UpdateList(t.Result.RankingInfos);
                        Page = t.Result.Page;
                        Target = target;
                        Focus = focus;
                        CommunicationWaiting.CloseWnd();

                        if (OnComplete != null)
                            OnComplete(this);
                    }
                ).OnErrorAsOne(
                    t =>
                    {
                        // OnError is optional; GuildRankingModel passes an empty delegate.
                        if (OnError != null)
                            OnError();
                    }
                );

            ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }
        private void UpdateList(List<GuildRankingInfo> list)
        {
            RankingList.Clear();

            // The user's guild id is read once, before the loop.
            int id = UserInfoModel.Get().GuildId;

            for (int i = 0; i < list.Count; i++)
            {
                var model = new GuildRankingModelInfo();
                model.UpdateInfo(list[i]);
                // Replaces the false that UpdateInfo set; the row counts as the user's own only
                // when its GuildId equals the user's guild id.
                model.IsSelf = id == list[i].GuildId;
                RankingList.Add(model);
            }
        }
        #endregion
        //---------------------------------------------
    }
}
