/*
 * Keeps the standby room chat list in step with the chat model and the selected filter. OnSpeech
 * appends each new message that passes the filter, opening the window if needed. FilterData
 * rebuilds the whole list from the model's standby room messages when the filter changes, on
 * Refresh, or when the window opens from closed. ChatLog_OpenClose_OnClick plays an expand or
 * collapse animation and keeps the list scrolled to the end.
 */
using Game.Manager;
using Griffon.Models;
using UnityEngine;

public class StandbyRoomChatLogRoot : GriffonBehaviour
{
	[SerializeField]
	private Color NormalMessageColor = new Color(1f, 1f, 1f);

	[SerializeField]
	private Color SelfMessageColor = new Color(0.8f, 0.8f, 0.8f);

	[SerializeField]
	private AnimationOrTween.Direction m_openAnimDirection = AnimationOrTween.Direction.Forward;

	[SerializeField]
	private string m_openAnimClipName;

	[SerializeField]
	private AnimationOrTween.Direction m_closeAnimDirection = AnimationOrTween.Direction.Reverse;

	[SerializeField]
	private string m_closeAnimClipName;

	[SerializeField]
	private InfiniteList ChatLogList;

	[SerializeField]
	private float ListItemMsgHeight = 20f;

	[SerializeField]
	private float ListItemChatLogHeight = 20f;

	[SerializeField]
	private WindowBase chatLogWindow;

	[SerializeField]
	private GameButton chatOpenButton;

	private bool isCollapsed;

	private StandbyRoomChatFilter.Filter chatFilter;

	private void Start()
	{
		// Each row object is set up with its data through its InfiniteListItem component.
		this.ChatLogList.Setup(delegate(GameObject obj, InfiniteListItem.IInfiniteListItem data)
		{
			InfiniteListItem component = obj.GetComponent<InfiniteListItem>();
			component.Setup(data);
		});
		// Opening through OnChatLogOpen builds the list before the window is first shown.
		this.OnChatLogOpen();
	}

	public void OnSpeech(ChatLogModelInfo chatRoomMessage)
	{
		if (this.IsShieldedChat(chatRoomMessage))
		{
			return;
		}
		if (!this.chatLogWindow.IsOpen())
		{
			this.chatLogWindow.Open();
		}
		// Checked before adding, so a reader scrolled up into older messages is not pulled to the
		// bottom.
		bool flag = this.ChatLogList.IsAtTheEnd();
		// Rows with a nickname use ListItemChatLogHeight and rows without one use
		// ListItemMsgHeight.
		float height = (!string.IsNullOrEmpty(chatRoomMessage.GetNickName())) ? this.ListItemChatLogHeight : this.ListItemMsgHeight;
		StandbyChatLogListItem.StandbyChatLogData data = new StandbyChatLogListItem.StandbyChatLogData(chatRoomMessage, height);
		this.ChatLogList.AddListItem(data);
		if (flag)
		{
			this.ChatLogList.ScrollToEnd();
		}
	}

	public void Refresh()
	{
		this.FilterData();
	}

	private void FilterData()
	{
		this.ChatLogList.ClearItems();
		// Layout is suspended while all rows are added and resumed only after scrolling to the
		// end.
		this.ChatLogList.SuspendLayout();
		foreach (ChatLogModelInfo current in Griffon.Models.ChatLogModel.GetStandbyRoomChat().ChatRoomMessageList)
		{
			if (!this.IsShieldedChat(current))
			{
				float height = (!string.IsNullOrEmpty(current.GetNickName())) ? this.ListItemChatLogHeight : this.ListItemMsgHeight;
				StandbyChatLogListItem.StandbyChatLogData data = new StandbyChatLogListItem.StandbyChatLogData(current, height);
				this.ChatLogList.AddListItem(data);
			}
		}
		this.ChatLogList.ScrollToEnd();
		this.ChatLogList.ResumeLayout();
	}

	/// <summary>
	/// System messages are always hidden. The Room filter hides Shout messages, the Shout filter
	/// hides Normal ones, and None hides nothing else.
	/// </summary>
	private bool IsShieldedChat(ChatLogModelInfo info)
	{
		if (info.GetKind() == ChatLogModelInfo.MessageKind.System)
		{
			return true;
		}
		if (this.chatFilter == StandbyRoomChatFilter.Filter.None)
		{
			return false;
		}
		if (this.chatFilter == StandbyRoomChatFilter.Filter.Room && info.GetKind() == ChatLogModelInfo.MessageKind.Shout)
		{
			return true;
		}
		if (this.chatFilter == StandbyRoomChatFilter.Filter.Shout && info.GetKind() == ChatLogModelInfo.MessageKind.Normal)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Reached by message name; the list is rebuilt only when the filter actually changes.
	/// </summary>
	private void OnFilterSwitch(StandbyRoomChatFilter.Filter filter)
	{
		if (this.chatFilter != filter)
		{
			this.chatFilter = filter;
			this.FilterData();
		}
	}

	/// <summary>
	/// The list is rebuilt only when the window was closed, so reopening an open window does
	/// nothing.
	/// </summary>
	private void OnChatLogOpen()
	{
		if (!this.chatLogWindow.IsOpen())
		{
			this.FilterData();
			this.chatLogWindow.Open();
		}
	}

	private void OnChatLogClose()
	{
		if (this.chatLogWindow.IsOpen())
		{
			this.chatLogWindow.Close();
		}
	}

	/// <summary>
	/// isCollapsed flips only when an animation actually started. When the animation finishes, the
	/// list scrolls to its end.
	/// </summary>
	private void ChatLog_OpenClose_OnClick(GameObject gameobject)
	{
		ActiveAnimation activeAnimation = null;
		if (this.isCollapsed)
		{
			activeAnimation = ActiveAnimation.Play(base.animation, this.m_openAnimClipName, this.m_openAnimDirection, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
		}
		else
		{
			activeAnimation = ActiveAnimation.Play(base.animation, this.m_closeAnimClipName, this.m_closeAnimDirection, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DoNotDisable);
		}
		if (activeAnimation != null)
		{
			activeAnimation.onFinished = delegate
			{
				this.ChatLogList.ScrollToEnd();
			};
			this.isCollapsed = !this.isCollapsed;
		}
	}
}
