/*
 * Shows the chat room's members one page at a time, optionally narrowed to guild members or
 * friends. Open hides every pooled row, and Opened starts the refresh. UpdateMemberList first
 * resolves the current filter, which may need an asynchronous request. It then makes sure enough
 * row objects exist, generating missing ones through ResourceUIGenerator, and finally fills the
 * rows for the current page. Page changes arrive through the ChangePageBtn event, which is
 * subscribed in Awake and removed in OnDestroy. Tapping a row opens the user detail window, and
 * whisper passes the member's ObjectID to OnWhisper and closes this window.
 */
using Solleren.Griffon.Network;
using Game;
using GriffonData;
using Griffon;
using Griffon.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIChatRoomMemberList : WindowBase
{
    /// <summary>
    /// このウィンドウを開いた際にリストの先頭に移動するかどうか
    /// </summary>
    public bool RequestListTop { get; set; }

    [SerializeField]
    private List<UIChatRoomMemberListItem> itemList;
    [SerializeField]
    private UILineUp lineUp;
    [SerializeField]
    private UIDraggablePanel dragPanel;
    [SerializeField]
    private int pageItemMax = 50;
    [SerializeField]
    private ChangePageBtn pageBtn;
    [SerializeField]
    private UILabel filterLabel;

    /// <summary>
    /// Page index handed to PageInfo.Update. ResetPage sets it to 0 and OnPageChange overwrites it
    /// with the button's index.
    /// </summary>
    private int page;

    /// <summary>
    /// Starts as None, the enum's first value, and changes only through the destination selection
    /// callbacks.
    /// </summary>
    private Filter filter;
    private enum Filter
    {
        None,
        GuildMember,
        Friend,
    }

    /// <summary>
    /// Null means no filtering. Otherwise only chat members whose UserID matches an Id in this list
    /// are shown.
    /// </summary>
    private List<MemberInfoModel> filterMemberList { get; set; }
    /// <summary>
    /// ささやきがタップされた時
    /// </summary>
    public Action<uint> OnWhisper { private get; set; }

    void Awake()
    {
        if (pageBtn != null)
        {
            // Paired with the unsubscribe in OnDestroy, so the handler is attached once for this
            // object's lifetime.
            pageBtn.OnPageChange += OnPageChange;
        }
    }

    #region Window
    public override void Open()
    {
        base.Open();

        foreach (var item in itemList)
        {
            // Rows left over from the last opening are hidden until UpdateMember activates the
            // ones the page needs.
            item.gameObject.SetActive(false);
        }

        UIUtility.ResetPanelPosition(dragPanel.panel);
    }

    protected override void Opened()
    {
        base.Opened();

        // The refresh runs in Opened rather than Open, after the base window has finished opening.
        UpdateMemberList();
    }

    public override void Close()
    {
        base.Close();
    }

    void OnDestroy()
    {
        if (pageBtn != null)
        {
            pageBtn.OnPageChange -= OnPageChange;
        }
    }
    #endregion

    public void ResetPage()
    {
        page = 0;

        UIUtility.ResetPanelPosition(dragPanel.panel);
    }

    #region MemberList
    private void UpdateMemberList()
    {
        //  フィルターで絞り込んでから更新
        UpdateFilter(() => UpdateMemberList(ChatRoomMemberListModel.Get()));
    }

    //  チャットルームのメンバーリスト
    private void UpdateMemberList(ChatRoomMemberListModel model)
    {
        // With no model or no member list, the rows stay as Open left them, all hidden.
        if (model == null || model.MemberList == null)
        {
            return;
        }

        int membersCount = model.MemberList.Count;
        // Rows are sized to the whole member list, not to one page. For example, 12 members and 10
        // existing rows give 2 rows to generate, while 8 members give -2 and skip generation.
        int lackItemNum = membersCount - itemList.Count;

        if (0 < lackItemNum)
        {
            int index = itemList.Count + 1;

            ResourceUIGenerator.Add(this.gameObject).Setup((GameObject arg1, int arg2) =>
            {
                var item = arg1.GetComponent<UIChatRoomMemberListItem>();
                // Each generated row is set up with itemList.Count + 1 plus the generator's second
                // argument, and gets the select and whisper handlers.
                item.Setup(dragPanel, index + arg2);
                item.OnSelect = OnSelectItem;
                item.OnWhisper = OnSelectWhisper;
                itemList.Add(item);
                // New rows start hidden; UpdateMember activates only those needed for the current
                // page.
                arg1.SetActive(false);
            },
            (obj) =>
            {
                //  足りない要素数分の生成が終わったら、もう一回呼び出す
                UpdateMember(model);
            },
            Game.NewResources.ResourceID.ChatRoomMemberListItem,

                                // 現在生成しているアイテム数～足りてないアイテムまで生成する
            lackItemNum, lineUp.gameObject
            );
        }
        else
        {
            //  追加する必要なければそのままメンバー反映へ
            UpdateMember(model);
        }
    }

    //  チャットルームのメンバー反映
    private void UpdateMember(ChatRoomMemberListModel model)
    {
        var memberList = model.MemberList.AsEnumerable();
        if (filterMemberList != null)
        {
            // Filtering is lazy. The Where is evaluated again by Count and by every ElementAt call
            // below.
            memberList = memberList.Where((s) => filterMemberList.Exists((obj) => obj.Id == s.UserID));
        }

        var pageInfo = new PageInfo();
        // PageInfo turns the filtered count, page and pageItemMax into the DispStart to DispEnd
        // range and updates the page button.
        pageInfo.Update(memberList.Count(), page, pageItemMax);
        pageInfo.UpdatePageBtn(pageBtn);

        int idx = 0;
        int elementsNum = itemList.Count;

        for (int i = pageInfo.DispStart; i < pageInfo.DispEnd; ++i)
        {
            // If the page range is larger than the number of rows, the extra entries are skipped.
            // The loop uses continue and runs to DispEnd without filling anything more.
            if (elementsNum <= idx)
            {
                continue;
            }

            UIChatRoomMemberListItem pre_item = itemList[idx++];
            OpenWnd(pre_item);

            pre_item.SetMember(memberList.ElementAt(i));
        }

        //  残りのUIを非アクティブに
        for (; idx < elementsNum; idx++)
        {
            // Rows past the page's entries are closed, so a shorter last page shows no stale
            // members.
            CloseWnd(itemList[idx]);
        }

        lineUp.Reposition();

        // RequestListTop is used once and then cleared, so only the first refresh after it is set
        // scrolls back to the top.
        if (RequestListTop)
        {
            UIUtility.ResetPanelPosition(dragPanel.panel);
            RequestListTop = false;
        }
    }

    //  ページ変更時
    public void OnPageChange(uint page_index)
    {
        // Goes straight to the two-argument UpdateMemberList, so the last resolved
        // filterMemberList is reused without another guild or friend request.
        page = (int)page_index;
        //  次に開いた時は先頭に
        RequestListTop = true;
        UpdateMemberList(ChatRoomMemberListModel.Get());
    }

    private void OnBtnFilter()
    {
        // The destination selection window is reused as a filter picker. Guild, friend and custom
        // map to GuildMember, Friend and None, and each choice triggers a full refresh.
        WindowManager.PerformedToCreateAndWindow<UIDestinationSelection>((wnd) =>
            {
                wnd.Clear();
                wnd.OnSelectGuild = OnDestinationGuild;
                wnd.OnSelectFriend = OnDestinationFriend;
                wnd.OnSelectCustom = OnDestinationCustom;
                wnd.CustomButton = StringTableHelper.GetStringData(82u, 1000u);
                wnd.Title = StringTableHelper.GetStringData(82u, 3u);
                OpenWnd(wnd);
            },
            Window.WindowIndex.DestinationSelection
        );
    }

    private void OnDestinationGuild()
    {
        this.filter = Filter.GuildMember;
        UpdateMemberList();
    }

    private void OnDestinationFriend()
    {
        this.filter = Filter.Friend;
        UpdateMemberList();
    }

    private void OnDestinationCustom()
    {
        this.filter = Filter.None;
        UpdateMemberList();
    }

    private void UpdateFilter(Action OnComplete)
    {
        // None calls OnComplete right away. GuildMember and Friend set the label at once but call
        // OnComplete only after their request returns, with the list from that response.
        switch (this.filter)
        {
            case Filter.None:
                filterMemberList = null;
                filterLabel.text = StringTableHelper.GetStringData(82u, 1000u);
                OnComplete();
                break;

            case Filter.GuildMember:
                filterLabel.text = StringTableHelper.GetStringData(82u, 1001u);
                GuildMemberModel member_model = UserInfoModel.GetGuildMemberInfo();
                member_model.Request(() =>
                {
                    // The guild list is requested with self set to true.
                    filterMemberList = member_model.GetGuildMemberInfoList(self: true);
                    OnComplete();
                });
                break;

            case Filter.Friend:
                filterLabel.text = StringTableHelper.GetStringData(82u, 1002u);
                FriendListModel.Get().Request((obj) =>
                {
                    filterMemberList = obj.GetMemberInfoList();
                    OnComplete();
                });
                break;
        }
    }

    private void OnSelectItem(UIListItemBase item)
    {
        UIChatRoomMemberListItem _item = item as UIChatRoomMemberListItem;
        // Items that are not chat member rows are ignored.
        if (_item == null)
        {
            return;
        }
        WindowManager.PerformedToCreateAndWindow<UIOneUserDetail>((wnd) => { wnd.Request(_item.UserID, _item.UserName); }, Window.WindowIndex.OneUserDetail);
    }

    public void OnSelectWhisper(UIListItemBase item)
    {
        // Without a handler the tap does nothing and the window stays open.
        if (OnWhisper == null)
        {
            return;
        }
        UIChatRoomMemberListItem pre_item = item as UIChatRoomMemberListItem;
        if (pre_item == null)
        {
            return;
        }

        // The whisper target is the member's ObjectID, not its UserID.
        OnWhisper(pre_item.ObjectID);
        Close();
    }

    #endregion

    private void OnChatRoomListOpen()
    {
        WindowManager.CreateAndOpen(Window.WindowIndex.ChatRoomList);
    }

    private void OnBtnClose(GameObject gameobject)
    {
        Close();
    }
}
