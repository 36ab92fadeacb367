/*
 * Shows the members of one guild in a scrolling list of reusable rows. UpdateList drops the
 * subscription to any previous guild's model, subscribes to the new guild's OnChange and refreshes
 * it. On each change, if there are more members than rows, it first creates the missing rows
 * through ResourceUIGenerator. It then fills rows in member order and hides the rest. Row taps are
 * passed on through OnSelectItem.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Game.NewResources;
using Griffon.Models;

public class UIGuildSimpleMemberList : GriffonBehaviour
{
	#region Field

	[SerializeField]
	private List<UIGuildSimpleMemberListItem> itemList;
	[SerializeField]
	private UILineUp lineUp;
	[SerializeField]
	private UIDraggablePanel dragPanel;

    public Action<UIGuildSimpleMemberListItem> OnSelectItem;

    /// <summary>
    /// The guild whose OnChange is subscribed; 0 means none, which Reset checks.
    /// </summary>
    private int guildID;

	#endregion
    
	#region PublicMethod

    public void UpdateList(int guild_id)
    {
        this.Reset();
        GuildMemberModel model = GuildMemberModel.Get(guild_id);
        // Subscribing before Refresh lets a change that Refresh raises reach UpdateMemberList.
        model.OnChange += this.UpdateMemberList;
        model.Refresh();
        
        this.guildID = guild_id;
    }
    #endregion
    
    #region Private Method


    private void OnDestroy()
    {
        this.Reset();

        this.OnSelectItem = null;
    }

    private void Reset()
    {
        if (this.guildID == 0)
        { return; }

        GuildMemberModel model = GuildMemberModel.Get(this.guildID);
        model.OnChange -= this.UpdateMemberList;

        this.guildID = 0;
    }

    private void UpdateMemberList(GuildMemberModel model)
	{
		int new_item_count = model.GuildMenbers.Count;
		// With 5 members and 3 rows, 2 rows are created; their numbering starts from 3 + 1 = 4
		// plus the generator's second argument.
		int diff_count = (new_item_count - this.itemList.Count);

		// アイテムを生成する
        // ================================================================================
		if (0 < diff_count) {
			int index = (this.itemList.Count + 1);
			ResourceUIGenerator.Add (this.gameObject).Setup(
				(arg1, arg2) => {
					UIGuildSimpleMemberListItem item = arg1.GetComponent<UIGuildSimpleMemberListItem>();
					item.Setup (dragPanel, index + arg2);
					item.OnSelect += this.OnSelectListItem;
					this.itemList.Add(item);
					// New rows start inactive; SetMember shows the ones UpdateMember fills.
					arg1.SetActive(false);
				},
				(obj) => {
					this.UpdateMember (model);
				}, 
				ResourceID.GuildSimpleMemberListItem,
				diff_count,
				this.lineUp.gameObject);
			// The fill runs in the generator's completion callback once all rows exist.
			return;
		}
        // ================================================================================

		this.UpdateMember (model);
	}

	private void UpdateMember(GuildMemberModel model)
	{
		int list_index = 0;
		int max_index  = itemList.Count;
		foreach(int member_id in model.GuildMenbers)
		{
			if (max_index <= list_index) {
				break;
			}

			this.itemList[list_index++].SetMember(member_id);
		}

		//! 余った部分は非表示にしておく.
		for (;list_index < max_index;++list_index) {
			this.itemList[list_index].SetHide (true);
		}

		lineUp.Reposition ();
	}

	private void OnSelectListItem(UIListItemBase item) {
        if (this.OnSelectItem != null)
        {
            UIGuildSimpleMemberListItem realItem = item as UIGuildSimpleMemberListItem;
            this.OnSelectItem(realItem);
        }
	}

	#endregion
}
