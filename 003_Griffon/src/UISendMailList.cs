/*
 * Shows the sent mail list with an All/Protected filter and the shared sort menu. Opened
 * subscribes to MailModel's sent-mail update and requests data. Each update grows the base class's
 * row pool, and then UpdateMail filters, sorts and pages the mails. Reset detaches the handler and
 * runs before subscribing and on Close.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Griffon;
using Griffon.Models;
using Solleren.Griffon.Network;

public class UISendMailList : UIMailListBase
{
    /// <summary>
    /// The order must match sendMailFilterList, which UpdateFilterTitle and the filter menu index
    /// by integer value.
    /// </summary>
    private enum SendMailFilter
    {
        All,
        Protected,
    }
    private SendMailFilter sendMailFilter;
    private List<string> sendMailFilterList;

	public override void Open()
	{
        if (sendMailFilterList == null)
        {
            sendMailFilterList = new List<string>();
            foreach (SendMailFilter val in System.Enum.GetValues(typeof(SendMailFilter)))
            {
                sendMailFilterList.Add(StringTableHelper.GetStringData(67u, 11000u + (uint)val));
            }
        }

		base.Open();
        UpdateFilterTitle();
        new EventTrigger().Event_Mail_Enter_SendBox();
    }

    protected override void Opened()
    {
        base.Opened();
        // Detaching first keeps repeated opens from stacking the handler.
        Reset();
        var mail_model = MailModel.Get();
        mail_model.OnUpdateSendMail += OnUpdateSendMail;
        mail_model.SelectSendMailModel.Request();
    }

    protected override void Reset()
    {
        var mail_model = MailModel.Get();
        mail_model.OnUpdateSendMail -= OnUpdateSendMail;
    }

    public override void Close()
    {
        Reset();
        base.Close();
        new EventTrigger().Event_Mail_Exit_SendBox();
    }

    protected override void UpdateMailBox()
    {
        OnUpdateSendMail(MailModel.Get().SelectSendMailModel);
    }

    private void OnUpdateSendMail(SendMailModel model)
    {
        // The pool size follows the unfiltered count, capped at pageItemMax in the base class.
        UpdateMailList(model.SendMailList.Count,
        () =>
        {
            UpdateMail(model);
        });
    }

    private void UpdateMail(SendMailModel model)
    {
        // 日時降順に変更
        IEnumerable<SendMailModelInfo> sort = from item in model.SendMailList.Values
                   orderby item.CreatedAt.Ticks descending
                   select item;

        // フィルター
        switch (sendMailFilter)
        {
            // All has no case and keeps every mail; Protected keeps only locked ones.
            case SendMailFilter.Protected:
                sort = from s in sort where s.Locked select s;
                break;
        }

        // ソート
        switch (this.sort)
        {
            // Re-sorting after the filter applies the chosen order. Old flips the initial
            // newest-first order to oldest first.
            case MailSort.New:
                sort = from s in sort orderby s.CreatedAt.Ticks descending select s;
                break;
            case MailSort.Old:
                sort = from s in sort orderby s.CreatedAt.Ticks ascending select s;
                break;
        }

        var toList = sort.ToList();
        UpdateListItem(toList.Count, (item, itemNo) =>
        {
            // itemNo comes from the page's display range, so it indexes the full filtered list.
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
        function_want.filterItemList = sendMailFilterList;
        function_want.OnSelectItem = (button) =>
        {
            // A new filter reuses the current model's data rather than requesting again.
            UpdateFilterType((SendMailFilter)button.Index);
        };

        CallOpenFilterMenu(function_want);
    }

    private void UpdateFilterType(SendMailFilter type)
    {
        sendMailFilter = type;
        UpdateFilterTitle();
        UpdateMailBox();
    }
    
    private void UpdateFilterTitle()
    {
        filterLabel.text = sendMailFilterList[(int)sendMailFilter];
    }
}
