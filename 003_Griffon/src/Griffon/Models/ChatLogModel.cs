using System;
using System.Collections.Generic;
using Griffon.mission_protocol;

namespace Griffon.Models
{
	/// <summary>
	/// The chat log of the standby and chat rooms: the room server's lines (members' talk, system,
	/// news and caution lines, rescue-board shouts) in the order they came, told to the room's UI
	/// as they arrive.
	/// </summary>
	public class ChatLogModel
	{
		private readonly List<ChatLogModelInfo> chatRoomMessageList = new List<ChatLogModelInfo>();

		/// <summary>Any change of the log.</summary>
		public event Action<ChatLogModel> OnChange;

		/// <summary>A member said something in the room.</summary>
		public event Action<ChatLogModelInfo> OnSpeech;

		/// <summary>Shouts arrived.</summary>
		public event Action OnShout;

		/// <summary>The log, oldest line first.</summary>
		public List<ChatLogModelInfo> ChatRoomMessageList
		{
			get { return chatRoomMessageList; }
		}

		public static ChatLogModel GetStandbyRoomChat()
		{
			return Database.GetInstance().GetModel<ChatLogModel>("StandbyRoomChatLogModel");
		}

		public void AddChatRoomMessage(enum_message_type messageType, uint objectId, string name, string message)
		{
			ChatLogModelInfo info = new ChatLogModelInfo(ChatLogModelInfo.MessageKind.Normal, messageType, objectId, name, message);
			chatRoomMessageList.Add(info);
			if (OnSpeech != null)
			{
				OnSpeech(info);
			}
			NotifyChange();
		}

		public void AddChatRoomSystemMessage(string message)
		{
			AddSystemLine(enum_message_type.SYSTEM, message);
		}

		public void AddChatRoomNewsMessage(string message)
		{
			AddSystemLine(enum_message_type.news, message);
		}

		public void AddChatRoomAlertMessage(string message)
		{
			AddSystemLine(enum_message_type.CAUTION, message);
		}

		public void AddShoutMessage(shout_message_struct[] messages)
		{
			foreach (shout_message_struct shout in messages)
			{
				chatRoomMessageList.Add(new ChatLogModelInfo(ChatLogModelInfo.MessageKind.Shout, enum_message_type.MSG_CHAT, shout.target, shout.name, shout.message));
			}
			if (OnShout != null)
			{
				OnShout();
			}
			NotifyChange();
		}

		/// <summary>Empties the log, as a room is entered anew.</summary>
		public void ResetLog()
		{
			chatRoomMessageList.Clear();
			NotifyChange();
		}

		private void AddSystemLine(enum_message_type messageType, string message)
		{
			chatRoomMessageList.Add(new ChatLogModelInfo(ChatLogModelInfo.MessageKind.System, messageType, 0, string.Empty, message));
			NotifyChange();
		}

		private void NotifyChange()
		{
			if (OnChange != null)
			{
				OnChange(this);
			}
		}
	}
}
