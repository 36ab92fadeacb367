using System;
using System.Collections.Generic;
using Game.Manager;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// Client copy of the player's received mail for one category, keyed and ordered by mail id,
	/// the counterpart of SendMailModel. A fetch is throttled by UT_ReceivedMailInfos; each one
	/// tells OnResetReceivedTime (so MailModel can reset the other categories), then the new list
	/// and its unread count.
	/// </summary>
	public class ReceivedMailModel : IDisposable
	{
		/// <summary>Earliest time a new server fetch is allowed; MinValue means fetch on the next Request.</summary>
		DateTime timeCanBeReceivedMailList = DateTime.MinValue;

		public event Action<ReceivedMailModel> OnUpdateReceivedMailList;
		public event Action<ReceivedMailModel> OnUpdateReceivedCount;
		public event Action<ReceivedMailModel> OnResetReceivedTime;

		public MAIL_CATEGORY Category { get; private set; }
		public SortedList<int, ReceivedMailModelInfo> ReceivedMailList { get; private set; }

		public ReceivedMailModel(MAIL_CATEGORY category)
		{
			Category = category;
			ReceivedMailList = new SortedList<int, ReceivedMailModelInfo>();
		}

		/// <summary>The mails not read yet.</summary>
		public int ReceivedUnreadCount
		{
			get
			{
				int count = 0;
				foreach (var m in ReceivedMailList)
				{
					if (!m.Value.IsRead) { count++; }
				}
				return count;
			}
		}

		/// <summary>Only clears the throttle so the next Request fetches again; the cached list is kept.</summary>
		public void Reset()
		{
			timeCanBeReceivedMailList = DateTime.MinValue;
		}

		public void Dispose()
		{
			ClearReceivedMailList();
			OnUpdateReceivedMailList = null;
			OnUpdateReceivedCount = null;
			OnResetReceivedTime = null;
		}

		/// <summary>Within the throttle window this only re-raises OnUpdateReceivedMailList with the cached list.</summary>
		public void Request()
		{
			if (timeCanBeReceivedMailList > DateTime.Now)
			{
				if (OnUpdateReceivedMailList != null)
				{
					OnUpdateReceivedMailList(this);
				}
				return;
			}

			timeCanBeReceivedMailList = DateTime.Now.Add(ModelConstants.UT_ReceivedMailInfos);

			var web = ManagerBase<NetworkManager>.GetInstance().Web;
			var task = web.Interface
				.GetReceivedMailInfosAsync((int)Category)
				.OnComplete(t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}

					if (OnResetReceivedTime != null)
					{
						OnResetReceivedTime(this);
					}
					UpdateListAll(t.Result.ReceivedMailInfos);
					CommunicationWaiting.CloseWnd();

					if (OnUpdateReceivedMailList != null)
					{
						OnUpdateReceivedMailList(this);
					}
					if (OnUpdateReceivedCount != null)
					{
						OnUpdateReceivedCount(this);
					}
				});
			web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		public void ClearReceivedMailList()
		{
			foreach (var m in ReceivedMailList)
			{
				m.Value.Dispose();
			}
			ReceivedMailList.Clear();
		}

		/// <summary>Replaces the whole list with the server's; a null list leaves it untouched.</summary>
		public void UpdateListAll(List<ReceivedMailInfo> update_list)
		{
			if (update_list == null) { return; }

			ClearReceivedMailList();

			foreach (var m in update_list)
			{
				AddReceivedMailInfo(m);
			}
		}

		/// <summary>A repeated id updates the entry in place.</summary>
		public void AddReceivedMailInfo(ReceivedMailInfo info)
		{
			if (info == null) { return; }

			ReceivedMailModelInfo mail_info = null;
			if (!ReceivedMailList.TryGetValue(info.Id, out mail_info))
			{
				mail_info = new ReceivedMailModelInfo();
				ReceivedMailList.Add(info.Id, mail_info);
			}

			mail_info.UpdateMailInfo(info, this);
		}

		public ReceivedMailModelInfo FindMailInfo(int id)
		{
			ReceivedMailModelInfo mail_info = null;
			ReceivedMailList.TryGetValue(id, out mail_info);
			return mail_info;
		}
	}
}
