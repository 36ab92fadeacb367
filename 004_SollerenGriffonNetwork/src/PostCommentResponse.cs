/*
 * Response holder whose only public field carries the returned comments.
 */
namespace Solleren.Griffon.Network
{
    using System.Collections.Generic;

    public class PostCommentResponse
    {
        public List<CommentInfo> Comments;
    }
}
