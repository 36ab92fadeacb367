/*
 * Shows the PvP room list for the mode selected in PvpRoomModel and keeps it in step with that
 * model. Open resets paging and labels, and decides whether to reuse or destroy the existing row
 * objects. Opened hooks UpdatePvpRoom to the model's OnChange, sends a request, starts polling and
 * starts the timers for the selected mode. Each model change either grows the pool of row objects
 * through ResourceUIGenerator or refills the existing rows for the current page. Close and
 * OnDestroy unhook through Reset, and the button handlers send join, create or tutorial requests
 * that fade out and enter battle.
 */
using Solleren.Griffon.Network;
using Game;
using Game.NewResources;
using Griffon;
using Griffon.Models;
using GriffonData;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIVsRoomList : WindowBase
{
    [SerializeField]
    UILineUp lineUp;

    [SerializeField]
    UIDraggablePanel dragPanel;

    [SerializeField]
    UILabel roundLabel;
    [SerializeField]
    UILabel restTimeLabel;

    [SerializeField]
    GameButton helpEntryButton;
    [SerializeField]
    UILabel helpEntryLabel;

    [SerializeField]
    DebugUIControl debugUIControl;

    [SerializeField]
    ChangePageBtn pageBtn;

    [SerializeField]
    UIVsRoomRankSelect roomRankSelect;
    [SerializeField]
    UISprite roomRankSprite;
    [SerializeField]
    GameObject notifyPowerLimitObject;

    [SerializeField]
    GameObject roomRankRateRoot;
    [SerializeField]
    UILabel roomRankRatePoint;

    /// <summary>
    /// Pool of row objects. Rows are added only in MakeRoomListItem and removed only by
    /// DeleteRoomItemList, so the pool can hold more rows than one page shows.
    /// </summary>
    List<UIVsRoomListItemBase> itemList = new List<UIVsRoomListItemBase>();
    /// <summary>
    /// Rooms per page, passed to PageInfo. Rows the page does not fill are closed, not destroyed.
    /// </summary>
    [SerializeField]
    int pageItemMax = 20;

    /// <summary>
    /// Seconds between fame/potential flips in SwitchMemberInfo.
    /// </summary>
    [SerializeField]
    float memberInfoSwitchPitch = 1.0f;

    /// <summary>
    /// Last round written to roundLabel. Open sets it to 0 so that any nonzero round is written on
    /// the first UpdateTime tick.
    /// </summary>
    int workRound = 0;
    StringData strRoundTitle = new StringData(59, 1);

    int page = 0;

    /// <summary>
    /// Status of the selected character, built in Open. UpdateRoomListRank compares the chosen room
    /// rank with its Rank, so it must be set before that call.
    /// </summary>
    BattleStatus workBattleStatus;
    ///確認用: リストを開いた時点のマッチング方法
    PvpRoomModel.VsMode? lastOpenMode;

    StringData strHelpEntry = new StringData(59, 9);

    /// <summary>
    /// True while ResourceUIGenerator is creating rows. Model changes during that time only refresh
    /// the labels and rank, and the creation callback fills the rows.
    /// </summary>
    bool isDuringCreate = false;

    void Awake()
    {
        if (pageBtn != null)
        {
            // Subscribed once here and removed in OnDestroy, so paging keeps working across
            // repeated Open/Close.
            pageBtn.OnPageChange += OnPageChange;
        }

        roomRankSelect.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        if (pageBtn != null)
        {
            pageBtn.OnPageChange -= OnPageChange;
        }
        Reset();
    }

    /// <summary>
    /// Unhooks UpdatePvpRoom from the model's OnChange. Removing a handler that is not attached
    /// does nothing in C#, so this is called before every subscribe and on close or destroy.
    /// </summary>
    void Reset()
    {
        PvpRoomModel model = PvpRoomModel.Get();

        model.OnChange -= UpdatePvpRoom;
    }

    public override void Open()
    {
        base.Open();

        roomRankSelect.gameObject.SetActive(false);

        // Rows are reused only when lastOpenMode holds the mode selected now. Otherwise, including
        // when it is null, they are destroyed, since MockBattle rows come from a different
        // resource.
        if (lastOpenMode == null || lastOpenMode.Value != PvpRoomModel.Get().SelectVsMode)
        {
            ///UIの内容を消去して開く
            DeleteRoomItemList();
        }
        else
        {
            /// UIそのままで再度開く
            foreach (var item in itemList)
            {
                // Hidden rows are opened again by UpdateRoom when the next model change fills
                // them.
                item.gameObject.SetActive(false);
            }
        }

        // 表示前はロックをかける。
        helpEntryButton.SetButtonLock(true);

        // Every open starts on the first page with the panel scrolled back.
        page = 0;
        UIUtility.ResetPanelPosition(dragPanel.panel);

        workRound = 0;
        roundLabel.text = string.Empty;

        ///選択されたキャラクターのステータスを取得: ルーム一覧に表示するランクの解決のため
        workBattleStatus = new BattleStatus(UserInfoModel.Get().GetSelectedCharacter());

        // Runs after workBattleStatus is set, because it compares against that status's Rank.
        UpdateRoomListRank();

        //  デバッグ時のみ友好カラバトボタン表示
        DebugUIControl.updateVisible(debugUIControl);

        UIUtility.SetActive(roomRankRateRoot, (PvpRoomModel.Get().IsFameMode()));

        // Basic mode opens the rank picker on open with true, while the header button opens it
        // with false. Fame modes show the player's fame instead.
        if (PvpRoomModel.Get().SelectVsMode == PvpRoomModel.VsMode.Basic)
        {
            roomRankSelect.Open(true);
        }
        else if (PvpRoomModel.Get().IsFameMode())
        {
            roomRankRatePoint.text = UserInfoModel.Get().Fame.ToString();
        }
    }

    protected override void Opened()
    {
        base.Opened();

        // UpdateList hooks OnChange and sends the request; the row pool and the help button wait
        // for that reply.
        UpdateList();

        // Polling runs as a coroutine of this component, so Unity stops it with the others when
        // this object is disabled or destroyed.
        StartCoroutine(PvpRoomModel.Get().Polling());

        // Basic, GuildBattle and MockBattle show a session countdown. Npc has no timer and writes
        // a fixed round title instead. Only guild battle rows alternate fame and potential.
        switch (PvpRoomModel.Get().SelectVsMode)
        {
            case PvpRoomModel.VsMode.Basic:
                new EventTrigger().Event_Vs_Enter_RoomList();
                StartCoroutine(UpdateTime());
                break;

            case PvpRoomModel.VsMode.Npc:
                new EventTrigger().Event_Vs_Enter_NpcRoomList();
                roundLabel.text = StringTableHelper.GetStringData(59, 63);
                break;

            case PvpRoomModel.VsMode.GuildBattle:
                new EventTrigger().Event_Vs_Enter_GuildBattleRoomList();
                StartCoroutine(UpdateTime());
                StartCoroutine(SwitchMemberInfo());
                break;

            case PvpRoomModel.VsMode.MockBattle:
                StartCoroutine(UpdateTime());
                break;
        }
    }

    public override void Close()
    {
        base.Close();
        CloseWnd(roomRankSelect);

        // Unhooking here stops model changes from refilling rows of a closed window.
        Reset();

        switch (PvpRoomModel.Get().SelectVsMode)
        {
            case PvpRoomModel.VsMode.Basic:
                new EventTrigger().Event_Vs_Exit_RoomList();
                break;

            case PvpRoomModel.VsMode.Npc:
                new EventTrigger().Event_Vs_Exit_NpcRoomList();
                break;

            case PvpRoomModel.VsMode.GuildBattle:
                new EventTrigger().Event_Vs_Exit_GuildBattleRoomList();
                break;
        }
    }

    public void UpdateList()
    {
        // Reset comes first so that repeated calls never attach UpdatePvpRoom twice, which would
        // make each change run twice.
        Reset();

        PvpRoomModel model = PvpRoomModel.Get();

        model.OnChange += UpdatePvpRoom;

        model.Request();
    }

    IEnumerator UpdateTime()
    {
        ScheduleModel model = ScheduleModel.Get();

        UpdateTime(model);

        // Loops until the coroutine is stopped, refreshing once a second.
        while (true)
        {

            yield return new WaitForSeconds(1.0f);

            UpdateTime(model);
        }
    }

    void UpdateTime(ScheduleModel model)
    {
        int round;
        System.TimeSpan rest;
        var result = model.IsInPvpSession(out rest, out round);

        if (result != null)
        {
            // Only the minutes and seconds parts of the TimeSpan are shown, zero-padded: 3 min 7 s
            // gives "03:07". Any hours part is not shown.
            restTimeLabel.text = string.Format("{0:d2}:{1:d2}", rest.Minutes, rest.Seconds);
            // The round title is rebuilt only when the round number changes.
            if (workRound != round)
            {
                workRound = round;
                roundLabel.text = string.Format(StringTableHelper.GetStringData(strRoundTitle), round);
            }
        }
        else
        {
            // A null result means no session is running.
            restTimeLabel.text = "00:00";
        }
    }

    void UpdateRoomListRank()
    {
        // MockBattle leaves the rank sprite and the power-limit notice untouched.
        if (PvpRoomModel.Get().SelectVsMode == PvpRoomModel.VsMode.MockBattle)
        {
            return;
        }

        BATTLE_RANK? selectRank = PvpRoomModel.Get().SelectRank;

        UIVsRoomRankSelectItem.SetRankSprite(roomRankSprite, selectRank);

        // The notice appears only when a rank is selected and its enum value is less than the
        // character's rank. A null selection hides it.
        notifyPowerLimitObject.SetActive(selectRank != null && selectRank < workBattleStatus.Rank);
    }

    void UpdatePvpRoom(PvpRoomModel model)
    {
        // ロックを解除する。
        helpEntryButton.SetButtonLock(false);

        // The first reply unlocks the help button locked in Open and sets its label.
        helpEntryLabel.text = StringTableHelper.GetStringData(strHelpEntry);

        UpdateRoomListRank();

        if (isDuringCreate == true)
        {
            return;
        }

        int rooms = model.PvpRooms.Count;

        // Counts all rooms, before the state filter in UpdateRoom, so the pool grows to the total
        // room count. With 25 rooms and 20 rows, 5 rows are created; a shrinking list creates none
        // and just refills.
        int createCount = rooms - itemList.Count;
        if (0 < createCount)
        {
            MakeRoomListItem(model, createCount);
        }
        else
        {
            UpdateRoom(model);
        }
    }

    void MakeRoomListItem(PvpRoomModel model, int createCount)
    {
        ResourceID resourceID = ResourceID.VsRoomListItem;
        if (model.SelectVsMode == PvpRoomModel.VsMode.MockBattle)
        {
            resourceID = ResourceID.VsMockRoomListItem;
        }
        else
        {
            resourceID = ResourceID.VsRoomListItem;
        }

        isDuringCreate = true;

        // New rows are numbered after the existing ones: with 3 rows, index is 4 and each new row
        // gets 4 plus the generator's idx.
        int index = itemList.Count + 1;
        ResourceUIGenerator.Add(gameObject)
        .Setup(
            (obj, idx) =>
            {
                var listItem = obj.GetComponent<UIVsRoomListItemBase>();
                listItem.Setup(dragPanel, index + idx);
                listItem.OnSelect += OnSelectListItem;
                itemList.Add(listItem);
                // Created rows start hidden; UpdateRoom opens the ones it fills.
                obj.SetActive(false);
            }
            ,
            (_) =>
            {
                // Completion clears the flag and fills rows from the model captured when creation
                // began.
                isDuringCreate = false;
                UpdateRoom(model);
            }
            , resourceID, createCount, lineUp.gameObject);
    }

    void UpdateRoom(PvpRoomModel model)
    {
        // Fills rows from the last one backward with the rooms of the current page, then closes
        // the rest. With 5 rows and a page of 3 rooms, rows 4, 3 and 2 get rooms and rows 1 and 0
        // are closed.
        int itemIndex = itemList.Count;
        int index = itemIndex - 1;

        // Only rooms in ENTRY, CLOSED or BATTLE_FINISH state are listed.
        IEnumerable<PvpRoomModel.PvpRoomListInfo> listRooms
            = from PvpRoomModel.PvpRoomListInfo s in model.PvpRooms
              where s.State == ROOM_STATE.ENTRY
              || s.State == ROOM_STATE.CLOSED
              || s.State == ROOM_STATE.BATTLE_FINISH
              select s;

        // ID 降順
        listRooms = listRooms.OrderByDescending(s => s.RoomID);
        // 募集状態順
        listRooms = listRooms.OrderBy(s => s.State);

        // ページ情報
        PageInfo pageInfo = new PageInfo();
        // LINQ OrderBy is a stable sort, so the rooms paged here are grouped by ascending State,
        // with higher RoomIDs first within each state.
        pageInfo.Update(listRooms.Count(), page, pageItemMax);
        pageInfo.UpdatePageBtn(pageBtn);

        for (int modelIdx = pageInfo.DispStart; modelIdx < pageInfo.DispEnd; ++modelIdx)
        {
            // Once every row is used, the remaining rooms of the page are skipped.
            if (index < 0)
            {
                continue;
            }
            itemList[index].SetRoom(listRooms.ElementAt(modelIdx).RoomID);
            OpenWnd(itemList[index]);
            --index;
        }

        // EntryItem以外は表示させない
        while (0 <= index)
        {
            CloseWnd(itemList[index]);
            --index;
        }

        lineUp.RepositionReverse();
    }

    void DeleteRoomItemList()
    {
        foreach (var item in itemList)
        {
            // Unity destroys the objects at the end of the frame, but the list is cleared now so
            // that no later call reaches them.
            Destroy(item.gameObject);
        }
        itemList.Clear();
    }

    IEnumerator SwitchMemberInfo()
    {
        // Starts true and flips before each update, so after the first memberInfoSwitchPitch
        // seconds the rows show potential, then fame, and keep alternating.
        bool isFameShow = true;
        while (true)
        {
            yield return new WaitForSeconds(memberInfoSwitchPitch);

            isFameShow = !isFameShow;

            foreach (var item in itemList)
            {
                item.OnChangeMemberInfo(isFameShow);
            }
        }
    }

    void OnSelectListItem(UIListItemBase item)
    {
        var listItem = item as UIVsRoomListItemBase;

        // The same fade-out then GoToBattle step follows each join or create reply in this class.
        PvpRoomModel.RequestJoinRoom(listItem.RoomID, (ret) => {
            FadeManager.FadeOut();

            GameMainObject.GoToBattle();
        });
    }

    void OnHelpEntry(GameObject gameobject)
    {
    }

    void OnRoomMake(GameObject gameobject)
    {
        StartCoroutine(OpenRoomMake());
    }

    IEnumerator OpenRoomMake()
    {
        // In MockBattle the rank picker must close before the room-make menu opens, and a cancel
        // stops the menu from opening.
        if (PvpRoomModel.Get().SelectVsMode == PvpRoomModel.VsMode.MockBattle)
        {
            bool isCancelClose = false;

            roomRankSelect.Open(false);
            // Replaces any earlier cancel handler with this run's flag.
            roomRankSelect.OnCanselToClose = () =>
            {
                isCancelClose = true;
            };

            // Waits one frame at a time until the picker closes, whether by cancel or by
            // selection.
            while (roomRankSelect.IsOpen())
            {
                yield return null;
            }

            if (isCancelClose)
            {
                yield break;
            }
        }

        UIVsMenu.Get(obj =>
        {
            obj.OpenByType(UIVsMenu.VsDisplayType.RoomMake);
        });
    }

    void OnRecord(GameObject gameobject)
    {
        UIVsMenu.Get(obj =>
        {
            obj.OpenByType(UIVsMenu.VsDisplayType.VsRecord);
        });
    }

    void OnPvpSummary(GameObject gameobject)
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.PvpRule));
    }

    void OnVsNpcSummary(GameObject gameobject)
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.PvpNPC));
    }

    void OnGuildBattleSummary(GameObject gameobject)
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.GuildBattle));
    }

    void OnRoomRankSelect(GameObject gameobject)
    {
        roomRankSelect.Open(false);
    }

    void OnRankDetail(GameObject gameobject)
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.PvpRank));
    }

    void OnVsTutorial(GameObject gameobject)
    {
        PvpRoomModel.RequestCreateTutorialRoom((ret) =>
        {
            FadeManager.FadeOut();

            GameMainObject.GoToBattle();
        });
    }

    public void OnPageChange(uint page_index)
    {
        // Refills the rows from the model's current data for the new page, without sending a new
        // request.
        page = (int)page_index;
        UpdateRoom(PvpRoomModel.Get());
        UIUtility.ResetPanelPosition(dragPanel.panel);
    }

    void OnDebugBasicBattle(GameObject gameobject)
    {
        PvpRoomModel.RequestDebugJoinPvPRoom(PvpRoomModel.VsMode.Basic, (ret) =>
        {
            FadeManager.FadeOut();

            GameMainObject.GoToBattle();
        });
    }

    void OnDebugGuildBattle(GameObject gameobject)
    {
        PvpRoomModel.RequestDebugJoinPvPRoom(PvpRoomModel.VsMode.GuildBattle, (ret) =>
        {
            FadeManager.FadeOut();

            GameMainObject.GoToBattle();
        });
    }

    void OnMockBattleSummary(GameObject gameobject)
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.MockBattle));
    }
}
