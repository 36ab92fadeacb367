/*
 * Keeps the member list of recent matching partners from MatchingHistoryAsync, shared through the
 * Database singleton. Fetches are throttled by UT_QuestUserHistoryList. Inside the window the
 * cached list is re-broadcast and the callback still runs. Otherwise it fetches with the waiting
 * window shown.
 */
using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class QuestUserHistoryListModel : MemberInfoListModel
	{
		private DateTime timeCanBeRequested = DateTime.MinValue;

		public QuestUserHistoryListModel()
			: base()
		{
		}

		public static QuestUserHistoryListModel Get()
		{
			return SingletonClass< Database >.GetInstance().GetModel<QuestUserHistoryListModel>("QuestUserHistoryListModel");
		}

		public void Request( Action<QuestUserHistoryListModel> OnComplete )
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
				timeCanBeRequested = timeCanBeRequested.Add( ModelConstants.UT_QuestUserHistoryList );
			}

			//通信を開始する
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.StartTask(
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.Interface.MatchingHistoryAsync()
				.OnComplete(
					( t ) =>
					{
						if( !t.IsCompleted )
						{
							return;
						}

						// The previous partners are removed first, so the list mirrors exactly
						// what the server returned.
						RemoveMember();
						UpdateMember( t.Result.FriendInfos );

						CommunicationWaiting.CloseWnd();
						Refresh();
						if( OnComplete != null )
							OnComplete( this );
					}
				)
			 );

			// Opened after the task is queued; only a completed task closes it.
			CommunicationWaiting.OpenWnd();
		}
	}
}
