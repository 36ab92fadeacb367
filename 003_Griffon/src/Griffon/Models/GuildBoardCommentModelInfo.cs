using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// One comment of a guild board thread, with its number in the thread (from 1).
	/// </summary>
	public class GuildBoardCommentModelInfo
	{
		public int Id { get; private set; }
		public int BoardId { get; private set; }
		public int Index { get; private set; }
		public string Body { get; private set; }
		public int Like { get; set; }
		/// <summary>Whether the player likes it.</summary>
		public bool Liked { get; set; }
		public int AuthorId { get; private set; }
		public string AuthorName { get; private set; }
		/// <summary>Local time.</summary>
		public DateTime CreatedAt { get; private set; }

		public GuildBoardCommentModelInfo(CommentInfo info, int index)
		{
			Id = info.Id;
			BoardId = info.BoardId;
			Index = index;
			Body = Database.ConvSVString(info.Body);
			Like = info.Like;
			Liked = info.Liked;
			AuthorId = info.AuthorId;
			AuthorName = Database.ConvSVString(info.AuthorName);
			CreatedAt = UnixTime.Convert(info.CreatedAt).ToLocalTime();
		}

		/// <summary>True for the player's own comment.</summary>
		public bool IsSelf()
		{
			return AuthorId == UserInfoModel.Get().Id;
		}
	}
}
