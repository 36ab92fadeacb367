/*
 * Hosts the mail screens and switches between them: a received or sent mailbox, a received or sent
 * mail detail, and two mail-creation windows. OpenByType loads or reuses the matching child
 * window, closes the other cached windows through CloseTheOther, and records DisplayType, which
 * OnBackButton reads to pick the previous screen. The two mailbox modes share one UIMailBox
 * instance, told apart by BoxType, and both detail modes share one UIMailDetail. Creation windows
 * go back through CreateMailBackAction, which the last opened mailbox sets. Close clears the
 * selection and reply IDs.
 */
using UnityEngine;
using Griffon;
using Griffon.Models;
using Solleren.Griffon.Network;

public class UIMailMenu : WindowBase
{
    public enum MailDisplayType
    {
        ReceivedMailBox,
        SentMailBox,
        ReceivedMailDetail,
        SentMailDetail,
        CreateMail,
        CreateSystemMail,
    }
    /// <summary>
    /// The screen shown on the next Open. Each OpenByType call updates it, and Close leaves it
    /// unchanged.
    /// </summary>
    public MailDisplayType DisplayType { get; set; }
    [SerializeField]
    private WindowBase top;
    private UIMailBox mailBox;
    private UIMailDetail mailDetail;
    private UICreateMail createMail;
    private UICreateMail createSystemMail;
    /// <summary>
    /// Where the back button leads from a creation screen. It is replaced each time a mailbox
    /// opens, so it follows whichever box was shown last.
    /// </summary>
    private System.Action CreateMailBackAction;

    /// <summary>
    /// 受信メール詳細画面指定
    /// </summary>
    public int? SelectReceivedMailID { get; set; }

    /// <summary>
    /// 送信メール詳細画面指定
    /// </summary>
    public int? SelectSendMailID { get; set; }

    /// <summary>
    /// 返信画面遷移情報
    /// </summary>
    public int? ReplyMailID { get; set; }

    void Awake()
    {
        DisplayType = MailDisplayType.ReceivedMailBox;
        // Before any mailbox has opened, backing out of a creation screen goes to the received
        // box.
        CreateMailBackAction = () =>
        {
            OpenByType(MailDisplayType.ReceivedMailBox);
        };

        // All children start hidden until Open shows the right one.
        GameObjectExtensions.SetActiveForChildren(gameObject, false);
    }

    public override void ReOpen()
    {
        Open();
    }

	public override void Open()
	{
        new EventTrigger().Event_Mail_Enter();
        ManageOpen();

        // Puts a reused mailbox back on its first page. The field is null until the first mailbox
        // load.
        if (mailBox != null)
        {
            mailBox.ResetPage();
        }

        // Reopens the last recorded screen, so returning to the menu restores the previous view.
        OpenByType(DisplayType);
        WindowBase.OpenWnd(top);
	}
    
	public override void Close()
	{
        ManageClose();
        CloseTheOther(null);
        WindowBase.CloseWnd(top);

        // The IDs are cleared so that a later Open does not read a stale mail or reply ID.
        SelectReceivedMailID = null;
        SelectSendMailID = null;
        ReplyMailID = null;

		new EventTrigger().Event_Mail_Exit();
	}

    void OnDestroy()
    {
    }

