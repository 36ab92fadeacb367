/*
 * Keeps the list of friends available for rental as support members, shared through the Database
 * singleton. Request fetches it via RentableFriendsAsync, at most once per UT_SupportMemberList
 * window. ResetRequestTime lets the next call bypass that window.
 */
using System;
using UnityEngine;
using Game.Manager;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class SupportMemberListModel : MemberInfoListModel
	{
		/// <summary>
		/// Earliest time of the next server fetch; MinValue makes the first Request always fetch.
		/// </summary>
		private DateTime timeCanBeRequested = DateTime.MinValue;

		public  SupportMemberListModel()
			: base()
		{
		}

		/// <summary>
		/// リクエスト時間を設定し直す
		/// </summary>
		public void ResetRequestTime()
		{
			// Makes the next Request fetch from the server even inside the throttle window.
			timeCanBeRequested = DateTime.MinValue;
		}


		public static SupportMemberListModel Get()
		{
			return SingletonClass< Database >.GetInstance().GetModel<SupportMemberListModel>("SupportMemberListModel");
		}

		public void Request( Action<SupportMemberListModel> OnComplete )
		{
			{
				// リクエスト設計時間ではないなら、情報を更新せずに終了する
				if( timeCanBeRequested > DateTime.Now )
				{
					// Throttled: the caller still gets its callback, with the cached members.
					Refresh();

					if( OnComplete != null )
						OnComplete( this );
					return;
				}
				timeCanBeRequested = DateTime.Now;
				timeCanBeRequested = timeCanBeRequested.Add( ModelConstants.UT_SupportMemberList );
			}

			//通信を開始する
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.StartTask(
				Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.Interface.RentableFriendsAsync()
				.OnComplete(
					( t ) =>
					{
						if( !t.IsCompleted )
						{
							return;
						}

						// リストを更新する
						RemoveMember();
						// Cleared then refilled, so friends no longer rentable drop out.
						UpdateMember( t.Result.FriendInfos );

						CommunicationWaiting.CloseWnd();
						Refresh();
						if( OnComplete != null )
							OnComplete( this );
					}
				)
			 );

			// Opened after queuing; closed only when a completed task is handled.
			CommunicationWaiting.OpenWnd();
		}
	}
}
