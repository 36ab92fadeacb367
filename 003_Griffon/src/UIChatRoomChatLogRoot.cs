using Griffon.Models;
using Griffon.mission_protocol;
using UnityEngine;

/// <summary>
/// The chat room's log, with a tab per filter. A line for a tab that is not shown lights that
/// tab's alert until the tab is opened.
/// </summary>
public class UIChatRoomChatLogRoot : GriffonBehaviour
{
	public enum ChatFilter
	{
		All,
		Room,
		Shout,
		Direct,
	}

	[SerializeField]
	private InfiniteList ChatLogList;

	[SerializeField]
	private float ListItemMsgHeight = 20f;

	[SerializeField]
	private float ListItemChatLogHeight = 20f;

	/// <summary>Each tab's alert, indexed by ChatFilter.</summary>
	[SerializeField]
	private GameObject[] alertObjects;

	private ChatFilter chatFilter;

	/// <summary>The character the Direct tab talks with.</summary>
	private uint directChatTarget;

	private void Start()
	{
		this.ChatLogList.Setup(delegate(GameObject obj, InfiniteListItem.IInfiniteListItem data)
		{
			obj.GetComponent<InfiniteListItem>().Setup(data);
		});
		this.Refresh();
	}

	public void Refresh()
	{
		this.RefreshChatLog();
	}

	/// <summary>Rebuilds the list from the stored chat, for the tab shown.</summary>
	public void RefreshChatLog()
	{
		this.ChatLogList.ClearItems();
		this.ChatLogList.SuspendLayout();
		foreach (ChatLogModelInfo info in ChatLogModel.GetStandbyRoomChat().ChatRoomMessageList)
		{
			if (this.IsShown(info, this.chatFilter))
			{
				this.ChatLogList.AddListItem(this.CreateData(info));
			}
		}
		this.ChatLogList.ScrollToEnd();
		this.ChatLogList.ResumeLayout();
	}

	/// <summary>Follows the end of the list only if it was already there.</summary>
	public void OnSpeech(ChatLogModelInfo info)
	{
		if (!this.IsShown(info, this.chatFilter))
		{
			this.ShowChatAlert(info.MessageType == enum_message_type.wisper ? ChatFilter.Direct : ChatFilter.Room);
			return;
		}
		bool is_at_the_end = this.ChatLogList.IsAtTheEnd();
		this.ChatLogList.AddListItem(this.CreateData(info));
		if (is_at_the_end)
		{
			this.ChatLogList.ScrollToEnd();
		}
	}

	/// <summary>Lights the tab's alert, unless that tab is shown.</summary>
	public void ShowChatAlert(ChatFilter filter)
	{
		if (filter != this.chatFilter)
		{
			this.SetAlert(filter, true);
		}
	}

	public void SetDirectChatTarget(uint objectId)
	{
		this.directChatTarget = objectId;
	}

	/// <summary>The direct chat target while the Direct tab is shown; 0 (none) otherwise.</summary>
	public uint GetWhisperTarget()
	{
		return this.chatFilter == ChatFilter.Direct ? this.directChatTarget : 0;
	}

	/// <summary>Shows the tab and clears its alert.</summary>
	public void ManualTabSwitch(ChatFilter filter)
	{
		this.SetAlert(filter, false);
		this.chatFilter = filter;
		this.RefreshChatLog();
	}

	/// <summary>The tabs' buttons, one a filter.</summary>
	private void OnTabAll(GameObject gameobject)
	{
		this.ManualTabSwitch(ChatFilter.All);
	}

	private void OnTabRoom(GameObject gameobject)
	{
		this.ManualTabSwitch(ChatFilter.Room);
	}

	private void OnTabShout(GameObject gameobject)
	{
		this.ManualTabSwitch(ChatFilter.Shout);
	}

	private void OnTabDirect(GameObject gameobject)
	{
		this.ManualTabSwitch(ChatFilter.Direct);
	}

	private void SetAlert(ChatFilter filter, bool active)
	{
		if (this.alertObjects != null && (int)filter < this.alertObjects.Length)
		{
			UIUtility.SetActive(this.alertObjects[(int)filter], active);
		}
	}

	/// <summary>
	/// All shows every line; Room the room's talk and system lines; Shout the shouts; Direct the
	/// whispers of the direct chat target and the player's own.
	/// </summary>
	private bool IsShown(ChatLogModelInfo info, ChatFilter filter)
	{
		switch (filter)
		{
		case ChatFilter.Room:
			return info.GetKind() != ChatLogModelInfo.MessageKind.Shout && info.MessageType != enum_message_type.wisper;
		case ChatFilter.Shout:
			return info.GetKind() == ChatLogModelInfo.MessageKind.Shout;
		case ChatFilter.Direct:
			return info.MessageType == enum_message_type.wisper
				&& (info.ObjectId == this.directChatTarget || CharaManager.IsSelfObjectID(info.ObjectId));
		default:
			return true;
		}
	}

	private StandbyChatLogListItem.StandbyChatLogData CreateData(ChatLogModelInfo info)
	{
		// Lines without a nickname use the message height, as in the standby room's log.
		float height = string.IsNullOrEmpty(info.GetNickName()) ? this.ListItemMsgHeight : this.ListItemChatLogHeight;
		return new StandbyChatLogListItem.StandbyChatLogData(info, height);
	}
}
