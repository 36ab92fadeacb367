using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// One thread of the guild board as the server last sent it.
	/// </summary>
	public class GuildBoardModelInfo
	{
		public int Id { get; private set; }
		public string Title { get; private set; }
		public string Body { get; private set; }
		public int Like { get; private set; }
		public bool Liked { get; private set; }
		public int CommentCount { get; private set; }
		public int AuthorId { get; private set; }
		public string AuthorName { get; private set; }
		/// <summary>When the thread was last commented on (local time).</summary>
		public DateTime CommentedAt { get; private set; }

		public GuildBoardModelInfo(BoardInfo info)
		{
			Id = info.Id;
			Title = Database.ConvSVString(info.Title);
			Body = Database.ConvSVString(info.Body);
			Like = info.Like;
			Liked = info.Liked;
			CommentCount = info.CommentCount;
			AuthorId = info.AuthorId;
			AuthorName = Database.ConvSVString(info.AuthorName);
			CommentedAt = UnixTime.Convert(info.CommentedAt).ToLocalTime();
		}
	}
}
