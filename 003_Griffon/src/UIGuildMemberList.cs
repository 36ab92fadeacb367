/*
 * Shows the guild's members as a scrollable list ranked by one of several GuildInRankingType
 * pages. Opening hides the pooled rows; once the open has finished, UpdateList subscribes
 * UpdateMemberList to the member model's OnChange event, draws the current page and asks the model
 * to refresh. When there are more members than rows, more rows are created through
 * ResourceUIGenerator; UpdateMember then fills the rows and hides any surplus. Page buttons go
 * through a fade, and the redraw happens after the fade-out. Selecting a row opens the user detail
 * window, and Reset removes the event handler on close and destroy.
 */
using UnityEngine;
using Griffon.Models;
using System.Collections.Generic;
using Game.NewResources;


/// <summary>
/// ãêâÔÉÅÉìÉoÅ[ÉäÉXÉg
/// </summary>
public class UIGuildMemberList : WindowBase
{

    /// <summary>
    /// Pool of row components. It only grows: UpdateMemberList appends newly spawned rows and
    /// nothing here removes them.
    /// </summary>
    [SerializeField]
    private List<UIGuildMemberListItem> itemList;

    [SerializeField]
    private UILineUp lineUp;

    [SerializeField]
    private UIDraggablePanel dragPanel;

    /// <summary>
    /// Page buttons are matched to GuildInRankingType by position: the button at array index i is
    /// highlighted when the enum's integer value is i.
    /// </summary>
    [SerializeField]
    private GameButton[] pageBtns;

    [SerializeField]
    private UILabel titleLabel;

    [SerializeField]
    private UIAnimationFade pageFade;

    /// <summary>
    /// Kept across closing and reopening, so the window reopens on the last page viewed; TotalPower
    /// applies only the first time.
    /// </summary>
    private GuildInRankingType rankingType = GuildInRankingType.TotalPower;

    public override void Open()
    {
        base.Open();

        // Rows are hidden before any data is drawn, so entries from a previous open are not shown.
        foreach (UIGuildMemberListItem item in itemList)
        {
            item.gameObject.SetActive(false);
        }

        UIUtility.ResetPanelPosition(dragPanel.panel);
    }

    protected override void Opened()
    {
        base.Opened();
        // The list is built in Opened, after the opening has finished, rather than in Open.
        UpdateList();
    }

    public override void Close()
    {
        Reset();

        base.Close();
    }

    /// <summary>
    /// ÉäÉXÉgêßå‰
    /// </summary>
    private void UpdateList()
    {
        // Removing the handler first keeps it from being attached twice when the window is opened
        // again. In C#, removing a handler that is not attached does nothing.
        Reset();

        // ÉÅÉìÉoÅ[ÉäÉXÉgÉäÉNÉGÉXÉg
        GuildMemberModel model = UserInfoModel.GetGuildMemberInfo();

        if (model != null)
        {
            model.OnChange += UpdateMemberList;
            // The page is first drawn from data the model already holds. The Request below lets
            // the model refresh, and any OnChange it raises redraws the list through
            // UpdateMemberList.
            UpdatePage(rankingType);
            model.Request(null);
        }
    }

    private void OnDestroy()
    {
        // Unsubscribing here as well keeps the model from holding a handler on a destroyed window.
        Reset();
    }
    /// <summary>
    /// ÉäÉZÉbÉgèàóù
    /// </summary>
    private void Reset()
    {
        GuildMemberModel model = UserInfoModel.GetGuildMemberInfo();

        if (model != null)
        {
            model.OnChange -= UpdateMemberList;
        }
    }


    /// <summary>
    /// Ç»ÇÒÇ©Ç¢ÉâÉìÉLÉìÉOÇÃï\é¶èÛë‘ÇïœçXÇ∑ÇÈÇÊÅI
    /// </summary>
    /// <param name="request_type">Request_type.</param>
    private void RequestRankingDisplayChange(GuildInRankingType request_type)
    {
        // RequestChange decides whether a page switch may start, and when it returns false the
        // click is dropped. When it returns true, the page is redrawn only after the fade-out
        // finishes.
        if (pageFade.RequestChange())
        {
            pageFade.OnFadeOutFinished = (obj) =>
                {
                    UpdatePage(request_type);
                };
        }
    }

    /// <summary>
    /// íSìñÉĖÉfÉãÇÃÉâÉìÉLÉìÉOèÓïÒÇ≈çXêVÇ∑ÇÈÇ‹Ç≈ÅI
    /// </summary>
    /// <param name="request_type">Request_type.</param>
    private void UpdatePage(GuildInRankingType request_type)
    {
        // The new type is stored before redrawing because UpdateMember reads rankingType rather
        // than taking it as a parameter.
        rankingType = request_type;
        GuildMemberModel model = UserInfoModel.GetGuildMemberInfo();
        UpdateMemberList(model);
        UIUtility.ResetPanelPosition(dragPanel.panel);


        int index = 0;
        int curr = (int)request_type;

        foreach (GameButton btn in pageBtns)
        {
            // When the enum value falls within the array, exactly one button is selected; for
            // example, a value of 2 selects pageBtns[2] and deselects the rest.
            btn.SetButtonSelect(curr == index);
            index++;
        }
    }

