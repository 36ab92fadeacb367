using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// The threads of the player's guild board, in the server's order, and the thread the player
	/// opened. OnChange is raised after each update.
	/// </summary>
	public class GuildBoardModel
	{
		public event Action<GuildBoardModel> OnChange;

		public List<GuildBoardModelInfo> BoardList { get; private set; }

		/// <summary>The thread whose comments are shown.</summary>
		public int SelectBoardID { get; set; }

		public GuildBoardModel()
		{
			BoardList = new List<GuildBoardModelInfo>();
		}

		public static GuildBoardModel Get()
		{
			return Database.GetInstance().GetModel<GuildBoardModel>("GuildBoardModel");
		}

		/// <summary>The thread with this id; null when the list does not hold it.</summary>
		public GuildBoardModelInfo GetInfo(int board_id)
		{
			return BoardList.Find(b => b.Id == board_id);
		}

		public void UpdateList(List<BoardInfo> boards)
		{
			BoardList = boards.ConvertAll(b => new GuildBoardModelInfo(b));
			if (OnChange != null)
			{
				OnChange(this);
			}
		}

		public void Request()
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.GetBoardListAsync().OnComplete(t =>
			{
				if (t.IsCompleted)
				{
					UpdateList(t.Result.Boards);
				}
			}));
		}

		/// <summary>Opens a thread; the server answers with the whole list.</summary>
		public static void CreateBoard(string title, string body, Action<GuildBoardModel> on_complete)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.CreateBoardAsync(title, body).OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				GuildBoardModel model = Get();
				model.UpdateList(t.Result.Boards);
				if (on_complete != null)
				{
					on_complete(model);
				}
			}));
		}

		/// <summary>Deletes a thread; the reply carries nothing, so the thread leaves the list here.</summary>
		public static void DeleteBoard(int board_id, Action<GuildBoardModel> on_complete)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.DeleteBoardAsync(board_id.ToString()).OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				GuildBoardModel model = Get();
				model.BoardList.RemoveAll(b => b.Id == board_id);
				if (model.OnChange != null)
				{
					model.OnChange(model);
				}
				if (on_complete != null)
				{
					on_complete(model);
				}
			}));
		}
	}
}
