/*
 * Holds the mail state: one ReceivedMailModel per received category and one SendMailModel for the
 * ALL sent category, each in a SortedList keyed by category. The constructor builds these
 * children, wires their events to handlers that re-raise them as this model's own events, and then
 * sets the initial selections, which look up those entries. The network methods start a web task
 * and open the CommunicationWaiting window. On completion they push the results into the matching
 * child models, close the window and call the caller's callback. RequestUncheckedMailCount
 * throttles its request with a time stamp that Reset clears.
 */
using System;
using System.Collections.Generic;
using Game.Manager;
using Solleren.Griffon.Network;
using UnityEngine;

namespace Griffon.Models
{
    /// <summary>
    /// メールのモデル。
    /// </summary>
    public class MailModel : IDisposable, IModel
    {
        // メール一覧
        public SortedList<MAIL_CATEGORY, ReceivedMailModel> ReceivedMailModels { get; private set; }
        public SortedList<SEND_MAIL_CATEGORY, SendMailModel> SendMailModels { get; private set; }

        // 選択中のメール
        public ReceivedMailModel SelectReceivedMailModel { get; private set; }
        /// <summary>
        /// Starts at USER, but the constructor sets the property to NoticeCategory, so that is the
        /// selection after construction.
        /// </summary>
        private MAIL_CATEGORY _selectReceivedMailCategory = MAIL_CATEGORY.USER;
        public MAIL_CATEGORY SelectReceivedMailCategory
        {
            get
            {
                return _selectReceivedMailCategory;
            }

            set
            {
                // Looks up the child first; a category with no entry gives a null
                // SelectReceivedMailModel while the category itself is still stored.
                SelectReceivedMailModel = GetReceivedMailModel(value);
                _selectReceivedMailCategory = value;
            }
        }

        // 選択中の送信済みメール
        public SendMailModel SelectSendMailModel { get; private set; }
        private SEND_MAIL_CATEGORY _selectSendMailCategory;
        public SEND_MAIL_CATEGORY SelectSendMailCategory
        {
            get
            {
                return _selectSendMailCategory;
            }

            set
            {
                // As with received mail, a category with no entry leaves SelectSendMailModel null.
                SelectSendMailModel = GetSendMailModel(value);
                _selectSendMailCategory = value;
            }
        }

        // フリーで送信可能なメール数を取得できないのでとりあえずUI表示用に変数を追加
        public int UnreadMailCount { get; private set; }    // 未読メール数
        public int UnreceivedMailCount { get; private set; }    // 未受取メール数
        /// <summary>
        /// The earliest time another unchecked-count request may go out; MinValue lets the next
        /// call send one at once.
        /// </summary>
        private DateTime timeCanBeUncheckedMailCount = DateTime.MinValue;	// 未確認メール数通信が可能となる時刻

        // コンストラクタ
        public MailModel()
        {
            // 受信メールのモデルを生成
            ReceivedMailModels = new SortedList<MAIL_CATEGORY, ReceivedMailModel>();

            // Call order does not fix list order, since SortedList orders keys by the enum's
            // comparison; each category can be added once only, as SortedList.Add throws on a
            // duplicate key.
            AddReceivedMailModel(MAIL_CATEGORY.NoticeCategory);
            AddReceivedMailModel(MAIL_CATEGORY.USER);
            AddReceivedMailModel(MAIL_CATEGORY.ADMINISTRATION);
            AddReceivedMailModel(MAIL_CATEGORY.RepaireItem);


            // 送信済みメールのモデルを生成
            SendMailModels = new SortedList<SEND_MAIL_CATEGORY, SendMailModel>();
            // ALL is the only sent category created; SendMail and SendSystemMail both add to it.
            AddSendMailModel(SEND_MAIL_CATEGORY.ALL);

            // 初期選択値を代入
            SelectSendMailCategory = SEND_MAIL_CATEGORY.ALL;
            // 初期選択値を代入
            SelectReceivedMailCategory = MAIL_CATEGORY.NoticeCategory;
        }

        public event Action<MailModel> OnChange;
        public event Action<SendMailModel> OnUpdateSendMail;   // 送信済みメールが所属しているカテゴリのメール一覧更新。
        public event Action<ReceivedMailModel> OnUpdateReceivedMail;   // 受信メールが所属しているカテゴリのメール一覧更新。
        public event Action<ReceivedMailModel> OnUpdateReceivedCount;  // 受信メールの未確認数が更新された。


        /// <summary>
        /// 受信メールのモデルを生成し格納する。
        /// </summary>
        /// <param name="category"></param>
        private void AddReceivedMailModel(MAIL_CATEGORY category)
        {
            var receivedMailModel = new ReceivedMailModel(category);
            receivedMailModel.OnUpdateReceivedCount += OnUpdateReceivedCountFromModel;   // 受信メールの未確認数更新時のイベント。
            receivedMailModel.OnUpdateReceivedMailList += OnUpdateReceivedMailFromModel; // 受信メールが来たときのイベント。

            receivedMailModel.OnResetReceivedTime += OnResetReceivedTime; // 受信メールの最終受信時刻更新イベント。
            // The category is both the key and the child's own category, so lookups by key return
            // the matching model.
            ReceivedMailModels.Add(category, receivedMailModel);
        }

