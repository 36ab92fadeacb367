/*
 * Shows the received mail for the category selected in MailModel, with one tab per category, a
 * filter menu and the shared sort menu. Opened subscribes to MailModel's received-mail update and
 * requests data. Each update grows the row pool, then UpdateMail drops results for another
 * category, filters, sorts and pages the mails. Switching tabs first calls ReadMails, and only its
 * callback changes the model's selected category and requests again. Reset detaches the handler
 * and runs before every subscribe and on Close.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Griffon;
using Griffon.Models;
using Solleren.Griffon.Network;

public class UIReceivedMailList : UIMailListBase
{
    /// <summary>
    /// The order must match receivedMailFilterList and the filter menu's button indices.
    /// </summary>
    private enum ReceivedMailFilter
    {
        All,
        Unread,
        Protected,
        Unreceived,
    }
    [SerializeField]
    private RadioButtonControl tabControl;
    /// <summary>
    /// The category shown by the tabs. SwitchCategory updates it at once, but the model's category
    /// changes only after ReadMails calls back.
    /// </summary>
    private Solleren.Griffon.Network.MAIL_CATEGORY receivedMailCategory = Solleren.Griffon.Network.MAIL_CATEGORY.COMMON;
    private ReceivedMailFilter receivedMailFilter;
    private List<string> receivedMailFilterList;

	public override void Open()
	{
        if (receivedMailFilterList == null)
        {
            receivedMailFilterList = new List<string>();
            foreach (ReceivedMailFilter val in System.Enum.GetValues(typeof(ReceivedMailFilter)))
            {
                receivedMailFilterList.Add(StringTableHelper.GetStringData(67u, 10000u + (uint)val));
            }
        }

        // 表記とタブ要初期化
        receivedMailCategory = MailModel.Get().SelectReceivedMailCategory;
        // The tab starts on the model's selected category, so reopening keeps the last tab.
        tabControl.InitializeButton = ConvCategoryToTab(receivedMailCategory);
        base.Open();
        UpdateFilterTitle();
        new EventTrigger().Event_Mail_Enter_ReceivedBox();
	}

    protected override void Opened()
    {
        base.Opened();
        // Detaching first stops a repeated Opened from adding the handler twice.
        Reset();
        var mail_model = MailModel.Get();

        if (EventScriptTutorial.IsTutorialPresent())
        {
            mail_model.Reset();
        }

        mail_model.OnUpdateReceivedMail += OnUpdateReceivedMail;

        mail_model.SelectReceivedMailModel.Request();
    }

    protected override void Reset()
    {
        var mail_model = MailModel.Get();
        mail_model.OnUpdateReceivedMail -= OnUpdateReceivedMail;
    }

    public override void Close()
    {
        Reset();
        base.Close();
        new EventTrigger().Event_Mail_Exit_ReceivedBox();
    }

    protected override void UpdateMailBox()
    {
        OnUpdateReceivedMail(MailModel.Get().SelectReceivedMailModel);
    }


    private void OnUpdateReceivedMail(ReceivedMailModel model)
    {
        // The pool is sized from the whole unfiltered list, capped at pageItemMax, before any
        // filter runs.
        UpdateMailList(model.ReceivedMailList.Count, 
        () =>
        {
            UpdateMail(model);
        });
    }

    private void UpdateMail(ReceivedMailModel model)
    {
        // カテゴリが違う
        if (MailModel.Get().SelectReceivedMailCategory != model.Category)
        {
            // Skips a model whose Category differs from the model's current selection, so a result
            // for a previously selected tab does not replace the list.
            return;
        }

        // 日時降順に変更
        IEnumerable<ReceivedMailModelInfo> sort = from item in model.ReceivedMailList.Values
                   orderby item.CreatedAt.Ticks descending
                   select item;

        // フィルター
        switch (receivedMailFilter)
        {
            // ReceivedMailFilter.All has no case here and leaves the list unfiltered.
            case ReceivedMailFilter.Protected:
                sort = from s in sort where s.Locked select s;
                break;
            case ReceivedMailFilter.Unread:
                sort = from s in sort where s.IsRead == false select s;
                break;
            case ReceivedMailFilter.Unreceived:
                sort = from s in sort where s.IsRemainedPresents select s;
                break;
        }

        // ソート
        switch (this.sort)
        {
            // The second orderby re-sorts the filtered list by the chosen MailSort. New keeps
            // newest first, and Old flips the order to oldest first.
            case MailSort.New:
                sort = from s in sort orderby s.CreatedAt.Ticks descending select s;
                break;
            case MailSort.Old:
                sort = from s in sort orderby s.CreatedAt.Ticks ascending select s;
                break;
        }
        
        // チュートリアル
        if (EventScriptTutorial.IsTutorialPresent())
        {
            sort = from s in sort where s.PresentStackedItemCode.HasValue && s.PresentStackedItemCode.Value == 3 select s;
        }

        // The query is turned into a list once, so row setup indexes a fixed list. itemNo is the
        // absolute index from the page's display range, not the row position.
        var toList = sort.ToList();
        UpdateListItem(toList.Count, (item, itemNo) =>
        {
            item.SetInfo(toList[itemNo]);
        });
    }

    public void OnFilterMenu(GameObject gameobject)
    {
        if (CallOpenFilterMenu == null)
        {
            return;
        }

        var function_want = new UIMailBox.FilterMenuParam();
        function_want.filterItemList = receivedMailFilterList;
        function_want.OnSelectItem = (button) =>
            {
                // Picking a filter refilters the current model's data without a new request.
                UpdateFilterType((ReceivedMailFilter)button.Index);
            };

        CallOpenFilterMenu(function_want);
    }

    private void UpdateFilterType(ReceivedMailFilter type)
    {
        receivedMailFilter = type;
        UpdateFilterTitle();
        UpdateMailBox();
    }

    private void UpdateFilterTitle()
    {
        filterLabel.text = receivedMailFilterList[(int)receivedMailFilter];
    }

    void OnTabSwitch(GameObject gameobject)
    {
        // Without a tab control there is no selected tab to read, so the switch is ignored.
        if (tabControl == null)
        {
            return;
        }

        SwitchCategory(ConvTabToCategory(tabControl.SelectButton));
    }
    
    /// <summary>
    /// Does nothing when the tab already matches. Otherwise ReadMails runs before the model's
    /// selected category changes. Both of its callbacks lead to the same update, so the switch goes
    /// ahead whichever one runs.
    /// </summary>
    private void SwitchCategory(Solleren.Griffon.Network.MAIL_CATEGORY category)
    {
        if (receivedMailCategory != category)
        {
            receivedMailCategory = category;
            var model = MailModel.Get();
            model.SelectReceivedMailModel.ReadMails(() =>
            {
                UpdateFromSwitchCategory(category);
            }, () =>
            {
                UpdateFromSwitchCategory(category);
            });
        }
    }
    
    /// <summary>
    /// Sets the model's selected category before calling Request. UpdateMail compares against this
    /// value when the next update arrives.
    /// </summary>
    private void UpdateFromSwitchCategory(Solleren.Griffon.Network.MAIL_CATEGORY category)
    {
        var model = MailModel.Get();
        model.SelectReceivedMailCategory = category;
        model.SelectReceivedMailModel.Request();
    }

    /// <summary>
    /// The tab order is ALL, COMMON, ADMINISTRATION, SHOP. An unlisted category falls back to tab
    /// 0.
    /// </summary>
    private int ConvCategoryToTab(MAIL_CATEGORY category)
    {
        switch (category)
        {
            case MAIL_CATEGORY.ALL:
                return 0;
            case MAIL_CATEGORY.COMMON:
                return 1;
            case MAIL_CATEGORY.ADMINISTRATION:
                return 2;
            case MAIL_CATEGORY.SHOP:
                return 3;
        }
        return 0;
    }

    /// <summary>
    /// The reverse of ConvCategoryToTab, except that an unknown tab index falls back to COMMON
    /// rather than ALL.
    /// </summary>
    private MAIL_CATEGORY ConvTabToCategory(int tab)
    {
        switch (tab)
        {
            case 0:
                return MAIL_CATEGORY.ALL;
            case 1:
                return MAIL_CATEGORY.COMMON;
            case 2:
                return MAIL_CATEGORY.ADMINISTRATION;
            case 3:
                return MAIL_CATEGORY.SHOP;
        }
        return MAIL_CATEGORY.COMMON;
    }
}
