/*
 * Keeps a count of room notifications and tells listeners through OnChange when it is refreshed.
 * Request throttles server calls with a timestamp. Inside the window it only re-fires OnChange.
 * Otherwise it moves the window forward by the chat-room interval, starts the notification fetch,
 * and refreshes when that task completes. Reset reopens the window at once.
 */
using System;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

namespace Griffon.Models { 
	public class ChatRoomNotificationModel : IDisposable, IModel
	{
		public event Action<ChatRoomNotificationModel>		OnChange;

		public int MyRoomNotifiCount { get; private set; }

		DateTime timeCanBeRequested = DateTime.MinValue;

		public ChatRoomNotificationModel()
		{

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
			timeCanBeRequested = DateTime.MinValue;
		}
		public void Request()
		{
			if( timeCanBeRequested > DateTime.Now ){
				Refresh();
				return;
			}

			// The window is moved before the fetch starts, so calls made while it is pending only
			// refresh.
			timeCanBeRequested = DateTime.Now;
			timeCanBeRequested+= ModelConstants.UT_ChatRoomNotification;

			GWAPIInterface wapi = NetworkManager.GetInstance().Web.Interface;

			Task resp_task = wapi.GetNotificationInfosAsync().OnComplete((Task<GetNotificationInfosResponse> t) => {
				if( !t.IsCompleted ){ return; }

				MyRoomNotifiCount = 10;

				Refresh();
			});
			NetworkManager.GetInstance().Web.StartTask(resp_task);
		}

		public static ChatRoomNotificationModel Get()
		{
			return Database.GetInstance().GetModel<ChatRoomNotificationModel>("ChatRoomNotification");
		}
	}
}
