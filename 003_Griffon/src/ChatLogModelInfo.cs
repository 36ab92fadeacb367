using Griffon.mission_protocol;

/// <summary>One line of a chat log: who said it (object id and name), what, and of which kind.</summary>
public class ChatLogModelInfo
{
	public enum MessageKind
	{
		/// <summary>A member's line in the room.</summary>
		Normal,
		/// <summary>The battle chat log's name for a member's line in the room.</summary>
		Speech = Normal,
		/// <summary>A shout from the rescue board.</summary>
		Shout,
		/// <summary>A system, news or caution line.</summary>
		System,
	}

	private readonly MessageKind kind;
	private readonly string nickName;

	/// <summary>The speaker's character object id; 0 for a system line or a balloon-style shout.</summary>
	public uint ObjectId { get; private set; }

	public string Message { get; private set; }

	/// <summary>The server's type of the message (chat, system, news, caution, …).</summary>
	public enum_message_type MessageType { get; private set; }

	public ChatLogModelInfo(MessageKind kind, enum_message_type messageType, uint objectId, string nickName, string message)
	{
		this.kind = kind;
		MessageType = messageType;
		ObjectId = objectId;
		this.nickName = nickName;
		Message = message;
	}

	public MessageKind GetKind()
	{
		return kind;
	}

	public string GetNickName()
	{
		return nickName;
	}
}
