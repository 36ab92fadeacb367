/*
 * Holds banner entries fetched from the server for one scene and decides which of them are
 * currently shown. BannerModel.Get keeps one model per scene in the Database and records that
 * scene. Request fetches banners for it at most once per ModelConstants.UT_Banner interval and
 * otherwise re-announces the cached list. GetInSessionBanners filters that list through
 * BannerModelInfo.IsInSession.
 */
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;
using System;
using System.Collections.Generic;

namespace Griffon.Models
{
    public class BannerModelInfo
    {
        public int Id { get; set; }
        public string ImageUrl { get; set; }
        public SCENE Source { get; set; }
        public SCENE TransitionDest { get; set; }
        public string Option { get; set; }
        public DateTime BeginAt { get; set; }
        public DateTime EndAt { get; set; }
        public BANNER_TARGET BannerTarget { get; set; }

        public BannerModelInfo() { }
        public BannerModelInfo(BannerInfo info)
        {
            UpdateInfo(info);
        }

        public bool IsInSession
        {
            get
            {
                // LOGIN banners are hidden once EventScriptBase.IsSecondJob() is true, and
                // SECOND_JOB banners show only while it is true; every other target depends on the
                // time window alone.
                switch (BannerTarget)
                {
                    case BANNER_TARGET.LOGIN:
                        if (EventScriptBase.IsSecondJob())
                            return false;
                        break;
                    case BANNER_TARGET.SECOND_JOB:
                        if (!EventScriptBase.IsSecondJob())
                            return false;
                        break;
                }
                // Both ends of the window are inclusive and are compared against the current UTC
                // time.
                return BeginAt <= DateTime.UtcNow && DateTime.UtcNow <= EndAt;
            }
        }

        /// <summary>
        /// Copies every field from the network record, converting the two times with
        /// UnixTime.Convert and casting the integer codes to the SCENE and BANNER_TARGET enums.
        /// </summary>
        public void UpdateInfo(BannerInfo info)
        {
            Id = info.Id;
            ImageUrl = info.ImageUrl;
            Source = (SCENE)info.Source;
            TransitionDest = (SCENE)info.TransitionDest;
            Option = info.Option;
            BeginAt = UnixTime.Convert(info.BeginAt);
            EndAt = UnixTime.Convert(info.EndAt);
            BannerTarget = (BANNER_TARGET)info.BannerTarget;
        }
    }

    public class BannerModel : IDisposable,IModel
    {
        public event Action<BannerModel> OnChange;
        //リクエスト可能な時間
        private DateTime timeCanBeRequested = DateTime.MinValue;

        //バナー情報の一覧
        public List<BannerModelInfo> BannerInfoList { get; private set; }
        public SCENE? Scene { get; set; }

        //初期化
        public BannerModel()
        {
            BannerInfoList = new List<BannerModelInfo>();
        }

        #region IDisposable
        //破棄
        public void Dispose()
        {
            OnChange = null;
        }
        #endregion

        #region IModel
        //変更通知
        public void Refresh()
        {
            if (OnChange != null)
                OnChange(this);
        }

        //ローカル保存
        public void Save()
        { }

        //リセット
        public void Reset()
        {
            // Clearing the timestamp lets the next Request fetch at once.
            timeCanBeRequested = DateTime.MinValue;
            BannerInfoList.Clear();
        }

        //サーバーからデータ取得
        public bool Request()
        {
            // While the interval has not passed, listeners get the cached list and the method
            // still returns true.
            if (timeCanBeRequested > DateTime.Now)
            {
                Refresh();
            }
            else
            {
                //リクエスト時間まで押せないようにする
                if (!AccountModel.Get().IsLogged)
                    return false;

                // The logged-out check returns false before the timestamp is set, so a later
                // logged-in call can fetch at once. Here the next allowed time is set before
                // sending, so a failed request also blocks repeats until the interval ends.
                timeCanBeRequested = DateTime.Now.Add(ModelConstants.UT_Banner);

                GWAPIInterface interface_ = NetworkManager.GetInstance().Web.Interface;
                // Scene must hold a value, as Get ensures, because casting an empty nullable
                // throws.
                Task task = interface_.BannersAsync((int)Scene).OnComplete(t =>
                {
                    // On a failure the cached list is announced; the network error handler closes
                    // the waiting window.
                    if (t.IsCompleted)
                    {
                        UpdateList(t.Result.BannerInfos);
                        CommunicationWaiting.CloseWnd();
                    }
                    Refresh();
                });
                NetworkManager.GetInstance().Web.StartTask(task);
                CommunicationWaiting.OpenWnd();
            }

            return true;
        }

        //バナー更新
        private void UpdateList(List<BannerInfo> infos)
        {
            // The list is rebuilt from scratch, so banners missing from the new result are
            // dropped.
            BannerInfoList.Clear();
            foreach (BannerInfo info in infos)
            {
                BannerInfoList.Add(new BannerModelInfo(info));
            }
        }
        #endregion

        #region Method
        public static BannerModel Get(SCENE scene)
        {
            // The key is "Banner" followed by the scene name, so each scene has a separate model.
            // Scene is set only on the first Get, and Reset leaves it in place.
            var model = SingletonClass<Database>.GetInstance().GetModel<BannerModel>("Banner" + scene.ToString());
            if (!model.Scene.HasValue)
                model.Scene = scene;
            return model;
        }

        public List<BannerModelInfo> GetInSessionBanners()
        {
            List<BannerModelInfo> list = BannerInfoList.FindAll(obj => obj.IsInSession);
            return list != null ? list : new List<BannerModelInfo>();
        }
        #endregion
    }
}
