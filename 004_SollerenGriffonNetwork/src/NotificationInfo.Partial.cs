/*
 * Holds one notification record, reads it from LitJson data and prints it back as JSON-style text
 * with the same key names. Create copies each key present in a JsonData object. A missing int key
 * stays 0 and a missing message stays null, while missing nullable keys such as state, sender,
 * receiver and invitation values are set to null. CreateList runs Create over each element of a
 * JsonData array in index order. The properties are plain get/set with no checks, so callers may
 * store any value before printing.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network
{
    [System.Serializable]
	public class NotificationInfo
	{
		private int id;
		private int type;
		private int kind;
		/// <summary>
		/// These nullable fields let a notification leave out a state, a receiver, a sender or an
		/// invitation; ToString prints null for each one that has no value.
		/// </summary>
		private int? state;
		private string message;
		private int? receiveUserId;
		private int? receiveGuildId;
		private int? senderUserId;
		private int? senderGuildId;
		private int? invitedRoomId;
		private int? invitedSlot;
		private int createdAt;

		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		public int Type
		{
			get { return type; }
			set { type = value; }
		}

		public int Kind
		{
			get { return kind; }
			set { kind = value; }
		}

		public int? State
		{
			get { return state; }
			set { state = value; }
		}

		public string Message
		{
			get { return message; }
			set { message = value; }
		}

		public int? ReceiveUserId
		{
			get { return receiveUserId; }
			set { receiveUserId = value; }
		}

		public int? ReceiveGuildId
		{
			get { return receiveGuildId; }
			set { receiveGuildId = value; }
		}

		public int? SenderUserId
		{
			get { return senderUserId; }
			set { senderUserId = value; }
		}

		public int? SenderGuildId
		{
			get { return senderGuildId; }
			set { senderGuildId = value; }
		}

		public int? InvitedRoomId
		{
			get { return invitedRoomId; }
			set { invitedRoomId = value; }
		}

		public int? InvitedSlot
		{
			get { return invitedSlot; }
			set { invitedSlot = value; }
		}

		public int CreatedAt
		{
			get { return createdAt; }
			set { createdAt = value; }
		}

		/// <summary>
		/// Same JSON text layout as the other records: nullable values print null. Message is
		/// quoted and escaped, and a null Message prints as "".
		/// </summary>
		public override string ToString()
		{
			// For example, State null and Message null print as "state":null and "message":"",
			// while a message that contains a quote is escaped by JsonData.ToJson.
			return "{" + string.Join(",", new string[]{
				"\"id\":" + Id.ToString(),
				"\"type\":" + Type.ToString(),
				"\"kind\":" + Kind.ToString(),
				"\"state\":" + (State.HasValue ? State.ToString() : "null"),
				"\"message\":" + new JsonData(Message ?? "").ToJson(),
				"\"receiveUserId\":" + (ReceiveUserId.HasValue ? ReceiveUserId.ToString() : "null"),
				"\"receiveGuildId\":" + (ReceiveGuildId.HasValue ? ReceiveGuildId.ToString() : "null"),
				"\"senderUserId\":" + (SenderUserId.HasValue ? SenderUserId.ToString() : "null"),
				"\"senderGuildId\":" + (SenderGuildId.HasValue ? SenderGuildId.ToString() : "null"),
				"\"invitedRoomId\":" + (InvitedRoomId.HasValue ? InvitedRoomId.ToString() : "null"),
				"\"invitedSlot\":" + (InvitedSlot.HasValue ? InvitedSlot.ToString() : "null"),
				"\"createdAt\":" + CreatedAt.ToString(),
			}) + "}";
		}

		/// <summary>
		/// Returns null for null input. Given {"id":4,"state":2}, it yields Id 4 and State 2; Type,
		/// Kind and CreatedAt stay 0, Message stays null and the other nullable values are null. A
		/// present value of the wrong JSON type fails in its cast.
		/// </summary>
		public static NotificationInfo Create(JsonData jsonData)
		{
			if (jsonData == null) return null;
			NotificationInfo notificationInfo = new NotificationInfo();
			JsonData tempJsonData;
			if (jsonData.TryGetValue("id", out tempJsonData))
			{
				notificationInfo.Id = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("type", out tempJsonData))
			{
				notificationInfo.Type = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("kind", out tempJsonData))
			{
				notificationInfo.Kind = (int)tempJsonData;
			}
			if (jsonData.TryGetValue("state", out tempJsonData))
			{
				notificationInfo.State = (int?)tempJsonData;
			}
			else
			{
				notificationInfo.State = null;
			}
			// Message has no else branch, so a missing key leaves it null rather than empty.
			if (jsonData.TryGetValue("message", out tempJsonData))
			{
				notificationInfo.Message = (string)tempJsonData;
			}
			if (jsonData.TryGetValue("receiveUserId", out tempJsonData))
			{
				notificationInfo.ReceiveUserId = (int?)tempJsonData;
			}
			else
			{
				notificationInfo.ReceiveUserId = null;
			}
			if (jsonData.TryGetValue("receiveGuildId", out tempJsonData))
			{
				notificationInfo.ReceiveGuildId = (int?)tempJsonData;
			}
			else
			{
				notificationInfo.ReceiveGuildId = null;
			}
			if (jsonData.TryGetValue("senderUserId", out tempJsonData))
			{
				notificationInfo.SenderUserId = (int?)tempJsonData;
			}
			else
			{
				notificationInfo.SenderUserId = null;
			}
			if (jsonData.TryGetValue("senderGuildId", out tempJsonData))
			{
				notificationInfo.SenderGuildId = (int?)tempJsonData;
			}
			else
			{
				notificationInfo.SenderGuildId = null;
			}
			if (jsonData.TryGetValue("invitedRoomId", out tempJsonData))
			{
				notificationInfo.InvitedRoomId = (int?)tempJsonData;
			}
			else
			{
				notificationInfo.InvitedRoomId = null;
			}
			if (jsonData.TryGetValue("invitedSlot", out tempJsonData))
			{
				notificationInfo.InvitedSlot = (int?)tempJsonData;
			}
			else
			{
				notificationInfo.InvitedSlot = null;
			}
			// createdAt is kept as the raw int from the JSON; no time conversion is applied.
			if (jsonData.TryGetValue("createdAt", out tempJsonData))
			{
				notificationInfo.CreatedAt = (int)tempJsonData;
			}
			return notificationInfo;
		}

		/// <summary>
		/// Produces one entry per element, in order, using Create. Null input gives null, an empty
		/// array gives an empty list, and a null element adds a null entry.
		/// </summary>
		public static List<NotificationInfo> CreateList(JsonData jsonData)
		{
			if (jsonData == null) return null;
			List<NotificationInfo> notificationInfoList = new List<NotificationInfo>();
			for (int i = 0; i < jsonData.Count; ++i)
			{
				notificationInfoList.Add(Create(jsonData[i]));
			}
			return notificationInfoList;
		}
	}
}
