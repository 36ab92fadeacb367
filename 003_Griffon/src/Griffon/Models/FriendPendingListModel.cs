/*
 * Keeps the list of outgoing friend requests with the same pattern as the friend list: a limited
 * fetch, a waiting window that opens after each task starts and closes on success, then Refresh
 * and an optional callback. Cancelling a request removes that id locally once the server confirms.
 * FriendListModel.RequestFriend clears this model's interval so that a newly sent request appears
 * on the next Request.
 */
using System;

using Solleren.Griffon.Network;

namespace Griffon.Models
{
    /// <summary>
    /// ユーザー情報モデル：フレンド申請中リスト
    /// </summary>
    public class FriendPendingListModel : MemberInfoListModel
    {
        #region Singleton

        static public FriendPendingListModel Get()
        {
            return SingletonClass<Database>.GetInstance().GetModel<FriendPendingListModel>("FriendPendingListModel");
        }

        #endregion

        private DateTime timeCanBeRequested = DateTime.MinValue;

        #region Public

        /// <summary>
        /// モデルの情報をサーバから取得する
        /// </summary>
        /// <remarks>
        /// フレンド申請中情報取得：GetOutgoingFriendRequests
        /// </remarks>
		public void Request(Action<FriendPendingListModel> OnComplete)
		{
			// Inside the interval, the current members are reported again through Refresh and the
			// callback without a network call.
			if (timeCanBeRequested > DateTime.Now)
			{
				Refresh();
				if (OnComplete != null)
				{
					OnComplete(this);
				}
				return;
			}
			timeCanBeRequested = DateTime.Now;
			// Set before the fetch starts, so ResetUpdateTime is the only way to force an earlier
			// refetch.
			timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_FriendPendingList);
			var task = NetworkManager.GetInstance().Web.Interface.GetOutgoingFriendRequestsAsync()
				.OnComplete((t) =>
				{
					if (t.IsCompleted)
					{
						RemoveMember();
						UpdateMember(t.Result.FriendInfos);
						CommunicationWaiting.CloseWnd();
						Refresh();
						if (OnComplete != null)
						{
							OnComplete(this);
						}
					}
				});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

        public void ResetUpdateTime()
        {
            timeCanBeRequested = DateTime.MinValue;
        }

		/// <summary>
		/// フレンドリクエストをキャンセル
		/// </summary>
		/// <remarks>
		/// フレンドリクエストをキャンセル：DeleteOutgoingFriendRequest
		/// </remarks>
		public void RequestCancelPending(int id, Action OnComplete = null)
		{
			var task = NetworkManager.GetInstance().Web.Interface.DeleteOutgoingFriendRequestAsync(id)
				.OnComplete((t) =>
				{
					if (t.IsCompleted)
					{
						// Removing the id locally keeps the list in step with the server without
						// refetching it.
						RemoveMember(id);
						CommunicationWaiting.CloseWnd();
						Refresh();
						if (OnComplete != null)
						{
							OnComplete();
						}
					}
				});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		#endregion

	}
}
