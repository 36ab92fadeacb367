/*
 * Shows one board thread: its title, author, comment count and opening post, plus a list of
 * comments and an input box for writing a new one. Open takes the selected board id from
 * GuildBoardModel and fills the header and the opening post from data that model already holds.
 * Opened subscribes to that board's GuildBoardCommentModel and requests its comments. Each change
 * grows the row pool and binds comments from the last row backward. Posting checks the text for
 * web error words, may confirm and rewrite it, and clears the input once the post callback runs.
 */
using Game;
using Game.NewResources;
using Griffon.Models;
using System;
using System.Collections.Generic;
using UnityEngine;



public class UIGuildBoardComment : WindowBase
{
    [SerializeField]
    private List<UIGuildBoardCommentListItem> itemList;
    [SerializeField]
    private UILineUp lineUp;

    [SerializeField]
    private UIDraggablePanel dragPanel;

    [SerializeField]
    private UILabel commentCountLabel;
    [SerializeField]
    private UILabel threadTitleLabel;
    [SerializeField]
    private UILabel threadOwnerLabel;

    [SerializeField]
    private WindowBase ownerCommentWnd;
    [SerializeField]
    private UILabel ownerCommentLabel;
    [SerializeField]
    private UILabel ownerLikeCountLabel;

    [SerializeField]
    private UIGuildBoardWriteComment writeCommentWnd;

    /// <summary>
    /// Copied from GuildBoardModel.SelectBoardID on every Open, and it keys both the comment model
    /// and the header lookups. Reset unsubscribes from the model for whatever id this holds, so it
    /// must still name the subscribed board when Close or OnDestroy runs.
    /// </summary>
    private int BoardID;

    #region Events

    public override void Open()
    {
        base.Open();

        foreach (var item in itemList)
        {
            item.gameObject.SetActive(false);
        }

        // The opening-post panel stays hidden unless UpdateOwnerComment finds info for the board.
        ownerCommentWnd.gameObject.SetActive(false);

        writeCommentWnd.Open();

        UIUtility.ResetPanelPosition(dragPanel.panel);

        BoardID = GuildBoardModel.Get().SelectBoardID;
        // The header and the opening post come from GuildBoardModel, so they fill in on Open
        // without waiting for the comment request.
        UpdateBaseInfo();
        UpdateOwnerComment();
    }

    protected override void Opened()
    {
        base.Opened();

        UpdateList();

        EventTriggerExtensions.Event_Guild_Enter_BoardCommentList(new EventTrigger());
    }

    public override void Close()
    {
        Reset();

        base.Close();

        EventTriggerExtensions.Event_Guild_Exit_BoardCommentList(new EventTrigger());
    }

    private void UpdateBaseInfo()
    {
        GuildBoardModelInfo boardInfo = GuildBoardModel.Get().GetInfo(BoardID);
        // When the board is missing from the board model, the header labels keep whatever text
        // they showed before.
        if (boardInfo == null)
        {
            return;
        }

        commentCountLabel.text = boardInfo.CommentCount.ToString();
        threadTitleLabel.text = boardInfo.Title;
        threadOwnerLabel.text = String.Format(StringTableHelper.GetStringData(58, 84), boardInfo.AuthorName);
    }

    private void UpdateList()
    {
        // Unsubscribing first keeps reopening from stacking a second handler on the same per-board
        // model.
        Reset();

        GuildBoardCommentModel model = GuildBoardCommentModel.Get(BoardID);
        model.OnChange += UpdateList;
        model.Request(BoardID);
    }

    private void OnDestroy()
    {
        Reset();
    }

    private void Reset()
    {
        GuildBoardCommentModel model = GuildBoardCommentModel.Get(BoardID);
        model.OnChange -= UpdateList;
    }

    private void UpdateList(GuildBoardCommentModel model)
    {
        var last_index = model.CommentList.Count;

        var generate_count = last_index - itemList.Count;
        if (0 < generate_count)
        {
            // Captured before generation, so new rows are numbered after the existing ones, offset
            // by the generator's i.
            var index = itemList.Count + 1;
            ResourceUIGenerator.Add(gameObject).Setup((obj, i) =>
            {
                var item = obj.GetComponent<UIGuildBoardCommentListItem>();
                item.Setup(this.dragPanel, index + i);
                item.OnSelect += OnSelectListItem;

                itemList.Add(item);

                obj.SetActive(false);
            }, (obj) =>
            {
                this._UpdateList(model);
            }, ResourceID.GuildBoardCommentListItem, generate_count, lineUp.gameObject);
        }
        else
        {
            this._UpdateList(model);
        }
    }

    private void _UpdateList(GuildBoardCommentModel model)
    {
        // Rows are filled from the last one backward. With 5 rows and 3 comments, comments 0, 1
        // and 2 go to rows 4, 3 and 2, and rows 1 and 0 are closed.
        int index = itemList.Count - 1;
        foreach (var info in model.CommentList)
        {
            if (index < 0)
            {
                break;
            }

            itemList[index].SetItem(info);
            WindowBase.OpenWnd(itemList[index]);

            index -= 1;
        }
        for (; 0 <= index; index--)
        {
            WindowBase.CloseWnd(itemList[index]);
        }

        lineUp.Reposition();
    }

    private void UpdateOwnerComment()
    {
        GuildBoardModelInfo boardInfo = GuildBoardModel.Get().GetInfo(BoardID);
        if (boardInfo == null)
        {
            return;
        }

        // Opened only when the board info exists; otherwise the panel stays hidden, as Open left
        // it.
        WindowBase.OpenWnd(ownerCommentWnd);

        ownerCommentLabel.text = boardInfo.Body;
        ownerLikeCountLabel.text = boardInfo.Like.ToString();
    }

    private void OnSelectListItem(UIListItemBase item)
    {
    }

    private void OnSendComment(GameObject gameobject)
    {
        // When CheckWebErrorWord flags the text, the player must confirm. OK rewrites the text
        // with AnalysisWebErrorWord and then posts it; Cancel posts nothing and leaves the text as
        // typed.
        if (NgwordTableHelper.CheckWebErrorWord(writeCommentWnd.Comment))
        {
            CommonDialog.Open_OkCancel(StringTableHelper.GetStringData(100, 105), () =>
            {
                writeCommentWnd.Comment = NgwordTableHelper.AnalysisWebErrorWord(writeCommentWnd.Comment);
                this.PostComment();
            }, () =>
            {
            });
        }
        else
        {
            this.PostComment();
        }
    }

    private void PostComment()
    {
        // The input is cleared inside the callback given to PostComment, not before the request,
        // so the typed text stays until that callback runs.
        GuildBoardCommentModel.PostComment(BoardID, writeCommentWnd.Comment, () =>
        {
            writeCommentWnd.Comment = String.Empty;
        });
    }

    private void OnThreadLike(GameObject gameobject)
    {
    }

    #endregion
}