    /// <summary>
    /// Each case gives WindowGenerator four things: a callback that stores the window in its field,
    /// a callback that sets the window up and opens it, the currently cached instance, and the
    /// resource to load. DisplayType is assigned after the switch, whether or not the setup
    /// callback has run yet.
    /// </summary>
    public void OpenByType(MailDisplayType type)
    {
        switch (type)
        {
            case MailDisplayType.ReceivedMailBox:
                WindowGenerator.WindowResourceAction<UIMailBox>((box) => mailBox = box, (box) =>
                    {
                        // CloseTheOther receives the cached field, so the field must already hold
                        // this window, or the window would be closed along with the others.
                        CloseTheOther(mailBox);
                        box.BoxType = Griffon.Models.MailBoxType.Received;
                        WindowBase.OpenWnd(box);
                        // When ReplyMailID is set, backing out of creation returns to the received
                        // mail detail (using SelectReceivedMailID) and then clears the reply ID.
                        // Otherwise it returns to the received box.
                        CreateMailBackAction = () =>
                        {
                            if (ReplyMailID != null)
                            {
                                OpenByType(MailDisplayType.ReceivedMailDetail);
                                ReplyMailID = null;
                            }
                            else
                            {
                                OpenByType(MailDisplayType.ReceivedMailBox);
                            }
                        };
                    },
                    mailBox, Game.NewResources.ResourceID.MailBox, gameObject);
                break;
            case MailDisplayType.SentMailBox:
                WindowGenerator.WindowResourceAction<UIMailBox>((box) => mailBox = box, (box) =>
                {
                    CloseTheOther(mailBox);
                    box.BoxType = Griffon.Models.MailBoxType.Sent;
                    WindowBase.OpenWnd(box);
                    CreateMailBackAction = () =>
                    {
                        OpenByType(MailDisplayType.SentMailBox);
                    };
                },
                    mailBox, Game.NewResources.ResourceID.MailBox, gameObject);
                break;
            case MailDisplayType.ReceivedMailDetail:
                WindowGenerator.WindowResourceAction<UIMailDetail>((detail) => mailDetail = detail, (detail) =>
                    {
                        CloseTheOther(mailDetail);
                        WindowBase.OpenWnd(detail);
                        // The ID passed here may be null, since the property is nullable and Close
                        // resets it.
                        detail.SetReceivedMailID(SelectReceivedMailID);
                    },
                    mailDetail, Game.NewResources.ResourceID.MailDetail, gameObject);
                break;
            case MailDisplayType.SentMailDetail:
                WindowGenerator.WindowResourceAction<UIMailDetail>((detail) => mailDetail = detail, (detail) =>
                    {
                        CloseTheOther(mailDetail);
                        WindowBase.OpenWnd(detail);
                        detail.SetSendMailID(SelectSendMailID);
                    },
                    mailDetail, Game.NewResources.ResourceID.MailDetail, gameObject);
                break;
            case MailDisplayType.CreateMail:
                WindowGenerator.WindowResourceAction<UICreateMail>((create) => createMail = create, (create) =>
                    {
                        CloseTheOther(createMail);
                        // The creation window gets the current reply ID, and its recipient list is
                        // cleared before it opens.
                        create.ReplyMailID = ReplyMailID;
                        create.ClearUserList();
                        WindowBase.OpenWnd(create);
                    },
                    createMail, Game.NewResources.ResourceID.CreateMail, gameObject);
                break;
            case MailDisplayType.CreateSystemMail:
                WindowGenerator.WindowResourceAction<UICreateMail>((create) => createSystemMail = create, (create) =>
                    {
                        CloseTheOther(createSystemMail);
                        create.ReplyMailID = ReplyMailID;
                        create.ClearUserList();
                        WindowBase.OpenWnd(create);
                    },
                    createSystemMail, Game.NewResources.ResourceID.CreateSystemMail, gameObject);
                break;
        }

        DisplayType = type;
    }

    /// <summary>
    /// Closes every cached child except wnd, and passing null closes all four. Entries that were
    /// never loaded are null and are skipped.
    /// </summary>
    private void CloseTheOther(WindowBase wnd)
    {
        WindowBase[] windows = new WindowBase[]
        {
            mailBox, mailDetail, createMail, createSystemMail
        };
        int i = 0;
        foreach (var wndbase in windows)
        {
            if (windows[i] != null && windows[i] != wnd)
            {
                WindowBase.CloseWnd(wndbase);
            }
            i++;
        }
    }

    /// <summary>
    /// A detail screen goes back to its matching box. A creation screen calls NotifyClose on its
    /// window with CreateMailBackAction as the continuation, so the back step runs only when the
    /// window invokes that callback. Any other screen, including both boxes, goes to the home top
    /// screen.
    /// </summary>
    void OnBackButton(GameObject gameobject)
    {
        switch (DisplayType)
        {
            case MailDisplayType.ReceivedMailDetail:
                OpenByType(MailDisplayType.ReceivedMailBox);
                break;
            case MailDisplayType.SentMailDetail:
                OpenByType(MailDisplayType.SentMailBox);
                break;
            case MailDisplayType.CreateMail:
                if (createMail != null)
                {
                    createMail.NotifyClose(() =>
                    {
                        CreateMailBackAction();
                    });
                }
                else
                {
                    // With no cached creation window there is nothing to notify, so the back step
                    // runs at once.
                    CreateMailBackAction();
                }
                break;
            case MailDisplayType.CreateSystemMail:
                if (createSystemMail != null)
                {
                    createSystemMail.NotifyClose(() =>
                    {
                        CreateMailBackAction();
                    });
                }
                else
                {
                    CreateMailBackAction();
                }
                break;
            default:
                GameMainObject.GoToHomeTop();
                break;
        }
    }

    /// <summary>
    /// Passes the caller the menu window that WindowManager creates or returns under the MailMenu
    /// index.
    /// </summary>
    public static void Get(System.Action<UIMailMenu> action)
    {
        WindowManager.PerformedToCreateAndWindow<UIMailMenu>((window) => action(window), Window.WindowIndex.MailMenu);
    }
}
