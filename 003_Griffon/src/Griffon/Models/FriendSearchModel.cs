/*
 * Searches for friends by name and keeps the matches as this shared model's member list. A repeat
 * search for the same name inside the UT_FriendSearch window skips the server and only re-notifies
 * listeners. A different name always fetches, whatever the timer says.
 */
using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class FriendSearchModel : MemberInfoListModel
	{
		private DateTime timeCanBeRequested = DateTime.MinValue;
		public string SearchName { get; private set; }

		public FriendSearchModel()
			: base()
		{
		}

		public static FriendSearchModel Get()
		{
			return SingletonClass< Database >.GetInstance().GetModel<FriendSearchModel>("FriendSearchModel");
		}

		public void Request( string name, Action<FriendSearchModel> OnComplete )
		{
			// リクエスト制限時間内で、かつ、名前が同じなら情報を更新せずに終了する
			if( SearchName == name && timeCanBeRequested > DateTime.Now )
			{
				Refresh();

				if( OnComplete != null )
					OnComplete( this );
				return;
			}
			// The name is stored before the response arrives, so a second call with the same name
			// during the window is served from the cache.
			SearchName = name;
			timeCanBeRequested = DateTime.Now;
			timeCanBeRequested = timeCanBeRequested.Add( ModelConstants.UT_FriendSearch );

			//通信を開始する
			Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.StartTask(
				Game.Manager.ManagerBase< NetworkManager >.GetInstance().Web.Interface.SearchForFriendsAsync( name )
				.OnComplete(
				( t ) =>
					{
						if( !t.IsCompleted )
						{
							return;
						}

						// 友達の検索情報を更新する
						RemoveMember();
						// Old results are cleared before the new matches are added, so an empty
						// response leaves an empty list.
						UpdateMember( t.Result.FriendInfos );

						CommunicationWaiting.CloseWnd();
						Refresh();
						if( OnComplete != null )
							OnComplete( this );
					}
				)
			 );

			CommunicationWaiting.OpenWnd();
		}
	}
}
