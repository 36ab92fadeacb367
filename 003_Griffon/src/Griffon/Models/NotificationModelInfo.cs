/*
 * One notification copied from a server NotificationInfo into typed fields. UpdateModel casts the
 * numeric kind and state to their enums and passes the message through Database.ConvSVString. It
 * also converts the Unix creation time to local time.
 */
using System;
using Solleren.Griffon;
using Solleren.Griffon.Network;

namespace Griffon.Models {
	public class NotificationModelInfo
	{
		// 通知ID
		public int Id { get; private set; }

		// 大カテゴリ
		public int Type { get; private set; }

		// 通知の種類
		public NOTIFICATION_KIND Kind { get; private set; }

		// 状態
		public NOTIFICATION_STATE? State { get; private set; }

		// +メッセージ
		public string Message { get; private set; }

		// 申請送信先ユーザID
		public int? ReceiveUserId { get; private set; }

		// ギルドの場合は送信先ギルドID
		public int? ReceiveGuildId { get; private set; }

		// 申請送受信元ユーザID
		public int? SenderUserId { get; private set; }

		// ギルドの場合は送信元ギルドID
		public int? SenderGuildId { get; private set; }

		// システム招待の場合は招待したルームのID
		public int? InvitedRoomId { get; set; }

		// システム招待の場合は招待したルームの中で、招待されたクエストのスロット番号
		public int? InvitedSlot { get; set; }

		// 作成日
		public DateTime NotifyTime { get; private set; }

		public NotificationModelInfo()
		{
		}

		public void UpdateModel(NotificationInfo info)
		{
			// 通知ID
			Id = info.Id;

			Type = info.Type;

			// NOTIFICATION_KIND
			Kind = (NOTIFICATION_KIND)info.Kind;

			// STATE
			if( info.State.HasValue == true )
			{
				State = (NOTIFICATION_STATE)info.State.Value;
			}
			else
			{
				State = null;
			}

			// メッセージ
			Message = Database.ConvSVString( info.Message );

			// Absent ids are stored as 0, not null, so after UpdateModel these four always have a
			// value and a missing id reads as 0.
			ReceiveUserId	= (info.ReceiveUserId.HasValue)		? info.ReceiveUserId.Value	: 0;
			ReceiveGuildId	= (info.ReceiveGuildId.HasValue)	? info.ReceiveGuildId.Value	: 0;
			SenderUserId	= (info.SenderUserId.HasValue)		? info.SenderUserId.Value	: 0;
			SenderGuildId	= (info.SenderGuildId.HasValue)		? info.SenderGuildId.Value	: 0;
			// The invited room and slot keep null when absent, and other code may set them.
			InvitedRoomId	= info.InvitedRoomId;
			InvitedSlot		= info.InvitedSlot;

			// 作成日
			NotifyTime = (UnixTime.Convert( info.CreatedAt )).ToLocalTime();
		}
	}
}
