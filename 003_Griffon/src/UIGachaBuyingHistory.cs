/*
 * Shows the gacha purchase history list. Open hides the existing rows and resets the scroll
 * position. Opened subscribes to GachaBuyingHistoryModel changes and requests the data. When data
 * arrives, missing rows are generated first and then rows are filled and extras closed. Reset
 * removes the subscription; it runs on close, on destroy and before each subscribe, so the handler
 * is registered at most once.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon.Models;

public class UIGachaBuyingHistory : WindowBase
{
    [SerializeField]
    private List<UIGachaBuyingHistoryListItem> itemList;

    [SerializeField]
    private UILineUp lineUp;

    [SerializeField]
    private UIDraggablePanel dragPanel;

    #region WindowBase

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
    }

    public override void Close()
    {
        Reset();
        base.Close();
    }
    #endregion

    private void UpdateList()
    {
        this.Reset();
        var model = GachaBuyingHistoryModel.Get();
        model.OnChange += UpdateItemList;
        model.Request();
    }

    void OnDestroy()
    {
        this.Reset();
    }

    private void Reset()
    {
        var model = GachaBuyingHistoryModel.Get();
        model.OnChange -= UpdateItemList;
    }

    private void UpdateItemList(GachaBuyingHistoryModel model)
    {
        // 表記されたアイテム数
        var count = model.BuyingHistoryList.Count;

        //表記されているアイテム数が足りなかったら
        var plusCount = count - this.itemList.Count;
        if (0 < plusCount)
        {
            // New rows are numbered from one past the current row count onward, added to the
            // generator's index.
            var firstIndex = this.itemList.Count + 1;
            ResourceUIGenerator.Add(gameObject)
                .Setup(
                    (gameobj, index) =>
                    {
                        var item = gameobj.GetComponent<UIGachaBuyingHistoryListItem>();
                        item.Setup(dragPanel, firstIndex + index);
                        this.itemList.Add(item);
                        gameobj.SetActive(false);
                    },
                    _ => { this.UpdateItem(model); },
                    Game.NewResources.ResourceID.GachaBuyingHistoryListItem,
                    plusCount,
                    lineUp.gameObject
                    );
            // Filling is left to the generator's completion callback, since the new rows do not
            // exist yet at this point.
            return;
        }

        this.UpdateItem(model);
    }

    private void UpdateItem(GachaBuyingHistoryModel model)
    {
        var index = 0;
        var len = this.itemList.Count;

        foreach (var data in model.BuyingHistoryList)
        {
            // Entries beyond the available rows are not shown.
            if (len <= index)
            {
                break;
            }

            this.itemList[index].SetItem(data);
            WindowBase.OpenWnd(this.itemList[index]);
            ++index;
        }

        // Rows left over from a longer earlier list are closed.
        for (; index < len; ++index)
        {
            WindowBase.CloseWnd(this.itemList[index]);
        }

        // The layout is repositioned after row visibility changes so the shown rows line up.
        this.lineUp.Reposition();
    }

    private void OnClose()
    {
        Close();
    }

}
