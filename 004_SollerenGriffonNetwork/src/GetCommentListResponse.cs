using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetCommentListResponse
	/// </summary>
	public class GetCommentListResponse
	{
        /// <summary>
        /// コメント情報のリスト
        /// </summary>
		public List<CommentInfo> Comments;
	}
}
