/*
 * Holds the player's notifications, fetched from the server and split into two lists.
 * NotificationInfoList groups entries into NotificationListModels by kind, while the battle, home
 * and game room invitations go to NotificationActionList. Request throttles fetches with a
 * timestamp, and Polling, run as a coroutine, calls it on its own timer. Mark-as-read replies
 * carry the full notification set, which UpdateList rebuilds from. FlushMarkAsRead sends stacked
 * ids one at a time. Changes reach listeners through OnChange.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

namespace Griffon.Models { 

	public class NotificationModel : IDisposable, IModel
	{
		public event Action<NotificationModel>		OnChange;

		// リスト
		public List<NotificationListModel> NotificationInfoList { get; private set; }

		// XX招待通知のみのリスト
		public List<NotificationModelInfo> NotificationActionList { get; private set; }

		// アイテムイベント検知 for HomeQuest
		public bool IsEnableActionEvent { get; set; }

		// インスタンス生成時から持っていなくても
		// 全画面でアクセスできるように
		private static Action cda;

		//**********************************        
		// private
		private DateTime					timeCanBeRequested				= DateTime.MinValue;
		/// <summary>
		/// Next moment Polling may fire, kept apart from the request window so polling has its own
		/// timer.
		/// </summary>
		private DateTime					pollingTime						= DateTime.MinValue;
		/// <summary>
		/// Ids queued by StackMarkAsRead and sent later by FlushMarkAsRead.
		/// </summary>
		private List<int>					markAsReadStack					= new List<int>();

		// XX招待を開始したか？(true/false)
		public bool IsDuringActionEvent	{ get; set; } 
		//**********************************

		public NotificationModel()
		{
			NotificationInfoList	= new List<NotificationListModel>();
			NotificationActionList	= new List<NotificationModelInfo>(); 
		}

		public void Dispose()
		{
			OnChange = null;
		}

		public void Refresh()
		{
			if( OnChange != null )
			{
				OnChange(this);
			}
		}

		public void Save()
		{

		}

		public void Reset()
		{
			IsDuringActionEvent		= false;
			// Reset turns action-event detection on, while a new instance starts with it false.
			IsEnableActionEvent		= true;
			NotificationInfoList.Clear();
			NotificationActionList.Clear(); 
			timeCanBeRequested		= DateTime.MinValue;
		}

		public void UpdateList(List<NotificationInfo> list)
		{
			// Both lists are rebuilt from scratch on every server reply, so old groups are
			// disposed first.
			foreach(var v in NotificationInfoList)
			{
				v.Dispose();
			}
			NotificationInfoList.Clear();

			NotificationActionList.Clear(); 

			foreach(NotificationInfo info in list)
			{
				NotificationModelInfo model_info = new NotificationModelInfo();
				model_info.UpdateModel(info);

				// アイテム操作系通知を別のリストで保持しておく
				bool is_store_list = false;
				switch(model_info.Kind)
				{
				case NOTIFICATION_KIND.INVITATION_TO_BATTLE_ROOM:	// 協力プレー招待
				case NOTIFICATION_KIND.INVITATION_TO_HOME_ROOM:		// ホームクエスト招待
				case NOTIFICATION_KIND.INVITATION_TO_GAME_ROOM:		// ミニゲーム招待
					is_store_list=true;
					break;
				};


				if( is_store_list == false )
				{
					// list_model stays null for system messages and room invitations, so each such
					// entry gets its own group; other kinds join the group of their kind, so three
					// friend requests make one group of three.
					NotificationListModel list_model = null;

					// システムメッセージの場合はリスト外に出さない
					if( model_info.Kind != NOTIFICATION_KIND.SYSTEM_MSG && 
						model_info.Kind != NOTIFICATION_KIND.INVITATION_TO_ROOM )
					{
						list_model = NotificationInfoList.Find( (obj) => obj.Kind == model_info.Kind );
					}

					if( list_model == null )
					{
						list_model = new NotificationListModel( model_info.Kind );
						NotificationInfoList.Add( list_model );
					}

					list_model.List.Add( model_info );
				}
				else
				{
					NotificationActionList.Add( model_info );
				}
			}
		}

		public void Request()
		{
			Request( () => { } );
		}

		/// <summary>
		/// OnComplete runs on a cache hit, on success, and when the task fails. A failure also
		/// reopens the request window so the next call can retry.
		/// </summary>
		public void Request(Action OnComplete)
		{
			if( timeCanBeRequested > DateTime.Now ){
				Refresh();
				OnComplete();
				return;
			}

			// The window moves forward before the call, so calls made during the fetch get the
			// held state instead of a second request.
			timeCanBeRequested = DateTime.Now;
			timeCanBeRequested+= ModelConstants.UT_Notification;

			GWAPIInterface wapi = NetworkManager.GetInstance().Web.Interface;

			// Each real request turns polling back on and clears the invitation-in-progress flag.
			DisablePolling = false;
			IsDuringActionEvent = false;

			Task resp_task = wapi.GetNotificationInfosAsync().OnComplete((Task<GetNotificationInfosResponse> t) => {
				if( !t.IsCompleted ){
					timeCanBeRequested = DateTime.MinValue;
					OnComplete();
					return;
				}

				UpdateList(t.Result.NotificationInfos);

				Refresh();

				OnComplete();
			});
			NetworkManager.GetInstance().Web.StartTask(resp_task);
		}

		/// <summary>
		/// Yields each frame until Request's callback runs; that callback also runs on the
		/// throttled and failed paths, so the wait always ends.
		/// </summary>
		public IEnumerator WaitNotificationUpdate()
		{
			bool	end = false;

			Request( () => { end = true; } );

			while(end==false)
			{
				yield return null;
			}

			yield break;
		}

		public bool DisablePolling{ get; set; }

		public IEnumerator Polling()
		{
			while(true)
			{
				// Polling pauses while DisablePolling is set or the network layer is handling an
				// error. It checks once a second, so a due poll fires within about a second;
				// Request may still serve held data if its own window is open.
				if(	pollingTime < DateTime.Now && DisablePolling == false &&
					NetworkManager.DuringErrorProcessing == false
				)
				{
					pollingTime = DateTime.Now;
					pollingTime+= ModelConstants.UT_NotificationPolling;
					Request();
				}

				yield return new UnityEngine.WaitForSeconds(1f);
			}
		}

		public void MarkAsRead(int notification_id)
		{

			GWAPIInterface wapi = NetworkManager.GetInstance().Web.Interface;

			// The reply holds the whole notification set, so the lists are rebuilt before the wait
			// window closes and listeners are told.
			Task resp_task = wapi.MarkAsReadAsync(notification_id).OnComplete( delegate(Task<MarkAsReadResponse> t) {
				if( !t.IsCompleted ) { return; }
					
				UpdateList(t.Result.NotificationInfos);

				CommunicationWaiting.CloseWnd();
				Refresh();
			});
			NetworkManager.GetInstance().Web.StartTask(resp_task);
			CommunicationWaiting.OpenWnd();
		}

		public void StackMarkAsRead(int notification_id)
		{
			markAsReadStack.Add(notification_id);
		}

		public IEnumerator FlushMarkAsRead()
		{
			GWAPIInterface api = NetworkManager.GetInstance().Web.Interface;

			CommunicationWaiting.OpenWnd();

			bool	isTaskEnd;
			bool	isError;
			// Ids are sent in order, each loop waiting frame by frame for its task, and a failure
			// ends the loop early. The stack is cleared afterwards either way, so unsent ids are
			// not kept.
			foreach(int notification_id in markAsReadStack)
			{
				isTaskEnd	= false;
				isError		= false;

				Task resp_task = api.MarkAsReadAsync(notification_id).OnComplete((Task<MarkAsReadResponse> t) => {
					if( !t.IsCompleted )
					{
						isError	= true;
					}
					else
					{
						UpdateList(t.Result.NotificationInfos);
					}

					isTaskEnd = true;
				});
				NetworkManager.GetInstance().Web.StartTask(resp_task);

				while(isTaskEnd==false)
				{
					yield return null;
				}

				if(isError)
				{
					break;
				}
			}

			Refresh();
			markAsReadStack.Clear();

			CommunicationWaiting.CloseWnd();
		}

		public void RemoveNotifycation(NOTIFICATION_KIND kind, int? user_id, int? guild_id)
		{
			if( kind == NOTIFICATION_KIND.SYSTEM_MSG )
			{
				return;
			}

			NotificationListModel	list_model	=	NotificationInfoList.Find( (obj) => obj.Kind == kind );
			if(list_model == null){ return; }

			// Only friend and guild-join groups lose entries here, matched by sender user or guild
			// id; for other kinds the group is left as it is.
			switch(kind)
			{
			case NOTIFICATION_KIND.IS_FRIEND:
				if( user_id.HasValue == false ){ return; }
				list_model.List.RemoveAll( (obj) => obj.SenderUserId.HasValue && obj.SenderUserId.Value == user_id.Value );
				break;

			case NOTIFICATION_KIND.GUILD_JOIN:
				if( guild_id.HasValue == false ){ return; }
				list_model.List.RemoveAll( (obj) => obj.SenderGuildId.HasValue && obj.SenderGuildId.Value == guild_id.Value );
				break;
			}

			// 削除
			if(list_model.List.Count == 0) {
				NotificationInfoList.Remove(list_model);
			}

			Refresh();
		}

		public void RemoveNotificationList(NOTIFICATION_KIND kind)
		{
			foreach(var v in NotificationInfoList)
			{
				if( v.Kind == kind )
				{
					// Disposing clears each matching group's entries before the groups themselves
					// are removed from the list.
					v.Dispose();
				}
			}

			NotificationInfoList.RemoveAll( (obj) => obj.Kind == kind );

			Refresh();
		}

		/// <summary>
		/// Unlike the other removals, the action list changes here without calling Refresh.
		/// </summary>
		public void RemoveNotificationActionList(int notification_id)
		{
			NotificationActionList.RemoveAll( (obj) => obj.Id == notification_id );
		}

		public void ClearNotificationActionList()
		{
			NotificationActionList.Clear(); 
		}

		public static NotificationModel Get()
		{
			return Database.GetInstance().GetModel<NotificationModel>("Notification");
		}
	}
}
