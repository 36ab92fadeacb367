/*
 * Caches user ranking lists keyed by ranking type and term, fills them through paged or PvP
 * ranking calls, and fetches today's PvP ranking on demand. UserRankingModel creates a
 * UserRankingListModel for each type and term on first use and forwards each finished load to
 * OnUserRankingUpdate. A list model rebuilds its UserRankingModelInfo rows from each response,
 * marks the current user's row by id, and answers repeat requests inside its throttle window from
 * memory. RequestTodaysRanking has no cache and reports two ints through OnChangeTodaysRanking.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.Manager;

namespace Griffon.Models
{
    public class UserRankingModel : IDisposable, IModel
    {
        /// <summary>
        /// The ranking info classes here and GuildRankingModelInfo treat this value as not valid: a
        /// Ranking or Comparison equal to it fails IsValidRanking or IsValidComparison.
        /// </summary>
        public const int UnuserdRanking = 9999999;

        #region Constructor
        public UserRankingModel()
        {
            DicUserRanking = new Dictionary<string, UserRankingListModel>();
        }
        #endregion
        //---------------------------------------------
        #region Event
        //---------------------------------------------
        public event Action<UserRankingModel> OnChange;
        /// <summary>
        /// Raised with the specific list that finished loading, from either RequestUserRanking or
        /// RequestPvpUserRanking, whether it was served from the server or from the cache.
        /// </summary>
        public event Action<UserRankingListModel> OnUserRankingUpdate;
        /// <summary>
        /// Carries TodayRanking first and BeforeRanking second, in that order.
        /// </summary>
        public event Action<Int32, Int32> OnChangeTodaysRanking;
        #endregion
        //---------------------------------------------

        #region Property
        public Dictionary<string, UserRankingListModel> DicUserRanking { get; private set; }
        #endregion
        //---------------------------------------------
        #region Method
        //---------------------------------------------
        public void Dispose()
        {
            // Lists are emptied before the dictionary is cleared, so callers still holding a list
            // see it empty.
            foreach (var item in DicUserRanking)
                item.Value.Dispose();

            DicUserRanking.Clear();

            OnChange = null;
            OnUserRankingUpdate = null;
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
        /// Drops every cached list but keeps subscribers, so the next request rebuilds from nothing
        /// while listeners stay attached.
        /// </summary>
        public void Reset()
        {
            foreach (var item in DicUserRanking)
                item.Value.Dispose();
            DicUserRanking.Clear();
        }
        public void RequestUserRanking(RANKING_TYPE type, RANKING_TERM term, int target, int page, int focus)
        {
            var model = GetUserRankingListModel(type, term);
            // The error delegate is empty, so a failed paged load raises no event here.
            model.Request(target, page, focus,
                delegate(UserRankingListModel obj)
                {
                    if (OnUserRankingUpdate != null)
                        OnUserRankingUpdate(obj);
                },
                delegate()
                {
                });
        }
        /// <summary>
        /// Uses the same list object as RequestUserRanking for this type and term, so both calls
        /// share its rows and its throttle window.
        /// </summary>
        public void RequestPvpUserRanking(RANKING_TYPE type, RANKING_TERM term, int focus)
        {
            var model = GetUserRankingListModel(type, term);
            // The error callback is null; RequestPvp checks for null before calling it.
            model.RequestPvp(focus,
                delegate(UserRankingListModel obj)
                {
                    if (OnUserRankingUpdate != null)
                        OnUserRankingUpdate(obj);
                },
                null
            );
        }
        /// <summary>
        /// Returns the existing list for the key, or creates it, stamps it with the type and term,
        /// and stores it, so every later call reuses one instance.
        /// </summary>
        private UserRankingListModel GetUserRankingListModel(RANKING_TYPE type, RANKING_TERM term)
        {
            string key = DicUserRankingKey(type, term);

            UserRankingListModel model = null;
            if (!DicUserRanking.TryGetValue(key, out model))
            {
                model = new UserRankingListModel();
                model.RankingType = type;
                model.RankingTerm = term;

                DicUserRanking.Add(key, model);
            }
            return model;
        }
        public string DicUserRankingKey(RANKING_TYPE type, RANKING_TERM term)
        {
            // For example, USER_TYPE with SEASON gives "User_USER_TYPE_SEASON", since an enum's
            // ToString yields the member name.
            return string.Format("User_{0}_{1}", type.ToString(), term.ToString());
        }
        public void RequestTodaysRanking()
        {
            // Every call goes to the server, with no throttle and no waiting window; nothing is
            // stored on the model.
            var task = ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetTodayPvpRankingAsync()
                .OnComplete(t =>
                    {
                        if (!t.IsCompleted)
                            return;

                        if (OnChangeTodaysRanking != null)
                            OnChangeTodaysRanking(t.Result.TodayRanking, t.Result.BeforeRanking);
                    }
                );
            ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
        }

        #endregion
        //---------------------------------------------
        #region Static Method
        //---------------------------------------------
        public static UserRankingModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<UserRankingModel>("UserRanking");
        }
        #endregion
        //---------------------------------------------
    }
    public class UserRankingModelInfo
    {

        #region Constructor
        public UserRankingModelInfo()
        {

        }
        #endregion
        //---------------------------------------------
        #region Property
        //---------------------------------------------
        public int UserId { get; private set; }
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
        public void UpdateInfo(UserRankingInfo info)
        {
            UserId = info.UserId;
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
            return (Ranking != UserRankingModel.UnuserdRanking);
        }
        public bool IsValidComparison()
        {
            return (Comparison != UserRankingModel.UnuserdRanking);
        }
        #endregion
        //---------------------------------------------
    }

    public class UserRankingListModel : IDisposable
    {
        #region Constructor
        public UserRankingListModel()
        {
            RankingList = new List<UserRankingModelInfo>();

            // Defaults only; GetUserRankingListModel overwrites both with the requested type and
            // term.
            RankingType = RANKING_TYPE.USER_TYPE;
            RankingTerm = RANKING_TERM.SEASON;
        }
        #endregion
        //---------------------------------------------
        #region Property
        //---------------------------------------------
        public List<UserRankingModelInfo> RankingList { get; private set; }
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
        public void Request(int target, int page, int focus, Action<UserRankingListModel> OnComplete, Action OnError)
        {
            // A cache hit needs the window to be open and the same target, page and focus as the
            // last successful load. For example, after target 0, page 1, focus 0, a repeat of page
            // 1 inside the window returns the stored rows, while page 2 goes to the server. Page
            // comes from the response, so a reply with a different page than the one asked for
            // makes the next identical request miss the cache.
            if (timeCanBeRequested > DateTime.Now
                && Target == target
                && Page == page
                && Focus == focus)
            {
                if (OnComplete != null)
                    OnComplete(this);
                return;
            }
            // The window restarts at send time, including when a changed argument bypassed the
            // cache.
            timeCanBeRequested = DateTime.Now;
            timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_UserRanking);

            var task = ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetUserRankingAsync((int)RankingType, (int)RankingTerm, target, page, focus)
                .OnComplete(
                    t =>
                    {
                        if (!t.IsCompleted)
                            return;

                        // Rows, Page, Target and Focus change together and only on success, so the
                        // cache check matches what RankingList holds.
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
                        if (OnError != null)
                            OnError();
                    }
                );

            ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }
        public void RequestPvp(int focus, Action<UserRankingListModel> OnComplete, Action OnError)
        {
            // Only Focus is compared, and Target and Page are ignored. So after Request with focus
            // 0, a RequestPvp with focus 0 inside the shared window returns the rows that Request
            // loaded.
            if (timeCanBeRequested > DateTime.Now && Focus == focus)
            {
                if (OnComplete != null)
                    OnComplete(this);
                return;
            }

            // Same window length as Request, computed in one step.
            timeCanBeRequested = DateTime.Now.Add(ModelConstants.UT_UserRanking);

            // Sends only the term and focus; RankingType is not part of this call.
            var task = ManagerBase<NetworkManager>.GetInstance().Web.Interface.GetUserPvpRankingAsync((int)RankingTerm, focus)
                .OnComplete(
                t =>
                {
                    if (!t.IsCompleted)
                        return;

                    UpdateList(t.Result.RankingInfos);
                    // Only Focus is recorded; Page and Target keep the values from the last
                    // Request.
                    Focus = focus;
                    CommunicationWaiting.CloseWnd();

                    if (OnComplete != null)
                        OnComplete(this);
                }
                ).OnErrorAsOne(
                t =>
                {
                    if (OnError != null)
                        OnError();
                }
                );

            ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }
        private void UpdateList(List<UserRankingInfo> list)
        {
            RankingList.Clear();

            // Rows are matched against the user's Id, read once before the loop.
            int id = UserInfoModel.Get().Id;

            for (int i = 0; i < list.Count; i++)
            {
                var model = new UserRankingModelInfo();
                model.UpdateInfo(list[i]);
                // Replaces the false set by UpdateInfo; only the row whose UserId equals the
                // user's id is marked as the user's own.
                model.IsSelf = id == list[i].UserId;
                RankingList.Add(model);
            }
        }
        #endregion
        //---------------------------------------------
    }
}
