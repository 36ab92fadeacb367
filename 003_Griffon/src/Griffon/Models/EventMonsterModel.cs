/*
 * Holds the progress of the monster event: the bounty item, the player's points, shared and daily
 * progress percentages, and the current and maximum monster counts. Request contacts the server
 * only while the event is in session and the cool-down has passed, and it moves the cool-down
 * forward before sending. A completed response goes through UpdateParameter and then Refresh,
 * which notifies OnChange subscribers. A refused Request notifies with the cached values instead.
 * Reset clears the cool-down so the next Request may send at once.
 */
using System;
using Game;
using Game.Manager;
using Solleren.IteratorTasks;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    /// <summary>
    /// 討伐イベントのScheduleModelにあたるモデル
    /// </summary>
    public class EventMonsterModel : IDisposable, IModel
    {
        /// <summary>
        /// Requests are allowed only strictly after this moment; MinValue allows one at any time.
        /// </summary>
        private DateTime timeCanBeRequested = DateTime.MinValue;

        public EventMonsterModel()
        {
        }

        #region AccessProperty
        /// <summary>
        /// モデルが変更された時に呼び出されるイベント
        /// </summary>
        public event Action<EventMonsterModel> OnChange;

        /// <summary>
        /// ****ポイントアイテムの種類(IT_MATERIAL)
        /// </summary>
        public ITEM_TYPE BountyItemType
        {
            get;
            private set;
        }

        /// <summary>
        /// ****ポイントアイテムID
        /// </summary>
        public int BountyItemID
        {
            get;
            private set;
        }

        /// <summary>
        /// プレイヤーの討伐ポイント
        /// </summary>
        public int MyBusterPoint
        {
            get;
            private set;
        }

        /// <summary>
        /// 全員の討伐進捗率(%)
        /// </summary>
        public int TotalProgressPercentage
        {
            get;
            private set;
        }

        /// <summary>
        /// 昨日の討伐進捗率(%)
        /// </summary>
        public int DailyProgressPercentage
        {
            get;
            private set;
        }

        /// <summary>
        /// 防衛ミッションをクリアした回数
        /// </summary>
        public int ActiveMonsterNumber
        {
            get;
            private set;
        }
        /// <summary>
        /// プレイヤー全員が防衛ミッションをクリアしている最大値
        /// </summary>
        public int TotalMonsterCount
        {
            get;
            private set;
        }

        /// <summary>
        /// Dozerのモンスターがすべて出現しているか？
        /// 0のときにも到達したと表示
        /// </summary>
        public bool IsMonserMax()
        {
            // Counts as at the maximum when the total is 0 or both counts match, e.g. total 5 with
            // active 5 gives true, active 3 gives false, and total 0 gives true whatever active
            // is.
            return TotalMonsterCount == 0 || ActiveMonsterNumber == TotalMonsterCount;
        }

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        /// <returns>討伐イベントモデルのインスタンス</returns>
        public static EventMonsterModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<EventMonsterModel>("EventMonsterModel");
        }
        #endregion

        /// <summary>
        /// イベント開催中かどうか　Dozer討伐イベント開催中か
        /// </summary>
        public bool InSession()
        {
            // A selected character whose StateId is below the tutorial threshold is never in
            // session, and the schedule is then not consulted at all.
            int curTutorial = UserInfoModel.Get().GetSelectedCharacter().StateId;
            if (curTutorial < EventTutorialConstants.TutorialProgress_3)
                return false;

            // In session means ScheduleModel reports an entry for EVENT_MONSTER that is in
            // session.
            return ScheduleModel.Get().GetInfoInSession(SCHEDULE_KIND.EVENT_MONSTER) != null;
        }

        /// <summary>
        /// モデルの情報を更新する為のリクエストを行う
        /// </summary>
        private void RequetEventMonsterProgress()
        {
            Solleren.Griffon.Network.GWAPIInterface gwapi = ManagerBase<NetworkManager>.GetInstance().Web.Interface;
            // The completion handler is attached before the task is started, so it cannot miss the
            // result.
            Task task = gwapi.GetEventMonsterInfoAsync()
                .OnComplete(t =>
                {
                    // An incomplete task leaves every value as it was and raises no change, but
                    // the cool-down already set by Request still applies.
                    if (!t.IsCompleted)
                    {
                        return;
                    }

                    // CurrentMonsterId and MaxMonsterId are cast to int and become
                    // ActiveMonsterNumber and TotalMonsterCount.
                    UpdateParameter(
                        (ITEM_TYPE)t.Result.ItemType
                        , t.Result.ItemCode
                        , t.Result.Points
                        , t.Result.TotalProgressPercentage
                        , t.Result.DailyProgressPercentage
                        , (int)t.Result.CurrentMonsterId
                        , (int)t.Result.MaxMonsterId
                        );
                    Refresh();
                });

            // Nothing is sent until the task is handed to the web manager here.
            ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
        }

        /// <summary>
        /// モデルの情報を更新するリクエストの可否
        /// </summary>
        public bool CanUpdateRequest()
        {
            if (!InSession())
            {
                return false;
            }

            // A strict comparison, so a request at the exact boundary time is still refused.
            return (timeCanBeRequested < DateTime.Now);
        }

        /// <summary>
        /// モデルに討伐モンスターのパラメータを設定する
        /// </summary>
        /// <param name="itemType">****ポイントアイテムの種類(IT_MATERIAL)</param>
        /// <param name="itemID">****ポイントアイテムID</param>
        /// <param name="myBusterPoint">プレイヤーの討伐ポイント</param>
        /// <param name="totalProgressPercentage">全員の討伐進捗率(%)</param>
        /// <param name="dailyProgressPercentage">昨日の討伐進捗率(%)</param>
        /// <param name="activeMonsterNumber">プレイヤー一人が防衛ミッションをクリアした回数(ログインユーザー)</param>
        /// <param name="totalMonsterCount">プレイヤー全員が防衛ミッションをクリアしている最大値</param>
        public void UpdateParameter(ITEM_TYPE itemType, int itemID, int myBusterPoint, int totalProgressPercentage, int dailyProgressPercentage, int activeMonsterNumber, int totalMonsterCount)
        {
            BountyItemType = itemType;
            BountyItemID = itemID;
            MyBusterPoint = myBusterPoint;
            TotalProgressPercentage = totalProgressPercentage;
            DailyProgressPercentage = dailyProgressPercentage;
            ActiveMonsterNumber = activeMonsterNumber;
            TotalMonsterCount = totalMonsterCount;
        }

        #region IModel
        /// <summary>
        /// モデルの破棄を行う
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// イベントを実行し、インスタンスが変更された場合に通知を行う
        /// </summary>
        public void Refresh()
        {
            if (this.OnChange != null)
            {
                this.OnChange(this);
            }
        }

        /// <summary>
        /// ローカル保存領域に自分のインスタンスを保存する
        /// </summary>
        public void Save()
        {
        }

        /// <summary>
        /// モデルの情報をリセットする
        /// </summary>
        public void Reset()
        {
            // Only the cool-down is cleared; the cached event values stay until the next completed
            // response.
            timeCanBeRequested = DateTime.MinValue;
        }

        /// <summary>
        /// モデルの情報を更新する為のリクエストを行う
        /// </summary>
        public void Request()
        {
            // When refused, subscribers are still notified, so callers of Request always get a
            // change notice with the cached values.
            if (!CanUpdateRequest())
            {
                Refresh();
                return;
            }
            // The cool-down starts before sending: a request made at time T blocks every further
            // request until after T plus ModelConstants.UT_EventMonser, even when the request
            // fails.
            timeCanBeRequested = DateTime.Now;

            timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_EventMonser);

            RequetEventMonsterProgress();
        }

        #endregion
    }
}
