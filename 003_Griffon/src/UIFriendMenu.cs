/*
 * Hosts the friend screens as child panels. Open shows the display stored in displayType, and
 * OpenByType gets or creates the panel for a type through WindowGenerator, closes the other panels
 * and opens that panel with the shared sign window. Panels are cached in fields once the generator
 * hands them back. The back button returns from any sub-screen to Top and from Top to home, and
 * Close closes every panel and the sign.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon.Models;
using Game.NewResources;

public class UIFriendMenu : WindowBase
{
    /// <summary>
    /// Values are positions in the list built by CloseTheOtherDisplay, so the enum order must match
    /// that list: Top is memberList and SupportHistory (6) is supportHistory. These numbers differ
    /// from the row ItemType numbers.
    /// </summary>
    public enum FriendDisplayType
    {
        Top = 0,
        PendingList = 1,
        RequestList = 2,
        FriendSearch = 3,
        QuestUserHistory = 4,
        CommentEdit = 5,
        SupportHistory = 6,
    }

    /// <summary>
    /// Shared window opened with every panel and closed in Close.
    /// </summary>
    [SerializeField]
    private WindowBase sign;

    /// <summary>
    /// Panel caches, null until the generator first returns each one.
    /// </summary>
    private UIFriendMemberList memberList;
    private UIFriendPendingList pendingList;
    private UIFriendRequestList requestList;
    private UIFriendSearch searchList;
    private UIQuestUserHistory questUserHistory;
    private UIFriendCommentEdit commentEdit;
    private UIFriendSupportHistory supportHistory;

    public FriendDisplayType displayType { get; set; }

    /// <summary>
    /// Starts on Top, with all child objects hidden until a panel is opened.
    /// </summary>
    private void Awake()
    {
        this.displayType = FriendDisplayType.Top;
        this.gameObject.SetActiveForChildren(false);
    }

    public override void ReOpen()
    {
        this.Open();
    }

    public override void Open()
    {
        // Reopens the last stored type, so a caller can set displayType before Open to pick the
        // first screen.
        this.ManageOpen();
        this.OpenByType(this.displayType);
    }

    public void OpenByType(FriendDisplayType type)
    {
        switch (type)
        {
            case FriendDisplayType.Top:
                // The first delegate stores the component in its cache field. The second closes
                // the other panels, then opens this panel and the sign; the current cache, the
                // resource id and this game object are passed along.
                WindowGenerator.WindowResourceAction<UIFriendMemberList>(
                    component => this.memberList = component, 
                    component =>
                    {
                        this.CloseTheOtherDisplay(type);
                        OpenWnd(component);
                        OpenWnd(this.sign);
                    }, this.memberList, ResourceID.FriendMember, this.gameObject);
                break;
            case FriendDisplayType.PendingList:
                WindowGenerator.WindowResourceAction<UIFriendPendingList>(component => this.pendingList = component, component =>
                {
                    this.CloseTheOtherDisplay(type);
                    OpenWnd(component);
                    OpenWnd(this.sign);
                }, this.pendingList, ResourceID.FriendPending, this.gameObject);
                break;
            case FriendDisplayType.RequestList:
                WindowGenerator.WindowResourceAction<UIFriendRequestList>(component => this.requestList = component, component =>
                {
                    this.CloseTheOtherDisplay(type);
                    OpenWnd(component);
                    OpenWnd(this.sign);
                }, this.requestList, ResourceID.FriendRequest, this.gameObject);
                break;
            case FriendDisplayType.FriendSearch:
                WindowGenerator.WindowResourceAction<UIFriendSearch>(component => this.searchList = component, component =>
                {
                    this.CloseTheOtherDisplay(type);
                    OpenWnd(component);
                    OpenWnd(this.sign);
                }, this.searchList, ResourceID.FriendSearch, this.gameObject);
                break;
            case FriendDisplayType.QuestUserHistory:
                WindowGenerator.WindowResourceAction<UIQuestUserHistory>(component => this.questUserHistory = component, component =>
                {
                    this.CloseTheOtherDisplay(type);
                    OpenWnd(component);
                    OpenWnd(this.sign);
                }, this.questUserHistory, ResourceID.QuestUserHistory, this.gameObject);
                break;
            case FriendDisplayType.CommentEdit:
                WindowGenerator.WindowResourceAction<UIFriendCommentEdit>(component => this.commentEdit = component, component =>
                {
                    this.CloseTheOtherDisplay(type);
                    OpenWnd(component);
                    OpenWnd(this.sign);
                }, this.commentEdit, ResourceID.FriendCommentEdit, this.gameObject);
                break;
            case FriendDisplayType.SupportHistory:
                WindowGenerator.WindowResourceAction<UIFriendSupportHistory>(component => this.supportHistory = component, component =>
                    {
                        this.CloseTheOtherDisplay(type);
                        OpenWnd(component);
                        OpenWnd(this.sign);
                    }, this.supportHistory, ResourceID.FriendSupportHistory, this.gameObject);
                break;
        }

        // Stored once the request is issued, so OnBackButton acts on the requested type.
        this.displayType = type;
    }

    /// <summary>
    /// 指定したメニュー以外を閉じる
    /// </summary>
    private void CloseTheOtherDisplay(FriendDisplayType? type)
    {
        // The list order matches FriendDisplayType. Example: RequestList (2) skips the third
        // entry, requestList, and closes the other six; null from Close closes all seven.
        var wnds = new List<WindowBase>()
        { 
            this.memberList, this.pendingList, this.requestList, this.searchList, this.questUserHistory, this.commentEdit, this.supportHistory
        };

        int count = 0;
        foreach (WindowBase wnd in wnds)
        {
            // The counter advances only when a type is given, because && short-circuits; with null
            // nothing is skipped.
            if (type != null && (int)type.Value == count++)
            {
                continue;
            }
            CloseWnd(wnd);
        }
    }

    public override void Close()
    {
        // Closes the menu, then every panel, then the sign.
        this.ManageClose();
        this.CloseTheOtherDisplay(null);
        CloseWnd(sign);
    }

    private void OnEnable()
    {
    }

    protected override void OnDisable()
    {
        base.OnDisable();
    }

    private void OnBackButton(GameObject gameobject)
    {
        // Top goes to the home screen; every sub-screen goes back to Top.
        switch (this.displayType)
        {
            case FriendDisplayType.Top:
                GameMainObject.GoToHomeTop();
                break;
            case FriendDisplayType.PendingList:
            case FriendDisplayType.RequestList:
            case FriendDisplayType.FriendSearch:
            case FriendDisplayType.QuestUserHistory:
            case FriendDisplayType.CommentEdit:
            case FriendDisplayType.SupportHistory:
                this.OpenByType(FriendDisplayType.Top);
                break;
        }
    }

    public static void Get(System.Action<UIFriendMenu> action)
    {
        // Creates or fetches the menu window and hands it to the caller's action, for example to
        // set displayType before opening.
        WindowManager.PerformedToCreateAndWindow<UIFriendMenu>(
            window =>
            {
                action(window);
            }, Window.WindowIndex.FriendMenu); 
    }
}