        /// <summary>
        /// 受信メールの未確認数が変更された。通知を行う。
        /// </summary>
        /// <param name="model"></param>
        void OnUpdateReceivedCountFromModel(ReceivedMailModel model)
        {
            if (OnUpdateReceivedCount != null)
            {
                OnUpdateReceivedCount(model);
            }
        }

        /// <summary>
        /// 受信メールが新たに来たので、通知する。
        /// </summary>
        void OnUpdateReceivedMailFromModel(ReceivedMailModel model)
        {
            if (OnUpdateReceivedMail != null)
            {
                OnUpdateReceivedMail(model);
            }
        }

        /// <summary>
        /// NoticeCategory以外のメールリストを取得した時、NoticeCategoryのカートの最終取得時刻を更新する。
        /// </summary>
        /// <param name="model"></param>
        void OnResetReceivedTime(ReceivedMailModel model)
        {
            // The notice list is fetched across categories in one go, so its reset resets every
            // other category; a reset raised by any other category resets only the notice list.
            if (model.Category == MAIL_CATEGORY.NoticeCategory)
            {
                // NoticeCategoryの場合、一度に全取得する。
                foreach (var item in ReceivedMailModels)
                {
                    if (item.Key != MAIL_CATEGORY.NoticeCategory)
                    {
                        item.Value.Reset();
                    }
                }
            }
            else
            {
                // The indexer needs the NoticeCategory entry, which exists from construction until
                // Dispose clears the list.
                ReceivedMailModels[MAIL_CATEGORY.NoticeCategory].Reset();
            }
        }

        /// <summary>
        /// 送信済みメールのモデルを生成し格納する。
        /// </summary>
        /// <param name="category"></param>
        private void AddSendMailModel(SEND_MAIL_CATEGORY category)
        {
            SendMailModel sendMailModel = new SendMailModel(category);
            sendMailModel.OnUpdateSendMailList += OnUpdateSendMailFromModel; // 送信メールが来た時のイベント。
            SendMailModels.Add(category, sendMailModel);
        }

        /// <summary>
        /// 送信メールが来たので、通知する。
        /// </summary>
        void OnUpdateSendMailFromModel(SendMailModel model)
        {
            if (OnUpdateSendMail != null)
            {
                OnUpdateSendMail(model);
            }
        }

        /// <summary>
        /// 受信メールのモデルを取得する。
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        private ReceivedMailModel GetReceivedMailModel(MAIL_CATEGORY category)
        {
            ReceivedMailModel receivedMailModel = null;
            // A missing category gives null instead of the exception the indexer would throw.
            if (!ReceivedMailModels.TryGetValue(category, out receivedMailModel))
            {
                return null;
            }

            return receivedMailModel;
        }

        /// <summary>
        /// 送信済みメールのモデルを取得する。
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        private SendMailModel GetSendMailModel(SEND_MAIL_CATEGORY category)
        {
            SendMailModel sendMailModel = null;
            if (!SendMailModels.TryGetValue(category, out sendMailModel))
            {
                return null;
            }

            return sendMailModel;
        }

        /// <summary>
        /// Each child is disposed before the lists are cleared, and then every subscriber of the
        /// four events is dropped.
        /// </summary>
        public void Dispose()
        {
            ClearReceivedMail();
            ClearSendMail();
            OnChange = null;
            OnUpdateSendMail = null;
            OnUpdateReceivedMail = null;
            OnUpdateReceivedCount = null;
        }

        /// <summary>
        /// Raises OnChange with this model; Request below does nothing more than this.
        /// </summary>
        public void Refresh()
        {
            if (OnChange != null)
            {
                OnChange(this);   // 自分自身を帰してやるよ
            }
        }

        public void Save()
        {
            // do nothing to save localize
        }

        public void Request()
        {
            Refresh();
        }

        public static MailModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<MailModel>("Mail");
        }

        /// <summary>
        /// Resets every received and sent child and clears the throttle stamp, so the next
        /// RequestUncheckedMailCount goes to the server.
        /// </summary>
        public void Reset()
        {
            foreach (var receivedMailModel in ReceivedMailModels)
            {
                receivedMailModel.Value.Reset();
            }

            foreach (var sendMailModel in SendMailModels)
            {
                sendMailModel.Value.Reset();
            }

            ResetUncheckedMailCountTime();
        }

        public void ResetUncheckedMailCountTime()
        {
            timeCanBeUncheckedMailCount = DateTime.MinValue;
        }

        private void ClearReceivedMail()
        {
            foreach (var receivedMailModel in ReceivedMailModels)
            {
                receivedMailModel.Value.Dispose();
            }
            ReceivedMailModels.Clear();
        }

