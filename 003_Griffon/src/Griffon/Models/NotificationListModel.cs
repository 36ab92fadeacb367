/*
 * Groups notifications of one kind and turns them into one display line. GetText chooses by kind.
 * System mail and system messages show the first message, cut to a length limit. Room invitations
 * build a dated line from the first entry. Other kinds, and an empty list, fill a per-kind format
 * from string table 61 with the entry count.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon;
using Solleren.Griffon.Network;

namespace Griffon.Models {

	public class NotificationListModel : IDisposable
	{
		const int TextMaxLenght = 16;

		public NOTIFICATION_KIND Kind { get; private set; }
		public List<NotificationModelInfo> List { get; private set; }

		private bool IsValid	{ get { return (0 < List.Count); } }

		public NotificationListModel(NOTIFICATION_KIND kind)
		{
			Kind = kind;
			List = new List<NotificationModelInfo>();

		}

		public void Dispose()
		{
			List.Clear();
		}

		public string GetText()
		{
			switch(Kind)
			{
			case NOTIFICATION_KIND.IS_SYS_MAIL:
			case NOTIFICATION_KIND.SYSTEM_MSG:
			{
				if( IsValid ) {
					return LimitText(List[0].Message);
				}
				break;
			}
			case NOTIFICATION_KIND.INVITATION_TO_ROOM:
				return GetInvitationToRoomText();
			}

			return String.Format( GetTextFormat(), List.Count );
		}

		private string LimitText(string text)
		{
			// Text of 16 or more characters is cut to 16 and gets an ellipsis, so a 20-character
			// message becomes 16 characters plus '…', and exactly 16 characters also gains it.
			if(TextMaxLenght <= text.Length)
			{
				text = text.Substring(0,TextMaxLenght);
				text = text + '\u2026'; // '…'
			}
			return text;
		}

		private string GetTextFormat()
		{
			// Each kind's count format sits at 1000 plus its enum value, so kinds map one-to-one
			// onto ids in that table.
			uint table_id	= 1000 + (uint)Kind;
			return StringTableHelper.GetStringData( 61, table_id);
		}

		private string GetInvitationToRoomText()
		{
			if(IsValid == false) {
				return String.Format(GetTextFormat(), List.Count);
			}

			NotificationModelInfo	notify			= List[0];
			MemberInfoModel			member_model	= null;
			// The sender's name is looked up only when the entry has a sender id; an unknown
			// member falls through to the format without a name.
			if( notify.SenderUserId.HasValue )
			{
				member_model = MemberModel.Get().FindMemberInfo(notify.SenderUserId.Value);
			}

			// 招待したプレイヤーが特定できる場合
			if(member_model != null)
			{
				return	String.Format( StringTableHelper.GetStringData( 61, 10000 ),
							notify.NotifyTime.Month, notify.NotifyTime.Day, notify.NotifyTime.Hour, notify.NotifyTime.Minute, member_model.Name );
			}
			
			// プレイヤーが特定できない場合
			return	String.Format( StringTableHelper.GetStringData( 61, 10001 ),
						notify.NotifyTime.Month, notify.NotifyTime.Day, notify.NotifyTime.Hour, notify.NotifyTime.Minute );
		}
	}
}
