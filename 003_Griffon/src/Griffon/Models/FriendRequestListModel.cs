/*
 * Keeps the player's incoming friend requests as a member list, held as one shared instance from
 * the Database singleton. Request fetches the pending list from the web interface, but only once
 * per UT_FriendRequestList window; inside that window it just re-notifies listeners with the
 * cached members. Polling is a coroutine that calls Request in the background on a timer, without
 * the communication-waiting window. RequestAllow and RequesReject send an accept or refuse for one
 * id, then drop that member locally.
 */
using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class FriendRequestListModel : MemberInfoListModel
	{
		/// <summary>
		/// Earliest time a new fetch may go to the server; starting at MinValue makes the first
		/// Request always fetch.
		/// </summary>
		private DateTime timeCanBeRequested = DateTime.MinValue;
		private DateTime pollingTime = DateTime.MinValue;

		public FriendRequestListModel()
			: base()
		{
		}

		public static FriendRequestListModel Get()
		{
			return SingletonClass< Database >.GetInstance().GetModel<FriendRequestListModel>("FriendRequestListModel");
		}

		public System.Collections.IEnumerator Polling()
		{
			while( true )
			{
				// 定期ポーリングする
				if( pollingTime < DateTime.Now )
				{
					// The next poll time is set before calling Request, so the 1-second loop does
					// not fire again while this fetch is in flight.
					pollingTime = DateTime.Now.Add( ModelConstants.UT_FriendPendingListPolling );

					// No callback, and isPolling true, so the waiting window is neither opened nor
					// closed for background refreshes.
					Request( null, true );
				}

				yield return new UnityEngine.WaitForSeconds( 1.0f );
			}
		}

		public void Request( Action<FriendRequestListModel> OnComplete, bool isPolling )
		{
			{
				// リクエスト設計時間ではないなら、情報を更新せずに終了する
				if( timeCanBeRequested > DateTime.Now )
				{
					// Throttled: the cached members are re-broadcast so callers get the same
					// notification as after a real fetch.
					Refresh();

					if( OnComplete != null )
						OnComplete( this );
					return;
				}
				timeCanBeRequested = DateTime.Now;
				timeCanBeRequested = timeCanBeRequested.Add( ModelConstants.UT_FriendRequestList );
			}

			//通信を開始する
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.StartTask(
				Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.Interface.GetIncomingFriendRequestsAsync()
				.OnComplete(
				( t ) =>
					{
						// Only a completed task changes the list, closes the window or calls back.
						if( !t.IsCompleted )
						{
							return;
						}

						// 友達リクエストをもらった人のリストを更新する
						RemoveMember();
						// The list is cleared first, so people whose requests are no longer
						// pending drop out.
						UpdateMember( t.Result.FriendInfos );

						if( !isPolling )
							CommunicationWaiting.CloseWnd();
						Refresh();
						if( OnComplete != null )
							OnComplete( this );
					}
				)
			 );

			// The window is opened only after the task is queued; the completion handler closes
			// it.
			if( !isPolling )
				CommunicationWaiting.OpenWnd();
		}

		public void RequestAllow( int id, Action OnComplete )
		{
			//通信を開始する
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.StartTask(
				Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.Interface.AcceptIncomingFriendRequestAsync( id )
				.OnComplete(
				( t ) =>
				{
					if( !t.IsCompleted )
					{
						return;
					}

					// 友達リクエストの人を一人削除する
					RemoveMember( id );
					// 友達リストが更新されたので、友達リストの更新時間を再設定しておく
					FriendListModel.Get().ResetUpdateTime();
					CommunicationWaiting.CloseWnd();
					Refresh();
					if( null != OnComplete )
						OnComplete();
				}
				)
			 );

			CommunicationWaiting.OpenWnd();
		}

		public void RequesReject( int id, Action OnComplete )
		{
			//通信を開始する
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.StartTask(
				Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.Interface.RefuseIncomingFriendRequestAsync( id )
				.OnComplete(
				( t ) =>
				{
					if( !t.IsCompleted )
					{
						return;
					}

					// 友達リクエストの人を一人削除する
					RemoveMember( id );
					CommunicationWaiting.CloseWnd();
					Refresh();
					if( null != OnComplete )
						OnComplete();
				} )
			 );

			CommunicationWaiting.OpenWnd();
		}
	}
}
