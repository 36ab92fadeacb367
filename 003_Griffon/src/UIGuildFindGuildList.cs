/*
 * Shows FindGuildModel's search results as rows of guild info. Opened subscribes UpdateGuildList
 * to the model and calls Refresh. Each change grows the row pool if needed, then binds rows by
 * looking up each guild id. OnSelectGuild switches behaviour: when it is set, the list acts as a
 * picker and both row actions pass the guild to it; when it is null, the row actions lead to
 * viewing and joining the guild.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Griffon.Models;
using Game;



public class UIGuildFindGuildList : WindowBase
{
    [SerializeField]
    private List<UIListGuildInfo> itemList;
    [SerializeField]
    private UILineUp lineUp;

    [SerializeField]
    private UIDraggablePanel dragPanel;

    /// <summary> 項目選択中のアクションです. GuildID, GuldName </summary>
    public Action<int, string, int> OnSelectGuild;

    #region Events

    public override void Open()
    {
        base.Open();

        foreach (var item in itemList)
        {
            item.gameObject.SetActive(false);
        }

        UIUtility.ResetPanelPosition(dragPanel.panel);
    }

    protected override void Opened()
    {
        base.Opened();

        UpdateList();
    }

    public override void Close()
    {
        Reset();

        base.Close();
    }

    private void UpdateList()
    {
        // Unsubscribing first keeps reopening from attaching a second handler to the model.
        Reset();

        FindGuildModel model = FindGuildModel.Get();
        model.OnChange += UpdateGuildList;

        model.Refresh();
    }

    private void OnDestroy()
    {
        Reset();
    }

    private void Reset()
    {
        FindGuildModel model = FindGuildModel.Get();
        model.OnChange -= UpdateGuildList;
    }

    void UpdateGuildList(ListGuildModel guild_info_model)
    {
        var last_index = guild_info_model.Guilds.Count;

        var generate_count = last_index - itemList.Count;
        if (0 < generate_count)
        {
            // Captured before generation, so new rows are numbered after the existing ones, offset
            // by the generator's i.
            var index = itemList.Count + 1;
            ResourceUIGenerator.Add(gameObject).Setup((obj, i) =>
            {
                var item = obj.GetComponent<UIListGuildInfo>();
                // Generated rows are moved to this window's layer so they render with it.
                UIUtility.SetLayer(obj, gameObject.layer);
                item.Setup(this.dragPanel, index + i);
                item.OnSelect += this.OnSelectListItem;
                item.OnRequest += this.OnSelectListInfo;

                itemList.Add(item);

                obj.SetActive(false);
            }, (obj) =>
            {
                UpdateGuild(guild_info_model);
            }, Game.NewResources.ResourceID.GuildFindGuildListItem, generate_count, lineUp.gameObject);
        }
        else
        {
            UpdateGuild(guild_info_model);
        }
    }

    void UpdateGuild(ListGuildModel guild_info_model)
    {
        int index = 0;
        var item_count = itemList.Count;
        // Guilds holds ids, and each id is resolved through GuildInfoModel.Get before it is bound
        // to a row.
        foreach (var info_id in guild_info_model.Guilds)
        {
            if (item_count <= index)
            {
                break;
            }

            itemList[index].SetGuild(GuildInfoModel.Get(info_id));
            WindowBase.OpenWnd(itemList[index]);

            index += 1;
        }
        // Rows past the result count are closed, so a smaller search result leaves no stale guilds
        // visible.
        for (; index < item_count; ++index)
        {
            WindowBase.CloseWnd(itemList[index]);
        }

        lineUp.Reposition();
    }

    private void OnSelectListItem(UIListItemBase item)
    {
        var _item = item as UIListGuildInfo;

        WindowManager.PerformedToCreateAndWindow<UIGuildInfoOfOther>((window) =>
        {
            UIGuildInfoOfOther.RequestInfo info = new UIGuildInfoOfOther.RequestInfo();

            // In picker mode the decision button forwards the selected guild; otherwise it runs
            // the info window's JoinGuild.
            if (OnSelectGuild != null)
            {
                info.DecisionButton = new UIGuildInfoOfOther.ButtonInfo(StringTableHelper.GetStringData(58, 111), 2, obj =>
                {
                    OnSelectGuild(_item.GuildID, _item.GuildName, _item.AllianceCode);
                });
            }
            else
            {
                info.DecisionButton = new UIGuildInfoOfOther.ButtonInfo(StringTableHelper.GetStringData(58, 67), 2, window.JoinGuild);
            }

            // Closing the info window reopens this list, which runs Opened again and refreshes the
            // results.
            info.CloseButton = new UIGuildInfoOfOther.ButtonInfo(StringTableHelper.GetStringData(100, 17), 1, obj =>
            {
                obj.Close();
                Open();
            });

            // The list closes, and so unsubscribes from the model, before the info window requests
            // the guild's details.
            Close();

            window.Request(_item.GuildID, info);
        }, Window.WindowIndex.GuildInfoOfOther);
    }

    private void OnSelectListInfo(UIListItemBase item)
    {
        var _item = item as UIListGuildInfo;

        if (OnSelectGuild == null)
        {
            // In join mode the player confirms first. After RequestFiledJoinGuild reports back,
            // the guild menu opens at its top view and a character drama plays.
            CommonDialog.Open_OkCancel(UserInfoModel.Get().GetJoinGuildDialodText(_item.GuildName, _item.AllianceCode), () =>
            {
                UserInfoModel.RequestFiledJoinGuild(_item.GuildID, () =>
                {
                    UIGuildMenu.Get(window =>
                    {
                        window.OpenByType(UIGuildMenu.GuildDisplayType.Top);
                    });

                    UICharacterDrama.Play(CharacterDramaConstants.GuildMessage, 110, null);
                });
            }, null);
        }
        else
        {
            OnSelectGuild(_item.GuildID, _item.GuildName, _item.AllianceCode);
        }
    }

    #endregion
}
