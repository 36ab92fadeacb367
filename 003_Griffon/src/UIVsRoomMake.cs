/*
 * Collects settings for a new PvP room, sends the create request and enters battle on the reply.
 * The room name comes either from six preset strings shown in a UICommonSelectList obtained
 * through WindowGenerator, or from free text typed in UIVsRoomNameInput. Both paths write
 * roomNameLabel, and its text is what gets sent. Guild options are locked and cleared for players
 * outside a guild, and are also forced false at send time. Handlers attached to the select list
 * are removed in OnDestroy.
 */
using Game;
using Game.NewResources;
using Griffon.Models;
using GriffonData;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIVsRoomMake : WindowBase
{
    [SerializeField]
    float roomNameListPositionZ = -100.0f;

    [SerializeField]
    UILockableCheckBox toFeedCheckbox;

    [SerializeField]
    UILockableCheckBox guildMemberOnlyCheckBox;

    [SerializeField]
    UILockableCheckBox friendMemberOnlyCheckBox;

    [SerializeField]
    UILabel roomNameLabel;
    [SerializeField]
    UIVsRoomNameInput roomNameInput;

    [SerializeField]
    GameObject unjoinedGuildObjectRoot;

    /// <summary>
    /// The first preset, also shown as the name each time the window opens.
    /// </summary>
    StringData defaultRoomString = new StringData(59, 1000);

    /// <summary>
    /// Set in the WindowGenerator setup callback. It stays null until the name list is first
    /// opened, which is why OnDestroy checks it.
    /// </summary>
    UICommonSelectList titleSelectList;

    List<StringData> selectItemList = new List<StringData>();

    void Awake()
    {
        // The order of adds sets each preset's row index in the list.
        selectItemList.Add(defaultRoomString);
        selectItemList.Add(new StringData(59, 1001));
        selectItemList.Add(new StringData(59, 1002));
        selectItemList.Add(new StringData(59, 1003));
        selectItemList.Add(new StringData(59, 1004));
        selectItemList.Add(new StringData(59, 1005));
    }

    public override void Open()
    {
        base.Open();

        roomNameInput.gameObject.SetActive(false);

        roomNameLabel.text = StringTableHelper.GetStringData(defaultRoomString);

        bool isGuildJoined = UserInfoModel.Get().IsJoinedGuild();

        // Outside a guild, both guild boxes are locked and unchecked, so a state left from an
        // earlier open does not carry over.
        toFeedCheckbox.SetLock(!isGuildJoined);
        guildMemberOnlyCheckBox.SetLock(!isGuildJoined);
        if(isGuildJoined == false)
        {
            toFeedCheckbox.isChecked = false;
            guildMemberOnlyCheckBox.isChecked = false;
        }

        unjoinedGuildObjectRoot.SetActive(!isGuildJoined);

        new EventTrigger().Event_Vs_Enter_CreateRoom();
    }

    public override void Close()
    {
        base.Close();

        CloseWnd(titleSelectList);
        CloseWnd(roomNameInput);

        new EventTrigger().Event_Vs_Exit_CreateRoom();
    }

    void OnDestroy()
    {
        if (titleSelectList != null)
        {
            titleSelectList.ActionOnOpened -= OnRoomNameListOpened;
            titleSelectList.OnSelectListItem -= OnRoomNameListSelectItem;
            titleSelectList.OnUpdateListItem -= OnRoomNameListUpdateItem;
        }
    }

    void OnDecision(GameObject gameobject)
    {
        // Guild options stay false unless the player is in a guild at send time, whatever the
        // boxes show. Friend-only always comes from its box.
        bool isto_feed = false;
        bool isguild_member_only = false;
        bool isfriend_member_only = false;
        if (UserInfoModel.Get().IsJoinedGuild())
        {
            isto_feed = toFeedCheckbox.isChecked;
            isguild_member_only = guildMemberOnlyCheckBox.isChecked;
        }
        isfriend_member_only = friendMemberOnlyCheckBox.isChecked;

        // The label text is sent as the room name.
        PvpRoomModel.RequestCreateRoom(roomNameLabel.text, isto_feed, isguild_member_only, isfriend_member_only, (ret) =>
        {
            FadeManager.FadeOut();

            GameMainObject.GoToBattle();
        });
    }

    void OnRoomNameSelect(GameObject gameobject)
    {
        OpenRoomNameSelect();
    }

    void OpenRoomNameSelect()
    {
        WindowGenerator.WindowResourceAction<UICommonSelectList>
        (
            component =>
            {
                titleSelectList = component;
                // Handlers are attached in the setup callback; the second callback only opens the
                // list.
                titleSelectList.ActionOnOpened += OnRoomNameListOpened;
                titleSelectList.OnSelectListItem += OnRoomNameListSelectItem;
                titleSelectList.OnUpdateListItem += OnRoomNameListUpdateItem;
                titleSelectList.ItemResourceID = ResourceID.CommonSelectListButton;
                titleSelectList.SetPositionZ(roomNameListPositionZ);
            },
            component =>
            {
                OpenWnd(component);
            }
            , titleSelectList, ResourceID.CommonSelectList, gameObject.transform.parent.gameObject
        );
    }

    void OnRoomNameListOpened(WindowBase window)
    {
        var wnd = window as UICommonSelectList;
        if (wnd == null)
        {
            return;
        }
        // The list gets one row per preset.
        wnd.UpdateList(selectItemList.Count);
    }

    void OnRoomNameListSelectItem(UIListItemBase item)
    {
        var select_item = item as UICommonSelectListButton;
        if (select_item == null)
        {
            return;
        }

        roomNameLabel.text = select_item.ButtonText;

        CloseWnd(titleSelectList);
    }

    void OnRoomNameListUpdateItem(UIListItemBase item, int index)
    {
        // Each preset is formatted with max, which is 1, as its first argument.
        int max = 1;
        if (index < selectItemList.Count)
        {
            var item_t = item as UICommonSelectListButton;
            if (item_t != null)
            {
                item_t.ButtonText = string.Format(StringTableHelper.GetStringData(selectItemList[index]), max);
            }
            // Rows past the preset count are closed.
            OpenWnd(item);
        }
        else
        {
            CloseWnd(item);
        }
    }

    void OnRoomNameInput(GameObject gameobject)
    {
        // The input starts with the current name, and the callback replaces the label.
        roomNameInput.Open(roomNameLabel.text, (name) =>
        {
            roomNameLabel.text = name;
        });
    }
}
