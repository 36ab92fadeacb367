using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// The comments of one guild board thread, one model per thread in the Database, in the
	/// server's order. OnChange is raised after each update.
	/// </summary>
	public class GuildBoardCommentModel
	{
		public event Action<GuildBoardCommentModel> OnChange;

		public List<GuildBoardCommentModelInfo> CommentList { get; private set; }

		public GuildBoardCommentModel()
		{
			CommentList = new List<GuildBoardCommentModelInfo>();
		}

		public static GuildBoardCommentModel Get(int board_id)
		{
			return Database.GetInstance().GetModel<GuildBoardCommentModel>("GuildBoardComment" + board_id);
		}

		public void UpdateList(List<CommentInfo> comments)
		{
			CommentList = new List<GuildBoardCommentModelInfo>();
			for (int i = 0; i < comments.Count; i++)
			{
				CommentList.Add(new GuildBoardCommentModelInfo(comments[i], i + 1));
			}
			Changed();
		}

		public void Request(int board_id)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.GetCommentListAsync(board_id).OnComplete(t =>
			{
				if (t.IsCompleted)
				{
					UpdateList(t.Result.Comments);
				}
			}));
		}

		/// <summary>Posts a comment; the server answers with the thread's comments.</summary>
		public static void PostComment(int board_id, string comment, Action on_complete)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.PostCommentAsync(board_id, comment).OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				Get(board_id).UpdateList(t.Result.Comments);
				if (on_complete != null)
				{
					on_complete();
				}
			}));
		}

		// The API has no call to delete or like a comment: these two change only the list here.

		/// <summary>Takes the comment out of the thread's list.</summary>
		public static void DeleteComment(int board_id, int comment_id)
		{
			GuildBoardCommentModel model = Get(board_id);
			if (model.CommentList.RemoveAll(c => c.Id == comment_id) > 0)
			{
				model.Changed();
			}
		}

		/// <summary>Toggles the player's like on the comment and its count.</summary>
		public static void RequestLike(int board_id, int comment_id)
		{
			GuildBoardCommentModel model = Get(board_id);
			GuildBoardCommentModelInfo info = model.CommentList.Find(c => c.Id == comment_id);
			if (info == null)
			{
				return;
			}
			info.Liked = !info.Liked;
			info.Like += info.Liked ? 1 : -1;
			model.Changed();
		}

		void Changed()
		{
			if (OnChange != null)
			{
				OnChange(this);
			}
		}
	}
}
