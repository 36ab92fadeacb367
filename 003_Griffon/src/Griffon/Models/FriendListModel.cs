/*
 * Keeps the friend list fetched from the server and sends friend actions, each as a network task.
 * A waiting window opens right after the task starts, and the success handler closes it, calls
 * Refresh and runs the optional callback. Request is limited by timeCanBeRequested; inside that
 * interval it refreshes and completes with the current members without a call. Member storage
 * (Users, RemoveMember, UpdateMember) comes from MemberInfoListModel. Sending a friend request
 * resets FriendPendingListModel's interval so that its next Request fetches again.
 */
using System;

using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// ユーザー情報モデル：フレンドリスト
	/// </summary>
	public class FriendListModel : MemberInfoListModel
	{
		#region Singleton

		/// <summary>
		/// Returns the shared instance registered in Database as "FriendListModel".
		/// </summary>
		static public FriendListModel Get()
		{
			return SingletonClass<Database>.GetInstance().GetModel<FriendListModel>("FriendListModel");
		}

		#endregion

		private DateTime timeCanBeRequested = DateTime.MinValue;

		#region Public

		/// <summary>
		/// モデルの情報をサーバから取得する
		/// </summary>
		/// <remarks>
		/// フレンド情報取得：GetFriendList
		/// </remarks>
		public void Request(Action<FriendListModel> OnComplete)
		{
			// Inside the interval, Refresh still runs, so listeners are notified even though no
			// data changed.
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
			// The interval starts before the fetch, so a failed fetch also blocks new requests
			// until ResetUpdateTime is called or the interval ends.
			timeCanBeRequested = timeCanBeRequested.Add(ModelConstants.UT_FriendList);
			var task = NetworkManager.GetInstance().Web.Interface.GetFriendListAsync()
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
			// Opened after StartTask; only the success branch of the handler closes it.
			CommunicationWaiting.OpenWnd();
		}

		public void ResetUpdateTime()
		{
			timeCanBeRequested = DateTime.MinValue;
		}

		/// <summary>
		/// ユーザの友達リストかどうか
		/// </summary>
		/// <returns><c>true</c>, if friend user was ised, <c>false</c> otherwise.</returns>
		/// <param name="id">Identifier.</param>
		public bool IsFriendUser(int id)
		{
			// Returns false when no members are loaded; otherwise it does a linear search by Id.
			if (Users == null)
			{
				return false;
			}
			return Users.Exists(
				(MemberInfoListModel.SimpleMemberInfo obj) =>
				{
					return (obj.Id == id);
				});
		}

		/// <summary>
		/// フレンドリクエストを送る
		/// </summary>
		/// <remarks>
		/// フレンドリクエストを送る：SendFriendRequest
		/// </remarks>
		/// <param name="id"></param>
		public void RequestFriend(int id, System.Action OnComplete = null)
		{
			var task = NetworkManager.GetInstance().Web.Interface.SendFriendRequestAsync(id)
				.OnComplete((t) =>
				{
					if (t.IsCompleted)
					{
						// A new outgoing request now exists, so the pending list's interval is
						// cleared to make its next Request fetch from the server.
						FriendPendingListModel.Get().ResetUpdateTime();
						CommunicationWaiting.CloseWnd();
						Refresh();
						CommonDialog.Open_Ok(StringTableHelper.GetStringData(GLOBAL.DATA_TYPE.INFO_TEXT, 1009), null);
						if (OnComplete != null)
						{
							OnComplete();
						}
					}
				});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// フレンドリクエストを削除
		/// </summary>
		/// <remarks>
		/// フレンドリクエストを削除：Unfriend
		/// </remarks>
		public void RequestRemoveFriend(int id, Action OnComplete = null)
		{
			var task = NetworkManager.GetInstance().Web.Interface.UnfriendAsync(id)
				.OnComplete((t) =>
				{
					if (t.IsCompleted)
					{
						CommunicationWaiting.CloseWnd();
						// The unfriended id is removed locally instead of refetching the whole
						// list.
						RemoveMember(id);
						Refresh();
						CommonDialog.Open_Ok(StringTableHelper.GetStringData(GLOBAL.DATA_TYPE.INFO_TEXT, 1010), null);
						if (OnComplete != null)
						{
							OnComplete();
						}
					}
				});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// コメントを更新
		/// </summary>
		/// <remarks>
		/// コメントを更新：UpdateUserComment
		/// </remarks>
		public void UpdateCommnet(string comment, Action OnComplete = null)
		{
			var task = NetworkManager.GetInstance().Web.Interface.UpdateUserCommentAsync(comment)
				.OnComplete((t) =>
				{
					if (t.IsCompleted)
					{
						CommunicationWaiting.CloseWnd();
						// The local comment changes only after the server confirms the update.
						UserInfoModel.Get().FriendComment = comment;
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

		/// <summary>
		/// If the server returns channel info, asks for confirmation; on OK, it runs the equipment
		/// check, then the party exit check, then moves to the chat lobby. Cancel does nothing, and
		/// without channel info only the waiting window closes.
		/// </summary>
		public static void WarpInToUser(int friend_id)
		{
			var task = NetworkManager.GetInstance().Web.Interface.WarpToFriendAsync(friend_id)
				.OnComplete((t) =>
				{
					if (t.IsCompleted)
					{
						if (t.Result.ChannelInfo != null)
						{
							CommonDialog.Open_OkCancel(
								StringTableHelper.GetStringData(GLOBAL.DATA_TYPE.INFO_TEXT, 1000),
								() =>
								{
									UserInfoModel.Get().CheckRemovedMainEquipmentItems(() =>
									{
										InstancePartyModel.Get().CheckPartyForExit(() =>
										{
											GameMainObject.GoToChatLobby(t.Result.ChannelInfo);
										});
									});
								},
								null
							);
						}
						CommunicationWaiting.CloseWnd();
					}
				});
			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}
		
		#endregion
	}
}
