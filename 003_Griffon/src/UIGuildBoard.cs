/*
 * Shows the guild bulletin board as a scrolling list of thread rows filled from the shared
 * GuildBoardModel. Open hides every pooled row and resets the scroll position. Once the window has
 * fully opened, it subscribes to the model's OnChange and requests data; each change grows the row
 * pool if needed and then binds rows in board order. Close and OnDestroy unsubscribe again, so the
 * model stops calling into a closed or destroyed window.
 */
using Game;
using Game.NewResources;
using Griffon.Models;
using System.Collections.Generic;
using UnityEngine;


public class UIGuildBoard : WindowBase
{
    [SerializeField]
    private List<UIGuildBoardListItem> itemList;
    [SerializeField]
    private UILineUp lineUp;

    [SerializeField]
    private UIDraggablePanel dragPanel;

    #region Events

    public override void Open()
    {
        base.Open();

        foreach (var item in itemList)
        {
            item.gameObject.SetActive(false);
        }

        UIUtility.ResetPanelPosition(dragPanel.panel);
    }

    protected override void Opened()
    {
        base.Opened();

        UpdateList();

        EventTriggerExtensions.Event_Guild_Enter_BulletinBoard(new EventTrigger());
    }

    public override void Close()
    {
        Reset();

        base.Close();

        EventTriggerExtensions.Event_Guild_Exit_BulletinBoard(new EventTrigger());
    }

    private void UpdateList()
    {
        // Unsubscribing first means repeated calls, such as a reopen, never leave two handlers
        // attached to the model.
        Reset();

        GuildBoardModel model = GuildBoardModel.Get();
        model.OnChange += UpdateList;
        model.Request();
    }

    private void OnDestroy()
    {
        Reset();
    }

    private void Reset()
    {
        GuildBoardModel model = GuildBoardModel.Get();
        model.OnChange -= UpdateList;
    }

    /// <summary>
    /// Nothing in this class calls this overload directly; it receives the model whose BoardList
    /// drives how many rows are needed.
    /// </summary>
    private void UpdateList(GuildBoardModel model)
    {
        var last_index = model.BoardList.Count;

        // If there are 3 rows and 5 boards, 2 rows are generated; with 5 rows and 3 boards nothing
        // is generated and the extra rows are closed later.
        var generate_count = last_index - itemList.Count;
        if (0 < generate_count)
        {
            // Captured once before generation starts, so each new row is numbered itemList.Count +
            // 1 plus the generator's offset i, continuing after the existing rows.
            var index = itemList.Count + 1;
            ResourceUIGenerator.Add(gameObject).Setup((obj, i) =>
            {
                var item = obj.GetComponent<UIGuildBoardListItem>();
                item.Setup(this.dragPanel, index + i);
                item.OnSelect += OnSelectListItem;

                itemList.Add(item);

                // New rows stay hidden until _UpdateList opens the ones that have a board to show.
                obj.SetActive(false);
            }, (obj) =>
            {
                // Binding runs in the completion callback so it sees every generated row, not just
                // the ones made so far.
                this._UpdateList(model);
            }, ResourceID.GuildBoardListItem, generate_count, lineUp.gameObject);
        }
        else
        {
            this._UpdateList(model);
        }
    }

    private void _UpdateList(GuildBoardModel model)
    {
        int index = 0;
        var item_count = itemList.Count;
        foreach (var info in model.BoardList)
        {
            if (item_count <= index)
            {
                break;
            }

            WindowBase.OpenWnd(itemList[index]);
            itemList[index].SetItem(info);
            index += 1;
        }

        // Rows past the board count are closed, so a shorter list after a refresh leaves no stale
        // threads on screen.
        for (; index < item_count; ++index)
        {
            WindowBase.CloseWnd(itemList[index]);
        }

        lineUp.Reposition();
    }

    private void OnSelectListItem(UIListItemBase item)
    {
        var _item = item as UIGuildBoardListItem;

        // UIGuildBoardComment reads SelectBoardID when it opens, so this must be set before the
        // menu switches view.
        GuildBoardModel.Get().SelectBoardID = _item.BoardID;
        UIGuildBoardMenu.Get(window =>
        {
            window.OpenByType(UIGuildBoardMenu.DisplayType.BoardComment);
        });
    }

    private void OnCreateBoard(GameObject gameobject)
    {
        UIGuildBoardMenu.Get(window =>
        {
            window.OpenByType(UIGuildBoardMenu.DisplayType.BoardCreate);
        });
    }

    private void OnUpdateBoard(GameObject gameobject)
    {
        // The new data arrives through OnChange, which rebuilds the list while the window is
        // subscribed.
        GuildBoardModel.Get().Request();
    }

    #endregion
}
