/*
 * After a battle, asks the server which of the given battle member ids are not yet friends, and
 * keeps them in ResultFriendList. It can also send a friend request to one of them. Neither call
 * is throttled, so each one contacts the server and shows the communication-waiting window.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using UnityEngine;
using Game.Manager;

namespace Griffon.Models
{
	/// <summary>
	/// このバトルで一緒に戦った友人申請をするメンバーリストの情報を提供するモデル
	/// </summary>
	public class ResultFriendRequestModel : MemberInfoListModel
	{
		public List< FriendInfo > ResultFriendList{ get; private set; }

		/// <summary>
		/// True only when candidates exist; a null or empty list both count as none.
		/// </summary>
		private bool existFriendCandidate
		{
			get
			{
				return ResultFriendList != null && ResultFriendList.Count != 0;
			}
		}

		public ResultFriendRequestModel()
			: base()
		{
		}

		public static ResultFriendRequestModel Get()
		{
			return SingletonClass< Database >.GetInstance().GetModel< ResultFriendRequestModel >( "ResultFriendRequestModel" );
		}

		/// <summary>
		/// バトルメンバーの情報から、まだフレンドになってないメンバーをリクエストを送る対象とする
		/// </summary>
		/// <param name="battleMembers">バトルメンバー</param>
		public void FilteringNotFriendBattleMember( List< int > battleMembers, Action< bool > OnComplete )
		{
			//通信を開始する
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.StartTask(
				Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.Interface.GetNotFriendListAsync( battleMembers )
				.OnComplete(
				delegate( Solleren.IteratorTasks.Task< GetNotFriendListResponse > t )
					{
						if( !t.IsCompleted )
						{
							return;
						}
						// The window closes before the list is updated and listeners are notified.
						CommunicationWaiting.CloseWnd();

						// An empty response stores null, not an empty list. For example, 0 friend
						// infos gives a null list and a callback of false.
						if( t.Result.FriendInfos.Count != 0 )
						{
							// A fresh list per response, so earlier results are never merged in.
							ResultFriendList = new List< FriendInfo >();
							ResultFriendList.AddRange( t.Result.FriendInfos );
						}
						else
						{
							ResultFriendList = null;
						}

						Refresh();
						if( OnComplete != null )
							OnComplete( existFriendCandidate );
					}
				)
				);
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// 友人登録をリクエストする
		/// </summary>
		/// <param name="id">対象プレイヤーID</param>
		public void RequestFriend( int id, Action OnComplete )
		{
			//通信を開始する
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.StartTask(
				Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.Interface.SmartBefriendAsync( id )
				.OnComplete(
					( t ) =>
					{
						if( !t.IsCompleted )
						{
							return;
						}
						CommunicationWaiting.CloseWnd();

						Refresh();
						// Called without a null check, so callers must pass a non-null action.
						OnComplete();
					}
				)
				);
			CommunicationWaiting.OpenWnd();
		}
	}
}
