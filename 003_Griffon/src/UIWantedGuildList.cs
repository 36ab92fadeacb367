/*
 * Paged window listing guilds that are recruiting, backed by GuildMemberRecruitmentModel. Opened
 * subscribes to the model's OnChange and requests data with the current sort key. On each change
 * the window adds row items if the list has more entries than rows, then fills the rows for the
 * current page and closes the rest. Close and destroy unsubscribe through Reset. A sort menu,
 * created on first use, lets the player pick a sort key; picking one goes back to the first page
 * and requests again.
 */
using Solleren.Griffon.Network;
using Griffon.Models;
using System.Collections.Generic;
using UnityEngine;

public class UIWantedGuildList : WindowBase
{
    [SerializeField]
    private List<UIWantedGuildListItem> itemList;

    [SerializeField]
    private int pageItemMax = 10;

    [SerializeField]
    private UILineUp lineUp = null;

    [SerializeField]
    private UIDraggablePanel dragPanel = null;

    [SerializeField]
    private ChangePageBtn pageBtn = null;

    [SerializeField]
    private UILabel noListLabel = null;

    private int page = 0;

    [SerializeField]
    private UILabel sortLabel;

    [SerializeField]
    private int sortListPositionZ = -280;

    private UICommonSelectList sortMenuWnd = null;

    /// <summary>
    /// SortedList keeps the keys in enum order, and the sort menu uses that order to map button
    /// positions to keys.
    /// </summary>
    private SortedList<GUILD_RECRUITMENT_SORT_KEY, string> sortItemList = new SortedList<GUILD_RECRUITMENT_SORT_KEY, string>()
    {
        { GUILD_RECRUITMENT_SORT_KEY.UPDATED_AT_DESC, StringTableHelper.GetStringData(74, 54) },
        { GUILD_RECRUITMENT_SORT_KEY.TOTAL_POWER, StringTableHelper.GetStringData(74, 55) },
        { GUILD_RECRUITMENT_SORT_KEY.AVERAGE_LEVEL, StringTableHelper.GetStringData(74, 56) },
    };

    private GUILD_RECRUITMENT_SORT_KEY sortKey = GUILD_RECRUITMENT_SORT_KEY.TOTAL_POWER;

    public override void Open()
    {
        base.Open();

        foreach (UIWantedGuildListItem wgItem in itemList)
        {
            wgItem.gameObject.SetActive(false);
        }
        if (this.sortMenuWnd != null)
        {
            this.sortMenuWnd.gameObject.SetActive(false);
        }
        this.noListLabel.gameObject.SetActive(false);

        // The sort key survives closing, so reopening shows and requests the last chosen order.
        UpdateSortKey(sortKey);
    }

    protected override void Opened()
    {
        base.Opened();

        // Unsubscribing first keeps the handler from being added twice if the window is opened
        // again without closing.
        Reset();

        GuildMemberRecruitmentModel model = GuildMemberRecruitmentModel.Get();
        model.OnChange += UpdateWantedGuildList;
        model.Request(sortKey);
    }

    public void ResetPage()
    {
        this.page = 0;
        UIUtility.ResetPanelPosition(this.dragPanel.panel);
    }

    public override void Close()
    {
        Reset();

        base.Close();
    }

    void OnDestroy()
    {
        if (this.pageBtn != null)
        {
            this.pageBtn.OnPageChange -= OnPageChange;
        }

        Reset();
    }

    private void Reset()
    {
        var model = GuildMemberRecruitmentModel.Get();
        model.OnChange -= UpdateWantedGuildList;
    }

    private void UpdateWantedGuildList(GuildMemberRecruitmentModel model)
    {
        if(model == null)
        {
            return;
        }

        int sort_max = model.RecruitmentModelList.Count;
        // Rows are created for every entry, not just one page; for example, 25 entries with 10
        // rows creates 15 more.
        int count = sort_max - this.itemList.Count;

        if (0 < count)
        {
            // The index is computed before generation starts, so each new row gets the old pool
            // size plus one plus the generator's second argument.
            int index = this.itemList.Count + 1;
            ResourceUIGenerator.Add(this.gameObject).Setup((arg1, arg2) =>
            {
                UIWantedGuildListItem warg2 = arg1.GetComponent<UIWantedGuildListItem>();
                warg2.Setup(this.dragPanel, index + arg2);
                warg2.OnSelect += OnGuildSelect;
                this.itemList.Add(warg2);
                arg1.SetActive(false);
            },
            (obj) =>
            {
                // Filling the page waits for the generator's completion callback rather than
                // running immediately.
                UpdateWantedGuild(model);
            },
            Game.NewResources.ResourceID.WantedGuildListItem,
            count,
            this.lineUp.gameObject);
        }
        else
        {
            UpdateWantedGuild(model);
        }
    }

