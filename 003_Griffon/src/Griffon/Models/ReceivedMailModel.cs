using System;
using System.Collections.Generic;
using Game.Manager;
using Solleren.Griffon.Network;
using Solleren.IteratorTasks;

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
		/// <summary>The equipment items the mails trade (as the last fetch sent them), looked up by item id.</summary>
		public List<PossessionItemInfo> ReceivedEquipItemList { get; private set; }

		public ReceivedMailModel(MAIL_CATEGORY category)
		{
			Category = category;
			ReceivedMailList = new SortedList<int, ReceivedMailModelInfo>();
			ReceivedEquipItemList = new List<PossessionItemInfo>();
		}

		/// <summary>The mails whose attachment was not received yet.</summary>
		public int UnreceivedPresentCount
		{
			get
			{
				int count = 0;
				foreach (var m in ReceivedMailList)
				{
					if (m.Value.IsRemainedPresents) { count++; }
				}
				return count;
			}
		}

		public PossessionItemInfo FindTradeItem(int item_id)
		{
			return ReceivedEquipItemList.Find(item => item.Info.Id == item_id);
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
					if (t.Result.ItemInfos != null)
					{
						ReceivedEquipItemList = t.Result.ItemInfos.ConvertAll(i => new PossessionItemInfo(i));
					}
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
	
		/// <summary>Marks the mail read on the server; false when it was read already (nothing is sent).</summary>
		public bool ReadMail(ReceivedMailModelInfo info)
		{
			if (info.IsRead)
			{
				return false;
			}
			SendMailRequest(web => web.Interface.ReadMailsAsync(new List<int> { info.Id }), r => r.ReceivedMailInfos, null, null);
			return true;
		}

		/// <summary>Marks every unread mail read; with none, OnComplete runs at once.</summary>
		public void ReadMails(Action OnComplete, Action OnError)
		{
			var ids = new List<int>();
			foreach (var m in ReceivedMailList)
			{
				if (!m.Value.IsRead) { ids.Add(m.Key); }
			}
			if (ids.Count == 0)
			{
				if (OnComplete != null) { OnComplete(); }
				return;
			}
			SendMailRequest(web => web.Interface.ReadMailsAsync(ids), r => r.ReceivedMailInfos, OnComplete, OnError);
		}

		public void LockReceivedMail(int id, Action OnComplete)
		{
			SendMailRequest(web => web.Interface.LockReceivedMailsAsync(new List<int> { id }), r => r.ReceivedMailInfos, OnComplete, null);
		}

		public void UnlockReceivedMail(int id, Action OnComplete)
		{
			SendMailRequest(web => web.Interface.UnlockReceivedMailsAsync(new List<int> { id }), r => r.ReceivedMailInfos, OnComplete, null);
		}

		public void ReceivePresent(int id, Action OnComplete)
		{
			ReceivePresents(new List<int> { id }, OnComplete);
		}

		/// <summary>Receives every attachment not received yet.</summary>
		public void ReceivePresentsForTogether(Action OnComplete)
		{
			var ids = new List<int>();
			foreach (var m in ReceivedMailList)
			{
				if (m.Value.IsRemainedPresents) { ids.Add(m.Key); }
			}
			if (ids.Count == 0)
			{
				if (OnComplete != null) { OnComplete(); }
				return;
			}
			ReceivePresents(ids, OnComplete);
		}

		/// <summary>The received items, stacked items and user info go to their models.</summary>
		void ReceivePresents(List<int> ids, Action OnComplete)
		{
			SendMailRequest(web => web.Interface.ReceivePresentsAsync(ids), r =>
			{
				if (r.ItemInfos != null) { ItemInventoryModel.Get().AddItemList(r.ItemInfos); }
				if (r.StackedItemInfos != null) { r.StackedItemInfos.ForEach(StackItemModel.Get().UpdateStackedItem); }
				if (r.UserInfo != null) { UserInfoModel.UpdateFromOutside(r.UserInfo); }
				return r.ReceivedMailInfos;
			}, OnComplete, null);
		}

		/// <summary>The server answers with the category's whole list, which replaces this one.</summary>
		public void RemoveReceivedMail(int id, Action OnComplete)
		{
			RemoveReceivedMails(new List<int> { id }, OnComplete);
		}

		/// <summary>Removes the official mails that are neither locked nor hold an attachment still to receive.</summary>
		public void RemoveReceivedSystemMails(Action OnComplete)
		{
			var ids = new List<int>();
			foreach (var m in ReceivedMailList)
			{
				if (m.Value.IsOfficial && !m.Value.Locked && !m.Value.IsRemainedPresents) { ids.Add(m.Key); }
			}
			if (ids.Count == 0)
			{
				if (OnComplete != null) { OnComplete(); }
				return;
			}
			RemoveReceivedMails(ids, OnComplete);
		}

		void RemoveReceivedMails(List<int> ids, Action OnComplete)
		{
			var web = ManagerBase<NetworkManager>.GetInstance().Web;
			var task = web.Interface
				.RemoveReceivedMailsAsync((int)Category, ids)
				.OnComplete(t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}
					UpdateListAll(t.Result.ReceivedMailInfos);
					CommunicationWaiting.CloseWnd();
					if (OnComplete != null) { OnComplete(); }
					if (OnUpdateReceivedMailList != null) { OnUpdateReceivedMailList(this); }
					if (OnUpdateReceivedCount != null) { OnUpdateReceivedCount(this); }
				});
			web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// Sends a request whose reply carries some mails: those this list holds are updated in place
		/// (each raises its OnMailUpdate), then the counts are told.
		/// </summary>
		void SendMailRequest<T>(Func<WebAPI, Task<T>> request, Func<T, List<ReceivedMailInfo>> mails, Action OnComplete, Action OnError)
		{
			var web = ManagerBase<NetworkManager>.GetInstance().Web;
			var task = request(web)
				.OnComplete(t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}
					List<ReceivedMailInfo> updated = mails(t.Result);
					if (updated != null)
					{
						foreach (var m in updated)
						{
							if (ReceivedMailList.ContainsKey(m.Id)) { AddReceivedMailInfo(m); }
						}
					}
					CommunicationWaiting.CloseWnd();
					if (OnComplete != null) { OnComplete(); }
					if (OnUpdateReceivedCount != null) { OnUpdateReceivedCount(this); }
				})
				.OnErrorAsOne(errors =>
				{
					CommunicationWaiting.CloseWnd();
					if (OnError != null) { OnError(); }
				});
			web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}
	}
}
