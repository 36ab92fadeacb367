using System;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

namespace Griffon.Models
{
	/// <summary>
	/// Whether some room asks for help (the home screen's quest help balloon), asked of the server
	/// at most once per UT_HomeQuestHelpNotification.
	/// </summary>
	public class HomeQuestHelpNotificationModel : IDisposable, IModel
	{
		public event Action<HomeQuestHelpNotificationModel> OnChange;

		public bool IsExistQuestHelp { get; private set; }

		DateTime timeCanBeRequested = DateTime.MinValue;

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

		/// <summary>Inside the interval, OnComplete gets the answer already held.</summary>
		public void Request(Action<HomeQuestHelpNotificationModel> OnComplete)
		{
			if( timeCanBeRequested > DateTime.Now ){
				if( OnComplete != null ) OnComplete(this);
				return;
			}
			timeCanBeRequested = DateTime.Now + ModelConstants.UT_HomeQuestHelpNotification;

			GWAPIInterface wapi = NetworkManager.GetInstance().Web.Interface;
			Task resp_task = wapi.GetHelpableRoomExistenceAsync().OnComplete((Task<GetHelpableRoomExistenceResponse> t) => {
				if( !t.IsCompleted ){ return; }

				IsExistQuestHelp = t.Result.Exist;
				Refresh();
				if( OnComplete != null ) OnComplete(this);
			});
			NetworkManager.GetInstance().Web.StartTask(resp_task);
		}

		public static HomeQuestHelpNotificationModel Get()
		{
			return Database.GetInstance().GetModel<HomeQuestHelpNotificationModel>("HomeQuestHelpNotificationModel");
		}
	}
}
