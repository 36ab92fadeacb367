/*
 * Window listing guild invitations. Open hides every row and resets the scroll position; Opened
 * subscribes to GuildInvitationModel.OnChange and fills the list at once, and Close and OnDestroy
 * unsubscribe. Each row offers three actions: selecting opens the other guild's info window with a
 * join button, request confirms and accepts the invitation, and cancel confirms and rejects it.
 * Filling creates any missing rows through ResourceUIGenerator, then sets rows in guild order and
 * closes the rest.
 */
using UnityEngine;
using Griffon.Models;
using Game.NewResources;
using System.Collections.Generic;
using System.Linq;

public class UIInvitationGuildList : WindowBase
{
    [SerializeField]
    private List<UIListGuildInfo> itemList;
    [SerializeField]
    private UILineUp lineUp;
    [SerializeField]
    private UIDraggablePanel dragPanel;

    public override void Open()
	{
		base.Open();

		foreach (var list_item in itemList)
		{
			list_item.gameObject.SetActive(false);
		}
		UIUtility.ResetPanelPosition(this.dragPanel.panel);
	}

    protected override void Opened()
	{
		base.Opened();

        // Removing the handler before adding it keeps repeated opens from subscribing twice; -=
        // with no matching handler does nothing.
        this.Reset();

		var model = GuildInvitationModel.Get();
		model.OnChange += UpdateGuildInvitation;
        UpdateGuildInvitation(model);
	}

    public override void Close()
    {
        this.Reset();

        base.Close();
    }

    #region Callback
    private void OnSelectListItem(UIListItemBase item)
    {
        UIListGuildInfo item_guild = item as UIListGuildInfo;

        WindowManager.PerformedToCreateAndWindow<UIGuildInfoOfOther>((UIGuildInfoOfOther window) =>
        {
            UIGuildInfoOfOther.RequestInfo info = new UIGuildInfoOfOther.RequestInfo();
            // The decision button calls the info window's JoinGuild, and the close button is given
            // the DANGER style.
            info.DecisionButton = new UIGuildInfoOfOther.ButtonInfo(
                StringTableHelper.GetStringData(table: StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, key: 67), 
                (int)UIGuildInfoOfOther.ButtonInfo.BUTTON_STYLE.NEUTRAL, 
                window.JoinGuild);
            info.CloseButton.Point = (int)UIGuildInfoOfOther.ButtonInfo.BUTTON_STYLE.DANGER;

            // The info window is requested for the row's guild, then this list closes.
            window.Request(item_guild.GuildID, info);

            // リストを閉じる.
            this.Close();
        }, Window.WindowIndex.GuildInfoOfOther);
    }

    private void OnRequestListItem(UIListItemBase item)
    {
        UIListGuildInfo item_guild = item as UIListGuildInfo;
        // The confirmation text is built from the guild's name and AllianceCode.
        string text = Griffon.Models.UserInfoModel.Get().GetJoinGuildDialodText(item_guild.GuildName, item_guild.AllianceCode);

        CommonDialog.Open_OkCancel(
            text,
            () =>
            {
                // Accept runs only on OK; Cancel has no handler.
                Griffon.Models.UserInfoModel.AcceptInvitation(item_guild.GuildID, () =>
                {
                    // ギルド加入時の処理.
                });
            },
            null);
    }
    
    private void OnCancelListItem(UIListItemBase item)
    {
        UIListGuildInfo item_guild = item as UIListGuildInfo;
        // The string table text is formatted with the guild name.
        string text = string.Format (StringTableHelper.GetStringData(table : StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, key : 2018), item_guild.GuildName);
        
        CommonDialog.Open_OkCancel(
            text,
            () => {
                Griffon.Models.UserInfoModel.RejectInvitation(item_guild.GuildID, () =>
                {
                    // キャンセル時の処理.
                });
            },
            null);
    }


    /// <summary>
    /// 閉じるボタン押下時の処理
    /// </summary>
    private void OnClose(GameObject gameobject)
    {
        Close();
    }
    #endregion

    /// <summary>
    /// Unsubscribes only; the rows keep their contents.
    /// </summary>
    private void Reset(){
        GuildInvitationModel model = GuildInvitationModel.Get();
        model.OnChange -= UpdateGuildInvitation;
    }

    private void OnDestroy()
    {
        this.Reset();
    }

	/// <summary>
	/// ギルド招待情報を更新する
	/// </summary>
    private void UpdateGuildInvitation(ListGuildModel model)
	{
        int new_item_count = model.Guilds.Count;
        // With 4 invitations and 1 row, 3 rows are created and the list is filled from the
        // completion callback; with fewer invitations than rows, nothing is created.
        int diff_count = (new_item_count - this.itemList.Count);
		
		// アイテムを生成する
        // ================================================================================
        if (0 < diff_count)
		{
            int index = (this.itemList.Count + 1);
			ResourceUIGenerator.Add (this.gameObject).Setup(
			    // アイテムの生成処理.
				(arg1, arg2) => {
                    UIListGuildInfo item = arg1.GetComponent<UIListGuildInfo>();
					item.Setup (dragPanel, index + arg2);
					item.OnSelect += this.OnSelectListItem;
                    item.OnCancel += this.OnCancelListItem;
                    item.OnRequest += this.OnRequestListItem;
					this.itemList.Add(item);
					// New rows start inactive; UpdateList opens the ones it fills.
					arg1.SetActive(false);
				},
                // 一覧の更新処理.
				(obj) => {
					this.UpdateList (model);
				}, 
				ResourceID.InvitationGuildListItem,
				diff_count,
				this.lineUp.gameObject);
			return;
		}
        // ================================================================================
		
		this.UpdateList (model);
	}

	/// <summary>
	/// ギルド招待情報を更新する
	/// </summary>
	private void UpdateList(ListGuildModel model)
	{
        int list_index = 0;
        int max_index  = this.itemList.Count;
		// Guilds beyond the row count are not shown.
		foreach(int guild_id in model.Guilds)
		{
			if (max_index <= list_index)
			{
				break;
			}

            var item = this.itemList[list_index];

            var guildModel = GuildInfoModel.Get(guild_id);
            item.SetGuild(guildModel);

            WindowBase.OpenWnd(item);
			list_index++;
		}

		//! 余った部分は非表示にしておく.
		for (;list_index < max_index;++list_index)
		{
            // Rows left over from a longer earlier list are closed.
            WindowBase.CloseWnd(this.itemList[list_index]);
		}

		lineUp.Reposition ();
	}
}