    private void UpdateWantedGuild(GuildMemberRecruitmentModel model)
    {
        Griffon.PageInfo pageInfo = new Griffon.PageInfo();
        pageInfo.Update(model.RecruitmentModelList.Count, (int)this.page, this.pageItemMax);

        pageInfo.UpdatePageBtn(this.pageBtn);
        this.noListLabel.gameObject.SetActive(pageInfo.Size == 0);

        int obj_index = 0;
        int list_count = this.itemList.Count;

        for (int i = pageInfo.DispStart; i < pageInfo.DispEnd; i++)
        {
            // If the pool runs short, the remaining entries for the page are skipped.
            if (list_count <= obj_index)
            {
                continue;
            }

            UIWantedGuildListItem obj = this.itemList[obj_index++];

            OpenWnd(obj);
            obj.Setup(model.RecruitmentModelList[i]);
        }

        // Rows left over after the page are closed so old entries do not stay visible.
        for (; obj_index < list_count; obj_index++)
        {
            CloseWnd(this.itemList[obj_index]);
        }

        // Repositioning comes after rows are opened and closed, so the layout matches which rows
        // are now open.
        this.lineUp.Reposition();

        UIUtility.ResetPanelPosition(this.dragPanel.panel);
    }

    private void OnGuildSelect(UIListItemBase item)
    {
        UIWantedGuildListItem _item = item as UIWantedGuildListItem;

        if (_item == null)
        {
            return;
        }

        WindowManager.PerformedToCreateAndWindow<UIGuildInfoOfOther>((window) =>
        {
            var info = new UIGuildInfoOfOther.RequestInfo();

            // The decision button calls the info window's JoinGuild.
            info.DecisionButton = new UIGuildInfoOfOther.ButtonInfo(StringTableHelper.GetStringData(58, 67), 2, window.JoinGuild);

            info.CloseButton.Point = 1;

            window.Request(_item.GuildID, info);

        }, Window.WindowIndex.GuildInfoOfOther);
    }

    private void UpdateSortKey(GUILD_RECRUITMENT_SORT_KEY key)
    {
        this.sortKey = key;
        // The indexer throws KeyNotFoundException for a key that is not in sortItemList.
        this.sortLabel.text = this.sortItemList[key];
    }

    private void OnSortMenu( GameObject gameobject )
    {
        // The menu is created once and its handlers are attached only at creation, so later opens
        // reuse it without subscribing again.
        if (this.sortMenuWnd == null)
        {
            WindowGenerator.WindowResourceAction<UICommonSelectList>((component) =>
            {
                this.sortMenuWnd = component;
                this.sortMenuWnd.ActionOnOpened += OnCountListOpened; 
                this.sortMenuWnd.OnSelectListItem += OnCountListSelectItem;
                this.sortMenuWnd.OnUpdateListItem += OnCountListUpdateItem;
                this.sortMenuWnd.SetPositionZ( this.sortListPositionZ );
                this.sortMenuWnd.ItemResourceID = Game.NewResources.ResourceID.CommonFrontSelectListButton;

            }, (component) => { OpenWnd(component); }, this.sortMenuWnd, Game.NewResources.ResourceID.CommonFrontSelectList, gameObject);
        }
        else
        {
            OpenWnd(this.sortMenuWnd);
        }
    }

    private void OnCountListOpened(WindowBase window)
    {
        UICommonSelectList _window = window as UICommonSelectList;

        if (_window == null)
        {
            return;
        }

        _window.UpdateList(this.sortItemList.Keys.Count);
    }

    private void OnCountListSelectItem(UIListItemBase item)
    {
        UICommonSelectListButton _item = item as UICommonSelectListButton;

        if (_item == null)
        {
            return;
        }

        // Going back to page 0 before the request makes the new results start on the first page.
        this.page = 0;
        // The button's Index holds the enum value set in OnCountListUpdateItem.
        UpdateSortKey((GUILD_RECRUITMENT_SORT_KEY)_item.Index);
        GuildMemberRecruitmentModel.Get().Request( this.sortKey );

        CloseWnd(this.sortMenuWnd);
    }

    private void OnCountListUpdateItem(UIListItemBase item, int index)
    {
        // Buttons beyond the three sort entries are closed.
        if (index < this.sortItemList.Keys.Count)
        {
            UICommonSelectListButton _item = item as UICommonSelectListButton;

            if( _item != null )
            {
                _item.ButtonText = this.sortItemList.Values[index];
                _item.Index = (int)this.sortItemList.Keys[index];
            }

            OpenWnd(item);
        }
        else
        {
            CloseWnd(item);
        }
    }

    public void OnPageChange( uint page_index )
    {
        this.page = (int)page_index;

        // Changing page redraws from the model's current data without sending a new request.
        this.UpdateWantedGuildList(GuildMemberRecruitmentModel.Get());
    }

    private void OnBtnClose(GameObject gameobject)
    {
        Close();
    }
}
