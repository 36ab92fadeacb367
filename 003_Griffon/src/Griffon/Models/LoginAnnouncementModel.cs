/*
 * Fetches login announcements from the server and, as a coroutine, shows them one window at a
 * time. LoginAnnouncementProcess starts the request through GetLoginAnnouncement and then polls
 * IsRequesting each frame until the request's completion or error handler clears it. needNotify,
 * set by the completion handler, decides whether any window opens. A plain announcement whose id
 * is already in dismissedAnnouncements is skipped, and each one shown is added to that list once
 * its window closes, so a later run on this instance skips it. Item announcements have no such
 * check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using UnityEngine;
using Game.Manager;

namespace Griffon.Models
{
	public class LoginAnnouncementModel : IDisposable, IModel
	{
		public List<ItemLoginAnnouncement> ItemLoginAnnouncements;
		public List<LoginAnnouncement> LoginAnnouncements;

		/// <summary>
		/// Ids of plain announcements whose window has been closed; kept in memory on this instance
		/// only.
		/// </summary>
		private List<int> dismissedAnnouncements = new List<int>();
		private bool needNotify;

		public LoginAnnouncementModel()
		{
		}

		private bool IsRequesting { get; set; }

		public static LoginAnnouncementModel Get()
		{
			return SingletonClass<Database>.GetInstance().GetModel<LoginAnnouncementModel>("LoginAnnouncement");
		}

		public IEnumerator LoginAnnouncementProcess()
		{
			GetLoginAnnouncement();

			// The coroutine moves on only after the OnComplete or OnErrorAsOne handler sets
			// IsRequesting back to false; the error path leaves needNotify as it was.
			while (IsRequesting)
			{
				yield return null;
			}

			if (!needNotify)
			{
				yield break;
			}

			if (LoginAnnouncements != null && LoginAnnouncements.Count > 0)
			{
				for (var i = 0; i < LoginAnnouncements.Count; i++)
				{
					var loginAnnouncement = LoginAnnouncements[i];
	
					// 見たかどうか
					if (dismissedAnnouncements.Contains(loginAnnouncement.Id))
					{
						continue;
					}

					LoginAnnouncementWindow window = null;

					LoginAnnouncementWindow.OpenWindow((wnd) =>
					{
						window = wnd;
						window.Setup(loginAnnouncement);
						window.Open();
					});

					// window is assigned only inside the OpenWindow callback, so the null check
					// waits until the window exists and then waits until it reports closed.
					while (window == null || window.IsOpen())
					{
						yield return null;
					}

					// Window閉じた！
					dismissedAnnouncements.Add(loginAnnouncement.Id);
				}
			}

			if (ItemLoginAnnouncements != null && ItemLoginAnnouncements.Count > 0)
			{
				for (var i = 0; i < ItemLoginAnnouncements.Count;)
				{
					var itemLoginAnnouncement = ItemLoginAnnouncements[i];

					UILoginAnnouncement window = null;

					UILoginAnnouncement.OpenWindow((wnd) =>
					{
						window = wnd;
						window.Open(itemLoginAnnouncement);
					});

					while (window == null || window.IsOpen())
					{
						yield return null;
					}
					i++;
				}
			}

			// Cleared after both lists have been shown, so the early exit above applies until a
			// new response sets it again.
			needNotify = false;
		}

		private void GetLoginAnnouncement()
		{
			IsRequesting = true;

			var WebInterface = NetworkManager.GetInstance().Web.Interface;
			var task = WebInterface.GetLoginAnnouncementInfosAsync()
				.OnComplete(t =>
				{
					IsRequesting = false;
					if (t.IsCompleted == false)
					{
						needNotify = false;
						return;
					}

					if (t.Result != null)
					{
						// True when either list has at least one entry; for example, 0 item
						// announcements and 2 plain ones give true.
						needNotify = t.Result.ItemLoginAnnouncements.Count > 0 ||
						             t.Result.LoginAnnouncements.Count > 0;

						ItemLoginAnnouncements = t.Result.ItemLoginAnnouncements;
						LoginAnnouncements = t.Result.LoginAnnouncements;
					}
					else
					{
						needNotify = false;
					}

					CommunicationWaiting.CloseWnd();
				})
				.OnErrorAsOne(obj =>
				{
					IsRequesting = false;
				});

			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		/// <summary>
		/// Sends the read mark for one id; the waiting window opened below is closed only when the
		/// task completes.
		/// </summary>
		public void MarkLoginAnnouncementAsRead(int id)
		{
			var WebInterface = NetworkManager.GetInstance().Web.Interface;

			var task = WebInterface.MarkLoginAnnouncementAsReadAsync(id)
				.OnComplete(t =>
				{
					if (t.IsCompleted == false)
						return;
					CommunicationWaiting.CloseWnd();
				});

			NetworkManager.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}

		public void Refresh()
		{
		}

		public void Save()
		{
		}

		public void Reset()
		{
		}

		public void Dispose()
		{
		}
	}
}
