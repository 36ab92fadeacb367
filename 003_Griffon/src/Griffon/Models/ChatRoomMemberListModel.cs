using System;
using System.Collections.Generic;
using Griffon.mission_protocol;

namespace Griffon.Models
{
	/// <summary>The characters in the chat room, kept as the room server tells of their coming and going.</summary>
	public class ChatRoomMemberListModel
	{
		private readonly List<ChatRoomMemberInfo> memberList = new List<ChatRoomMemberInfo>();

		public event Action<ChatRoomMemberInfo> OnJoin;
		public event Action<uint> OnExit;

		public List<ChatRoomMemberInfo> MemberList
		{
			get { return memberList; }
		}

		public static ChatRoomMemberListModel Get()
		{
			return Database.GetInstance().GetModel<ChatRoomMemberListModel>("ChatRoomMemberListModel");
		}

		/// <summary>The member with this object id; null when it is not in the room.</summary>
		public ChatRoomMemberInfo GetMember(uint objectId)
		{
			return memberList.Find(member => member.ObjectID == objectId);
		}

		/// <summary>A character enters; one already in the room is updated instead.</summary>
		public void JoinMember(chatroomcharacterinformation info)
		{
			ChatRoomMemberInfo member = GetMember(info.objectid);
			if (member != null)
			{
				member.Update(ref info);
				return;
			}
			member = new ChatRoomMemberInfo(info);
			memberList.Add(member);
			if (OnJoin != null)
			{
				OnJoin(member);
			}
		}

		public void ExitMember(uint objectId)
		{
			if (memberList.RemoveAll(member => member.ObjectID == objectId) > 0 && OnExit != null)
			{
				OnExit(objectId);
			}
		}

		/// <summary>Updates a member from newer data; null when the character is not in the room.</summary>
		public ChatRoomMemberInfo UpdateRoomMemberInfo(ref chatroomcharacterinformation info)
		{
			ChatRoomMemberInfo member = GetMember(info.objectid);
			if (member != null)
			{
				member.Update(ref info);
			}
			return member;
		}

		/// <summary>The player leaves the room: nobody is in it any more.</summary>
		public void LeaveRoom()
		{
			memberList.Clear();
		}
	}
}
