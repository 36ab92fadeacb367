/*
 * Keeps a member list filled from the server's friend list, shared through the Database singleton.
 * Request throttles fetches by UT_FriendSupportHistory and re-notifies listeners with cached
 * members inside the window. Polling is a coroutine that calls Request quietly on the same
 * interval. It checks once per second.
 */
using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class FriendSupportHistoryModel : MemberInfoListModel
	{
		private DateTime timeCanBeRequested = DateTime.MinValue;
		private DateTime pollingTime = DateTime.MinValue;

		public FriendSupportHistoryModel()
			: base()
		{
		}

		public static FriendSupportHistoryModel Get()
		{
			return SingletonClass< Database >.GetInstance().GetModel<FriendSupportHistoryModel>("FriendSupportHistoryModel");
		}

		public System.Collections.IEnumerator Polling()
		{
			while( true )
			{
				// 定期ポーリングする
				if( pollingTime < DateTime.Now )
				{
					// The poll interval is the same constant as the throttle. A poll that still
					// lands inside the throttle window only refreshes listeners.
					pollingTime = DateTime.Now.Add( ModelConstants.UT_FriendSupportHistory );

					// A background poll passes no callback and shows no waiting window.
					Request( null, true );
				}

				yield return new UnityEngine.WaitForSeconds( 1.0f );
			}
		}

		public void Request( Action<FriendSupportHistoryModel> OnComplete, bool isPolling )
		{
			{
				// リクエスト設計時間ではないなら、情報を更新せずに終了する
				if( timeCanBeRequested > DateTime.Now )
				{
					Refresh();

					if( OnComplete != null )
						OnComplete( this );
					return;
				}
				timeCanBeRequested = DateTime.Now;
				timeCanBeRequested = timeCanBeRequested.Add( ModelConstants.UT_FriendSupportHistory );
			}

			//通信を開始する
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.StartTask(
				Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.Interface.GetFriendListAsync()
				.OnComplete(
					( t ) =>
					{
						if( !t.IsCompleted )
						{
							return;
						}

						// 友達の情報を更新する
						RemoveMember();
						UpdateMember( t.Result.FriendInfos );

						// A window is closed only for the calls that opened one, the non-polling
						// calls.
						if( !isPolling )
							CommunicationWaiting.CloseWnd();
						Refresh();
						if( OnComplete != null )
							OnComplete( this );
					}
				)
			 );

			if( !isPolling )
				CommunicationWaiting.OpenWnd();
		}
	}
}
