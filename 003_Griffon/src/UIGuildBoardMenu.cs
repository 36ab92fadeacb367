/*
 * Container window for the guild board screens. It loads the list, comment and create views under
 * itself on demand, and shows the chosen view with the guild sign while closing the other two.
 * OpenByType is the single switch point, reached from the sub-windows through the static Get. It
 * remembers the chosen type, so Open and ReOpen restore that view and the back button knows where
 * to go. The list view can first refresh guild info, once, when IsNeedGuildInfoUpdate is set.
 */
using Game;
using Game.NewResources;
using Griffon.Models;
using System;
using UnityEngine;



public class UIGuildBoardMenu : WindowBase
{
    public enum DisplayType
    {
        Top,
        BoardComment,
        BoardCreate,
    }

    [SerializeField]
    private WindowBase guildSign;
    [SerializeField]
    private UILabel guildNameLabel;

    /// <summary>
    /// Each view field is filled by WindowGenerator's first callback when that view is loaded, and
    /// the field is passed back in on later calls for the same view.
    /// </summary>
    private UIGuildBoard guildBoard;
    private UIGuildBoardComment guildBoardComment;
    private UIGuildBoardCreate guildBoardCreate;

    /// <summary>
    /// Starts as Top, the enum's default, so the first Open shows the board list.
    /// </summary>
    private DisplayType displayType;

    public bool IsNeedGuildInfoUpdate { get; set; }
    public bool IsGuildOpen { get; set; }

    private void Awake()
    {
        // Every child starts inactive until a view is explicitly opened.
        gameObject.SetActiveForChildren(false);
    }

    public override void ReOpen()
    {
        Open();
    }

    public override void Open()
    {
        ManageOpen();

        OpenByType(displayType);

        EventTriggerExtensions.Event_Guild_Enter(new EventTrigger());    // ギルドメインメニュー画面を開いた
    }

    public void OpenByType(DisplayType type)
    {
        switch (type)
        {
            case DisplayType.Top:
                Action openTop = () =>
                {
                    UpdateGuildInfo();

                    WindowGenerator.WindowResourceAction(component =>
                    {
                        guildBoard = component;
                    }, component =>
                    {
                        CloseTheOtherDisplay(type);
                        WindowBase.OpenWnd(component);
                        WindowBase.OpenWnd(guildSign);
                    }, guildBoard, ResourceID.GuildBoard, gameObject);
                };
                if (IsNeedGuildInfoUpdate)
                {
                    // The flag is cleared before the request, so another OpenByType call during
                    // the wait opens the list at once instead of requesting again.
                    IsNeedGuildInfoUpdate = false;
                    UserInfoModel.Get().RequestGuildInfo(false, () =>
                    {
                        openTop();
                    });
                }
                else
                {
                    openTop();
                }
                break;
            case DisplayType.BoardComment:
                WindowGenerator.WindowResourceAction(component =>
                {
                    guildBoardComment = component;
                }, component =>
                {
                    CloseTheOtherDisplay(type);
                    WindowBase.OpenWnd(component);
                    WindowBase.OpenWnd(guildSign);
                }, guildBoardComment, ResourceID.GuildBoardComment, gameObject);
                break;
            case DisplayType.BoardCreate:
                WindowGenerator.WindowResourceAction(component =>
                {
                    guildBoardCreate = component;
                }, component =>
                {
                    CloseTheOtherDisplay(type);
                    WindowBase.OpenWnd(component);
                    WindowBase.OpenWnd(guildSign);
                }, guildBoardCreate, ResourceID.GuildBoardCreate, gameObject);
                break;
        }

        // Set at once, before any load or request finishes, so the back button already follows the
        // requested view while it is still loading.
        this.displayType = type;
    }

    private void CloseTheOtherDisplay(DisplayType? type)
    {
        // The array order must match the DisplayType values: guildBoard for Top (0),
        // guildBoardComment for BoardComment (1), guildBoardCreate for BoardCreate (2).
        WindowBase[] windows = {
            guildBoard,
            guildBoardComment,
            guildBoardCreate,
        };

        int i = 0;
        foreach (var window in windows)
        {
            if (type != null)
            {
                // i advances only when a type is given. For BoardComment (1), guildBoard at i=0 is
                // closed, guildBoardComment at i=1 is skipped and guildBoardCreate at i=2 is
                // closed. A null type closes all three.
                if (type == (DisplayType)i++)
                {
                    continue;
                }
            }

            WindowBase.CloseWnd(window);
        }
    }

    public override void Close()
    {
        ManageClose();

        CloseTheOtherDisplay(null);
        // The sign is closed separately because CloseTheOtherDisplay handles only the three views.
        WindowBase.CloseWnd(guildSign);

        EventTriggerExtensions.Event_Guild_Exit(new EventTrigger());  // ギルドメインメニューを閉じた
    }

    private void UpdateGuildInfo()
    {
        GuildInfoModel info = UserInfoModel.GetGuildInfo();
        // Without guild info the name label keeps its previous text; the same happens when the
        // info is not valid.
        if (info == null)
        {
            return;
        }
        UpdateGuildInfo(info);
    }

    private void UpdateGuildInfo(GuildInfoModel info)
    {
        if (!info.IsValid)
        {
            return;
        }

        UIUtility.SetLabelText(guildNameLabel, info.Name);
    }

    #region Events

    private void OnBackButton(GameObject gameobject)
    {
        // From the list view, back leaves the board for the guild menu or the home screen,
        // depending on IsGuildOpen. From either other view, it returns to the list.
        switch (displayType)
        {
            case DisplayType.Top:
                if (IsGuildOpen)
                {
                    GameMainObject.GoToGuild(UIGuildMenu.GuildDisplayType.Top);
                }
                else
                {
                    GameMainObject.GoToHomeTop();
                }
                break;
            default:
                this.OpenByType(DisplayType.Top);
                break;
        }
    }

    public static void Get(System.Action<UIGuildBoardMenu> action)
    {
        // Gets or creates the menu window through WindowManager, then hands it to the caller, who
        // usually picks a view with OpenByType.
        WindowManager.PerformedToCreateAndWindow<UIGuildBoardMenu>((window) =>
        {
            action(window);
        }, Window.WindowIndex.GuildBoardMenu);
    }

    #endregion
}
