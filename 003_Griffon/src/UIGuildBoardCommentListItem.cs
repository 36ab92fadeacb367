/*
 * Binds one comment to a list row: the author line, posting time, body text, like count, and
 * delete and like buttons. It keeps the board and comment ids so its delete and like handlers can
 * pass them to GuildBoardCommentModel.
 */
using System;
using UnityEngine;
using Griffon.Models;


public class UIGuildBoardCommentListItem : UIListItemBase
{
    [SerializeField]
    private UILabel titleLabel;
    [SerializeField]
    private UILabel commentLabel;
    [SerializeField]
    private UILabel likeCountLabel;
    [SerializeField]
    private UILabel timeLabel;

    [SerializeField]
    private GameButton deleteButton;
    [SerializeField]
    private GameButton likeButton;

    /// <summary>
    /// Both ids are overwritten by each SetItem, so a reused row's handlers act on the comment
    /// bound to it most recently.
    /// </summary>
    private int boardID;
    private int commentID;

    public void SetItem(GuildBoardCommentModelInfo info)
    {
        boardID = info.BoardId;
        commentID = info.Id;

        // Optional labels are null-checked so a row prefab may leave them out; commentLabel has no
        // check and must be assigned.
        if (titleLabel != null)
        {
            titleLabel.text = String.Format(StringTableHelper.GetStringData(58, 82), info.Index, info.AuthorName);
        }

        if (timeLabel != null)
        {
            // Only the month, day, hour and minute of CreatedAt are passed as format arguments.
            timeLabel.text = String.Format(StringTableHelper.GetStringData(58, 83)
                    , info.CreatedAt.Month
                    , info.CreatedAt.Day
                    , info.CreatedAt.Hour
                    , info.CreatedAt.Minute
                );
        }

        commentLabel.text = info.Body;

        if(likeCountLabel != null)
        {
            likeCountLabel.text = info.Like.ToString();
        }

        if (deleteButton != null)
        {
            // The delete button appears only on the player's own comments, and the like button is
            // hidden once the comment is liked.
            deleteButton.gameObject.SetActive(info.IsSelf());
        }
        if (likeButton != null)
        {
            likeButton.gameObject.SetActive(!info.Liked);
        }
    }

    private void OnBoardDelete(GameObject gameobject)
    {
        GuildBoardCommentModel.DeleteComment(boardID, commentID);
    }

    private void OnLike(GameObject gameobject)
    {
        GuildBoardCommentModel.RequestLike(boardID, commentID);
    }
}
