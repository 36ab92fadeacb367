/*
 * Decides when to ask the player for a store review and runs that dialog flow as a coroutine. The
 * refusal flag and the time of the last request persist in PlayerPrefs. IsRequestAgain gates the
 * home-scene entry point on these values. OpenReview checks whether the player already reviewed,
 * their tutorial progress and any refusal, then records the request time and shows the dialog. If
 * the player accepts, it reports the review to the server, waits for the reply and opens the
 * download site. The IModel members only notify, because the state lives in PlayerPrefs.
 */
using System;
using System.Collections;
using Game.Manager;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    /// <summary>
    /// レビューモデル
    /// </summary>
    public class ReviewModel : IDisposable, IModel
    {
        #region operation

        /// <summary>
        /// モデルの取得
        /// </summary>
        public static ReviewModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<ReviewModel>("ReviewModel");
        }

        /// <summary>
        /// レビュー拒否したか
        /// </summary>
        private bool IsReviewReject
        {
            // The flag is stored as an int, where any non-zero value means the player refused. It
            // persists across sessions until the key is changed.
            get { return UnityEngine.PlayerPrefs.GetInt("IsReviewReject", 0) != 0; }
            set { UnityEngine.PlayerPrefs.SetInt("IsReviewReject", value ? 1 : 0); }
        }

        /// <summary>
        /// 最後にレビューをリクエストした時刻
        /// </summary>
        private ulong LastRequestTime
        {
            get
            {
                string strTime = UnityEngine.PlayerPrefs.GetString("ReviewRequestTime", "0");
                // The default "0" and the empty-string check both give 0, which means never asked.
                // A stored value that is not a number makes ulong.Parse throw.
                return string.IsNullOrEmpty(strTime) ? 0 : ulong.Parse(strTime);
            }
            set
            {
                UnityEngine.PlayerPrefs.SetString("ReviewRequestTime", value.ToString());
            }
        }

        /// <summary>
        /// レビューを再度依頼するか
        /// </summary>
        public bool IsRequestAgain()
        {
            // レビュー拒否していたらリクエストしない
            if (IsReviewReject)
            {
                return false;
            }

            // 最後にレビューをリクエストした時刻
            ulong lastTime = LastRequestTime;
            // A player who was never asked is always eligible.
            if (lastTime == 0)
            {
                return true;
            }

            // 24時間たっていれば再度リクエストする
            ulong elapsedTime = UnixTime.Now - lastTime;
            // 86,400,000 is 24 × 60 × 60 × 1000, that is, 24 hours in milliseconds. An exact
            // 24-hour gap does not count, because the check is strictly greater.
            return elapsedTime > 86400000ul;
        }

        /// <summary>
        /// レビューのリクエスト
        /// </summary>
        public IEnumerator OpenReview()
        {
            // レビュー済みならリクエストしない
            if (UserInfoModel.Get().IsReviewed)
            {
                yield break;
            }

            // チュートリアルをプレイしていなければリクエストしない
            if (UserInfoModel.Get().GetSelectedCharacter().StateId < EventTutorialConstants.TutorialProgress_3)
            {
                yield break;
            }

            // レビュー拒否していたらリクエストしない
            if (IsReviewReject)
            {
                yield break;
            }

            bool isWaiting = true;
            // The time is stamped before the dialog is shown. A postponed or dismissed dialog
            // therefore also starts the 24-hour wait.
            LastRequestTime = UnixTime.Now;

            // 評価をお願いするダイアログ
            UIReviewRequest.Choice choice = UIReviewRequest.Choice.Postpone;
            // wnd stays null until the creation callback runs, so the wait loop keeps yielding
            // until the window exists and then until it closes. choice defaults to Postpone, so
            // closing without a selection counts as postponing.
            UIReviewRequest wnd = null;
            WindowManager.PerformedToCreateAndWindow<UIReviewRequest>((window) =>
            {
                wnd = window;
                window.SetCallback((obj) =>
                {
                    choice = obj;
                });
                window.Open();
            }, Window.WindowIndex.ReviewRequest);

            // ダイアログが表示されているかどうか
            while (wnd == null || wnd.IsOpen())
            {
                yield return null;
            }

            // 評価拒否
            if (choice == UIReviewRequest.Choice.Reject)
            {
                // A refusal is persisted, and every later check in this class then stops early.
                IsReviewReject = true;
                yield break;
            }

            // 保留
            if (choice == UIReviewRequest.Choice.Postpone)
            {
                // Only choices other than Reject and Postpone go on to the server report.
                yield break;
            }

            isWaiting = true;

            // レビューしたことを報告
            Solleren.Griffon.Network.GWAPIInterface api = NetworkManager.GetInstance().Web.Interface;
            // The callback clears isWaiting whatever the outcome. The download site opens even if
            // the report failed.
            var task = api.ReviewAsync().OnComplete(t =>
            {
                isWaiting = false;
            });
            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
            // The coroutine yields one frame at a time until the server reply arrives, then closes
            // the waiting window.
            while (isWaiting)
            {
                yield return null;
            }
            CommunicationWaiting.CloseWnd();

            // ダウンロードサイトを開く
            AccountModel.OpenDownloadSite();
        }

        /// <summary>
        /// ホーム画面用のレビューイベント
        /// 再度依頼する条件を満たしていればレビューを開始する
        /// </summary>
        public IEnumerator OpenReviewForHomeScene()
        {
            // まだレビューしていないかチェック
            if (IsRequestAgain() == false)
            {
                yield break;
            }

            // 本来のレビュー開始
            IEnumerator reviewEvent = OpenReview();
            // The inner coroutine is stepped by hand and null is yielded once per step, so each of
            // its waits takes one frame. The values it yields are not passed on.
            while (reviewEvent.MoveNext())
            {
                yield return null;
            }
        }

        #endregion // operation

        #region IDisposable

        /// <summary>
        /// 廃棄
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region IModel

        /// <summary>
        /// イベント
        /// </summary>
        public event System.Action<ReviewModel> OnChange;

        /// <summary>
        /// 通知
        /// </summary>
        public void Refresh()
        {
            if (OnChange != null)
                OnChange(this);
        }

        /// <summary>
        /// データを保存する
        /// </summary>
        public void Save()
        {
        }

        /// <summary>
        /// データのリセット
        /// </summary>
        public void Reset()
        {
        }

        /// <summary>
        /// リクエスト
        /// </summary>
        public void Request()
        {
            // 保存している値で通知
            Refresh();
        }

        #endregion // IModel
    }
}
