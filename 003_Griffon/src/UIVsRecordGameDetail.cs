/*
 * Shows one past game in detail: a header row for the game and one row per match. SessionHour and
 * GameIndex must be set before opening, since Opened requests PvpRecordModelInfo with them. Opened
 * also fills the header from PvpTeamRecordModel. The match list handling follows the same
 * subscribe, grow and fill pattern as the game list in UIVsRecord, with Reset removing the
 * subscription on close and destroy.
 */
using Solleren.Griffon.Network;
using Game.NewResources;
using Griffon.Models;
using System.Collections.Generic;
using UnityEngine;

public class UIVsRecordGameDetail : WindowBase
{
    [SerializeField]
    List<UIVsRecordMatchListItem> itemList = null;

    [SerializeField]
    UILineUp lineUp = null;

    [SerializeField]
    UIDraggablePanel dragPanel = null;

    [SerializeField]
    UIVsRecordGameListItem masterGameListItem = null;

    /// <summary>
    /// Passed to the record request together with GameIndex.
    /// </summary>
    public int SessionHour
    {
        get;
        set;
    }

    /// <summary>
    /// Selects which game's matches are requested and read back, and which team record fills the
    /// header row.
    /// </summary>
    public int GameIndex
    {
        get;
        set;
    }

    public override void Open()
    {
        base.Open();

        // Rows and header stay hidden until the data arrives.
        foreach (var item in this.itemList)
	    {
            item.gameObject.SetActive(false);
        }

        UIUtility.ResetPanelPosition(this.dragPanel.panel);

        if (this.masterGameListItem != null)
        {
            this.masterGameListItem.gameObject.SetActive(false);
        }
    }

    protected override void Opened()
    {
        base.Opened();


        UpdateList();

        OpenMasterGameInfo();
    }

    public override void Close()
    {
        Reset();
        base.Close();
    }

    void UpdateList()
    {
        // Removing the handler first keeps it registered only once across repeated opens.
        Reset();

        var model = PvpRecordModelInfo.Get();
        model.OnChange += UpdateRecordList;
        model.Request(this.GameIndex, this.SessionHour, null);
    }

    void OnDestroy()
    {
        Reset();
    }

    void Reset()
    {
        var model = PvpRecordModelInfo.Get();
        model.OnChange -= UpdateRecordList;
    }

    void UpdateRecordList(PvpRecordModelInfo model)
    {
        // The match list comes from the game info stored under GameIndex in the model that raised
        // the change.
        var game_info = model.GetPvpGameInfo(this.GameIndex);
        

        //PvPゲームの対戦リストを取得

        var linedif = game_info.MatchRecordList.Count - this.itemList.Count;

        // New rows are created only when there are more matches than rows. UpdateGame then runs
        // after generation finishes.
        if (0 < linedif)
        {
            int start_index = this.itemList.Count + 1;

            ResourceUIGenerator.Add(this.gameObject).Setup((arg1, arg2) =>
            {
                var item = arg1.GetComponent<UIVsRecordMatchListItem>();
                item.Setup(this.dragPanel, start_index + arg2);
                this.itemList.Add(item);
                arg1.SetActive(false);

            }, (obj) =>
            {
                UpdateGame(game_info);
            }, ResourceID.VsRecordMatchListItem, linedif, this.lineUp.gameObject);
        }
        else
        {
            UpdateGame(game_info);
        }
    }

    void UpdateGame(PvpGameRecodeInfo game_info)
    {
        int i = 0;
        int max = this.itemList.Count;

        // Read once for all rows, so every row is drawn in the same mode.
        bool isFameMode = PvpRoomModel.Get().IsFameMode();

        foreach (var item in game_info.MatchRecordList)
        {
            if (max <= i)
            {
                break;
            }

            // Each row is opened before its record is set. Rows beyond the match count are closed
            // afterwards.
            OpenWnd(this.itemList[i]);
            this.itemList[i].SetRecord(isFameMode, item);
            ++i;
        }
        for (; i < max; ++i)
        {
            WindowBase.CloseWnd(this.itemList[i]);
        }
        this.lineUp.Reposition();
    }

    void OnClose(GameObject gameobject)
    {
        Close();
    }

    void OpenMasterGameInfo()
    {
        var masterInfo = PvpTeamRecordModel.Get().GetTeamMatchRecord(this.GameIndex);

        OpenWnd(this.masterGameListItem);

        this.masterGameListItem.SetRecord(masterInfo);

    }

}