        private void ClearSendMail()
        {
            foreach (var receivedMailModel in SendMailModels)
            {
                receivedMailModel.Value.Dispose();
            }
            SendMailModels.Clear();
        }
        /// <summary>
        /// Searches categories in sorted key order and returns the first match, or null when no
        /// category holds the id.
        /// </summary>
        public ReceivedMailModelInfo FindReceivedMailInfo(int id)
        {
            ReceivedMailModelInfo result = null;
            foreach (var receivedMailModel in ReceivedMailModels)
            {
                result = receivedMailModel.Value.FindMailInfo(id);
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }

        public SendMailModelInfo FindSendMailInfo(int id)
        {
            SendMailModelInfo result = null;
            foreach (var sendMailModel in SendMailModels)
            {
                result = sendMailModel.Value.FindMailInfo(id);
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// メール送信
        /// </summary>
        /// <param name="userIds"></param>
        /// <param name="subject"></param>
        /// <param name="content"></param>
        /// <param name="presentItemId"></param>
        /// <param name="presentStackedItemCode"></param>
        /// <param name="presentStackedItemCount"></param>
        /// <param name="presentCp"></param>
        /// <param name="OnComplete"></param>
        public void SendMail(List<int> userIds,
                             string subject,
                             string content,
                             int? presentItemId,
                             int? presentStackedItemCode,
                             int? presentStackedItemCount,
                             int? presentCp,
                             int? presentGold,
                             int? repay_mail_id,
                             Action OnComplete)
        {
            var WebInterface = NetworkManager.GetInstance().Web.Interface;

            // Nullable present arguments are passed through as they are; a null one leaves that
            // attachment out of the request.
            var task = WebInterface.SendMailAsync(userIds,
                                            subject,
                                            content,
                                            presentItemId,
                                            presentStackedItemCode,
                                            presentStackedItemCount,
                                            presentCp,
                                            presentGold,
                                            repay_mail_id)
                .OnComplete(t =>
                {
                    // If the task did not complete, the handler returns before closing the waiting
                    // window or calling OnComplete.
                    if (t.IsCompleted == false)
                        return;
                    // The response carries member infos, which go to MemberInfoModel before the
                    // mail lists change.
                    MemberInfoModel.UpdateFromOutside(t.Result.MemberInfos);

                    // The response holds both a received mail, added to the ADMINISTRATION list,
                    // and the sent copy, added to the ALL sent list; both lookups need the entries
                    // built by the constructor.
                    ReceivedMailModel receivedMailModel = GetReceivedMailModel(MAIL_CATEGORY.ADMINISTRATION);
                    receivedMailModel.AddReceivedMailInfo(t.Result.ReceivedMailInfo);

                    SendMailModel sendMailModel = GetSendMailModel(SEND_MAIL_CATEGORY.ALL);
                    sendMailModel.AddSendMailInfo(t.Result.SentMailInfo);

                    CommunicationWaiting.CloseWnd();
                    if (OnComplete != null)
                    {
                        OnComplete();
                    }
                });

            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }

        /// <summary>
        /// 未読メール数/未受取メール数更新
        /// </summary>
        /// <param name="OnComplate"></param>
        public void RequestUncheckedMailCount(Action<MailModel> OnComplate)
        {
            // While the stamp is in the future, no request is made and the callback gets the
            // counts already stored.
            if (timeCanBeUncheckedMailCount > DateTime.Now)
            {
                if (OnComplate != null)
                {
                    OnComplate(this);
                }

                return;
            }

            // The stamp is moved forward before the request starts, so with a span of 30 seconds
            // any call in the next 30 seconds returns stored counts, whether or not this request
            // succeeds.
            timeCanBeUncheckedMailCount = DateTime.Now;
            timeCanBeUncheckedMailCount = timeCanBeUncheckedMailCount.Add(ModelConstants.UT_UncheckedMailCount);

            var WebInterface = NetworkManager.GetInstance().Web.Interface;

            var task = WebInterface.GetUncheckedMailCountAsync()
                .OnComplete(t =>
                {
                    if (t.IsCompleted == false)
                        return;

                    // Both counts come from the same response and replace the stored values before
                    // the callback sees them.
                    UnreadMailCount = t.Result.UnreadMailCount;
                    UnreceivedMailCount = t.Result.UnreceivedMailCount;
                    CommunicationWaiting.CloseWnd();
                    if (OnComplate != null)
                    {
                        OnComplate(this);
                    }
                });

            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }

        /// <summary>
        /// Follows the same steps as SendMail with the administration endpoint, except that no
        /// member infos are updated.
        /// </summary>
        public void SendSystemMail(string subject, string content, int repayMailId, Action OnComplete)
        {
            var WebInterface = NetworkManager.GetInstance().Web.Interface;

            var task = WebInterface.SendMailToAdministrationAsync(subject, content, repayMailId)
                .OnComplete(t =>
                {
                    if (t.IsCompleted == false)
                        return;

                    var receivedMailModel = GetReceivedMailModel(MAIL_CATEGORY.ADMINISTRATION);
                    receivedMailModel.AddReceivedMailInfo(t.Result.ReceivedMailInfo);

                    var sendMailModel = GetSendMailModel(SEND_MAIL_CATEGORY.ALL);
                    sendMailModel.AddSendMailInfo(t.Result.SentMailInfo);

                    CommunicationWaiting.CloseWnd();
                    if (OnComplete != null)
                    {
                        OnComplete();
                    }
                });

            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }
    }
}