    /// <summary>
    /// ÉäÉXÉgçXêVÅiÉÅÉìÉoÅ[ÉäÉXÉgÅj
    /// </summary>
    /// <param name="model">å┬êlïâíìëÔÉÇÉfÉã</param>
    private void UpdateMemberList(GuildMemberModel model)
    {
        // With no model or no member collection yet, the rows are left as they are.
        if (model == null  || model.GuildMenbers == null)
        {
            return;
        }

        int modelCount = model.GuildMenbers.Count;
        // Number of extra rows needed. For example, 12 members with 10 rows gives 2 to spawn,
        // while 8 members with 10 rows gives -2 and nothing is spawned.
        int spawnCount = modelCount - itemList.Count;

        if (0 < spawnCount)
        {
            // Numbering base captured before spawning: with 10 existing rows it is 11, and each
            // new row adds the generator's idx to it.
            int index = itemList.Count + 1;

            ResourceUIGenerator.Add(this.gameObject).Setup(
                (obj, idx) =>
                {
                    UIGuildMemberListItem item = obj.GetComponent<UIGuildMemberListItem>();
                    item.Setup(dragPanel, index + idx);
                    item.OnSelect = OnSelectItem;
                    itemList.Add(item);
                    // New rows start hidden, and UpdateMember shows the ones it fills.
                    obj.SetActive(false);
                },
                (name) =>
                {
                    // When rows are being spawned, the members are drawn from the generator's
                    // second callback rather than directly.
                    UpdateMember(model);
                },
                ResourceID.GuildMemberListItem,
                spawnCount,
                lineUp.gameObject);
        }
        // êVãKê∂ê¨Ç≥ÇÍÇƒÇ¢ÇœÇŒÅAç≈èâÇÃãêâÔÉÅÉìÉoÅ[Ç÷
        else
        {
            UpdateMember(model);
        }
    }

    /// <summary>
    /// READÅ@ãêâÔÉÅÉìÉoÅ[ï\é¶çXêV
    /// </summary>
    /// <param name="model">ãêâÔÉÅÉìÉoÅ[ÉäÉXÉg</param>
    private void UpdateMember(GuildMemberModel model)
    {
        IEnumerable<MemberInfoModel> memberList = model.GetRankingMemberList(this.rankingType);
        titleLabel.text = model.GetRankingName(this.rankingType);
        int index = 0;
        int maxCount = itemList.Count;

        foreach (MemberInfoModel memberData in memberList)
        {
            // íNÇ©ÇÃç¿Ç¢Ç‹ÇµÇÕÇËâûìöÉåÉXÉ|ÉìÉX
            if (maxCount <= index)
            {
                continue;
            }

            // Rows are filled in ranking order, so row i shows the i-th member returned for the
            // current ranking type.
            OpenWnd(itemList[index]);
            itemList[index].SetMember(memberData, this.rankingType);

            index++;
        }

        // ñ¢égópÇÃÉAÉCÉeÉÄÇÕîÒï\é¶Ç…Ç∑ÇÈ
        for (; index < maxCount; index++)
        {
            // Closing continues from where filling stopped: with 8 members and 10 rows, rows 8 and
            // 9 are closed.
            CloseWnd(itemList[index]);
        }

        // Reposition is called after every row has been shown or hidden, so the layout reflects
        // the final set.
        lineUp.Reposition();
    }

    /// <summary>
    /// ÉäÉXÉgì‡ÇÃÉAÉCÉeÉÄÇ…ìoò^Ç≥ÇÍÇ‹ÇµÇΩÅB
    /// </summary>
    /// <param name="item"></param>
    private void OnSelectItem(UIListItemBase item)
    {
        // Rows of any other type are ignored.
        UIGuildMemberListItem _item = item as UIGuildMemberListItem;
        if (_item == null)
        {
            return;
        }

        WindowManager.PerformedToCreateAndWindow<UIOneUserDetail>((wnd) =>
        {
            // The selected row's stored UserID and UserName are passed to the user detail window's
            // Request.
            wnd.Request(_item.UserID, _item.UserName);
        }, Window.WindowIndex.OneUserDetail);
    }

    #region BTN_EVENT
    /// <summary>
    /// OnRankingPage1
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    private void OnRankingPage1(GameObject gameobject)
    {
        // Page buttons 1 to 5 map to WeeklyContribution, WeeklyExperience, TotalContribution,
        // TotalPower and Campaign, and all of them go through the fade before redrawing.
        RequestRankingDisplayChange(GuildInRankingType.WeeklyContribution);
    }

    /// <summary>
    /// OnRankingPage2
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnRankingPage2(GameObject gameobject)
    {
        RequestRankingDisplayChange(GuildInRankingType.WeeklyExperience);
    }

    /// <summary>
    /// OnRankingPage3
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnRankingPage3(GameObject gameobject)
    {
        RequestRankingDisplayChange(GuildInRankingType.TotalContribution);
    }

    /// <summary>
    /// OnRankingPage4
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnRankingPage4(GameObject gameobject)
    {
        RequestRankingDisplayChange(GuildInRankingType.TotalPower);
    }

    /// <summary>
    /// OnRankingPage5
    /// </summary>
    /// <param name="gameobject">Gameobject.</param>
    void OnRankingPage5(GameObject gameobject)
    {
        RequestRankingDisplayChange(GuildInRankingType.Campaign);
    }

    #endregion
}
