/*
 * Caches the player's sent mail for one category as SendMailModelInfo entries keyed by mail id.
 * Request fetches the whole list from the server at most once per ModelConstants.UT_SentMailInfos
 * interval and otherwise answers from the cache. Lock, unlock and remove calls send ids to the
 * server and fold the returned mail data back in. Each server call opens the communication waiting
 * window when it starts and closes it in the completion handler.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Game.Manager;

namespace Griffon.Models
{
	public class SendMailModel : IDisposable
	{
		/// <summary>
		/// Before this time, Request answers from the cache; MinValue forces a fetch.
		/// </summary>
		DateTime timeCanBeSendMailList = DateTime.MinValue;
		public event Action<SendMailModel> OnUpdateSendMailList;
		public SEND_MAIL_CATEGORY? Category { get; private set; }
		public SortedList<int, SendMailModelInfo> SendMailList { get; private set; }

		public SendMailModel(SEND_MAIL_CATEGORY category)
		{
			Category = category;
			SendMailList = new SortedList<int, SendMailModelInfo>();
		}

		public void Reset()
		{
			timeCanBeSendMailList = DateTime.MinValue;
		}

		public void Dispose()
		{
			ClearSendMailList ();
			OnUpdateSendMailList = null;
		}

		public void Request()
		{
			// Inside the window, the listener fires at once with the current list and no fetch is
			// made.
			if(timeCanBeSendMailList > DateTime.Now)
			{
				if(OnUpdateSendMailList != null)
				{
					OnUpdateSendMailList(this);
				}
				return;
			}

			// Set before sending, so a repeated Request while the fetch is pending is answered
			// from the current list, which may still be empty.
			timeCanBeSendMailList = DateTime.Now;
			timeCanBeSendMailList = timeCanBeSendMailList.Add(ModelConstants.UT_SentMailInfos);

			var web = ManagerBase<NetworkManager>.GetInstance().Web;
			var task = web.Interface
				.GetSentMailInfosAsync()
					.OnComplete (t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}

					UpdateListAll (t.Result.SentMailInfos);
					CommunicationWaiting.CloseWnd();

					if(OnUpdateSendMailList != null)
					{
						OnUpdateSendMailList(this);
					}
				});
			web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		public void ClearSendMailList()
		{
			foreach(var m in SendMailList)
			{
				m.Value.Dispose();
			}
			SendMailList.Clear ();
		}

		public void UpdateListAll(List<SentMailInfo> update_list)
		{
			// A null list leaves the cache as it was, while an empty list clears it.
			if(update_list == null) { return; }

			// Existing entries are disposed and rebuilt, so mails missing from the new list
			// disappear.
			ClearSendMailList ();

			foreach(var m in update_list)
			{
				AddSendMailInfo(m);
			}
		}

		public void AddSendMailInfo(SentMailInfo info)
		{
			if(info == null) { return; }

			SendMailModelInfo mail_info = null;
			// A new id gets a new entry, and a known id reuses its existing entry.
			if(!SendMailList.TryGetValue(info.Id, out mail_info))
			{
				mail_info = new SendMailModelInfo();
				SendMailList.Add(info.Id, mail_info);
			}
			
			mail_info.UpdateMailInfo(info, this);
		}

		public SendMailModelInfo FindMailInfo(int id)
		{
			SendMailModelInfo mail_info = null;
			if(!SendMailList.TryGetValue(id, out mail_info))
			{
				return null;
			}
			return mail_info;
		}

		public void UpdateMailInfo(SentMailInfo info)
		{
			if(info == null) { return; }

			SendMailModelInfo mail_info;
			// An unknown id is added rather than ignored, so this behaves the same as
			// AddSendMailInfo.
			if(!SendMailList.TryGetValue(info.Id, out mail_info))
			{
				AddSendMailInfo(info);
				return;
			}

			mail_info.UpdateMailInfo(info, this);
		}

		public void UpdateMailInfos(List<SentMailInfo> update_list)
		{
			if(update_list == null) { return; }

			foreach(var m in update_list)
			{
				UpdateMailInfo(m);
			}
		}

		public void DeleteMailInfo(SentMailInfo info)
		{
			if(info == null) { return; }
			SendMailModelInfo mail_info = null;
			if(SendMailList.TryGetValue(info.Id, out mail_info))
			{
				// The entry is disposed before it is removed; an id not in the cache is ignored.
				mail_info.Dispose ();
				SendMailList.Remove(info.Id);
			}
		}

		public void DeleteMailInfos(List<SentMailInfo> delete_list)
		{
			if(delete_list == null) { return; }

			foreach(var m in delete_list)
			{
				DeleteMailInfo(m);
			}
		}

		public void LockSendMail(int id, Action OnComplete)
		{
			LockSendMails (new List<int> () { id }, OnComplete);
		}

		public void LockSendMails(List<int> ids, Action OnComplete)
		{
			var web = ManagerBase<NetworkManager>.GetInstance().Web;
			var task = web.Interface
				.LockSentMailsAsync(ids)
				.OnComplete (t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}
					// Only the returned mails are merged; the others keep their cached state.
					UpdateMailInfos(t.Result.SentMailInfos);
					CommunicationWaiting.CloseWnd();

					if(OnComplete != null)
					{
						OnComplete();
					}
				});
			web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		public void UnlockSendMail(int id, Action OnComplete)
		{
			UnlockSendMails (new List<int> () { id }, OnComplete);
		}

		public void UnlockSendMails(List<int> ids, Action OnComplete)
		{
			var web = ManagerBase<NetworkManager>.GetInstance().Web;
			var task = web.Interface
				.UnlockSentMailsAsync(ids)
				.OnComplete (t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}
					UpdateMailInfos(t.Result.SentMailInfos);
					CommunicationWaiting.CloseWnd();

					if(OnComplete != null)
					{
						OnComplete();
					}
				});
			web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		public void RemoveSendMail(int id, Action OnComplete)
		{
			RemoveSendMails (new List<int> () { id }, OnComplete);
		}

		public void RemoveSendMails(List<int> ids, Action OnComplete)
		{
			var web = ManagerBase<NetworkManager>.GetInstance().Web;
			var task = web.Interface
				.RemoveSentMailsAsync(ids)
				.OnComplete (t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}
					// The response replaces the whole cache, so removed mails vanish. OnComplete
					// runs before the list listeners are notified.
					UpdateListAll(t.Result.SentMailInfos);
					CommunicationWaiting.CloseWnd();

					if(OnComplete != null)
					{
						OnComplete();
					}

					if(OnUpdateSendMailList != null)
					{
						OnUpdateSendMailList(this);
					}
				});
			web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}
	}
}
