/*
 * Binds one thread to a board list row: its title, last-comment time, like count, comment count,
 * and a delete button shown only to a guild master. UIGuildBoard reads BoardID from the selected
 * row to open that thread's comments.
 */
using System;
using Game;
using Griffon.Models;
using UnityEngine;


public class UIGuildBoardListItem : UIListItemBase
{
    [SerializeField]
    private UILabel titleLabel;
    [SerializeField]
    private UILabel timeLabel;

    [SerializeField]
    private UILabel likeCountLabel;
    [SerializeField]
    private UILabel commentNumLabel;

    [SerializeField]
    private GameButton deleteButton;

    public int BoardID { get; set; }

    public void SetItem(GuildBoardModelInfo info)
    {
        BoardID = info.Id;

        if (titleLabel != null)
        {
            titleLabel.text = info.Title;
        }

        if (timeLabel != null)
        {
            // Uses CommentedAt rather than a creation time, passing its month, day, hour and
            // minute as the format arguments.
            timeLabel.text = String.Format(StringTableHelper.GetStringData(58, 83)
                    , info.CommentedAt.Month
                    , info.CommentedAt.Day
                    , info.CommentedAt.Hour
                    , info.CommentedAt.Minute
                );
        }

        if(likeCountLabel != null)
        {
            likeCountLabel.text = info.Like.ToString();
        }
        if (commentNumLabel != null)
        {
            commentNumLabel.text = info.CommentCount.ToString();
        }

        // Unlike the labels, deleteButton has no null check, so every row prefab needs one.
        deleteButton.gameObject.SetActive(UserInfoModel.Get().IsMaster());
    }

    private void OnBoardDelete(GameObject gameobject)
    {
        // The board is deleted only after OK in the confirm dialog, and no completion callback is
        // passed.
        CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(58, 2010), () =>
        {
            GuildBoardModel.DeleteBoard(BoardID, null);
        }, null);
    }
}
