/*
 * Keeps one shared list of guild join applicants and updates it through three web requests: fetch
 * all, accept one, reject one. Each request method builds a task with a completion callback,
 * starts it and then opens a waiting window. The callback closes that window, changes the shared
 * model, calls the caller's callback and finally calls Refresh on the model, so the caller sees
 * the updated list before the refresh.
 */
using System;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

namespace Griffon.Models
{
    /// <summary>
    /// ギルド加入申請者モデル
    /// </summary>
    public class GuildJoinRequestModel : MemberInfoListModel
    {
        /// <summary>
        /// 新規作成
        /// </summary>
        public GuildJoinRequestModel()
            : base()
        { }

        /// <summary>
        /// 取得
        /// </summary>
        public static GuildJoinRequestModel Get()
        {
            // Every method here works on this one instance from the database singleton, looked up
            // by that key, so changes made by one request are seen by all users of the model.
            return SingletonClass<Database>.GetInstance().GetModel<GuildJoinRequestModel>("GuildJoinRequestModel");
        }

        /// <summary>
        /// ギルド加入申請情報リスト(ギルド管理者専用)リクエスト
        /// </summary>
        public static void RequestGuildJoinRequest(System.Action<GuildJoinRequestModel> OnComplete)
        {
            var task = NetworkManager.GetInstance().Web.Interface.TransferApplicantsAsync()
                .OnComplete(
                    (t) =>
                    {
                        // An unfinished task leaves the model untouched and skips the caller's
                        // callback.
                        if (!t.IsCompleted) return;
                        GuildJoinRequestModel model = GuildJoinRequestModel.Get();

                        // Clearing before filling makes the list match the reply exactly: three
                        // stored applicants and a reply of two leaves two.
                        model.RemoveMember();
                        model.UpdateMember(t.Result.MemberInfos);

                        CommunicationWaiting.CloseWnd();

                        if (OnComplete != null)
                        {
                            OnComplete(model);
                        }

                        model.Refresh();
                    }
                );

            // The task only runs once started here; the waiting window opened next is closed
            // inside the completion callback.
            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }

        /// <summary>
        /// 加入申請承認
        /// </summary>
        public static void AcceptTransfer(int user_id, System.Action<string> OnComplete)
        {
            var task = NetworkManager.GetInstance().Web.Interface.AcceptTransferAsync(user_id)
                .OnComplete(
                    (t) =>
                    {
                        if (!t.IsCompleted) return;

                        CommunicationWaiting.CloseWnd();

                        GuildJoinRequestModel model = GuildJoinRequestModel.Get();
                        // Only the accepted user is removed locally; the list is not fetched
                        // again.
                        model.RemoveMember(user_id);

                        // The pending notification of kind TRANSFER_CANCEL for this user is
                        // dropped together with the applicant.
                        NotificationModel.Get().RemoveNotifycation(Solleren.Griffon.Network.NOTIFICATION_KIND.TRANSFER_CANCEL, user_id, null);

                        if (OnComplete != null)
                        {
                            // The callback always receives an empty string.
                            OnComplete(string.Empty);
                        }

                        model.Refresh();
                    }
                );

            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }

        /// <summary>
        /// 加入申請拒否
        /// </summary>
        public static void RejectTransfer(int user_id, System.Action<string> OnComplete)
        {
            var task = NetworkManager.GetInstance().Web.Interface.RejectTransferAsync(user_id)
                .OnComplete(
                    (t) =>
                    {
                        CommunicationWaiting.CloseWnd();

                        GuildJoinRequestModel model = GuildJoinRequestModel.Get();
                        // The rejected user is removed locally, the same way as in AcceptTransfer.
                        model.RemoveMember(user_id);

                        NotificationModel.Get().RemoveNotifycation(Solleren.Griffon.Network.NOTIFICATION_KIND.TRANSFER_CANCEL, user_id, null);
                        
                        if (OnComplete != null)
                        {
                            OnComplete(string.Empty);
                        }

                        model.Refresh();
                    }
                );


            NetworkManager.GetInstance().Web.StartTask(task);
            CommunicationWaiting.OpenWnd();
        }
    }
}
