/*
 * Holds one sent mail converted from a server SentMailInfo and tells listeners when it changes or
 * is disposed. UpdateMailInfo copies and converts each field, stores the owning SendMailModel and
 * then calls Refresh, which raises OnMailUpdate with this object. ReceiverName falls back to text
 * built from the receiver count when the server sent no name.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using UnityEngine;

namespace Griffon.Models
{
	/// <summary>
	/// 送信済みメールのモデル。
	/// </summary>
	public class SendMailModelInfo : IDisposable
	{
        /// <summary>
        /// Plain public delegate fields rather than events; Dispose sets both to null.
        /// </summary>
        public Action<SendMailModelInfo> OnMailUpdate;
        public Action OnDispose;
        static StringDataCache NameFormat = new StringDataCache(67u, 38u);

        public int Id { get; private set; }             // 送信メールID。
        public int UserId { get; private set; }         // 送信者ID。
        public List<int> ReceiverIds { get; private set; }   // 　受信者ID。
        public string Subject { get; private set; }     // 　件名。
        public string Content { get; private set; }     // 　本文。
        public int? PresentItemId { get; private set; }       // 　アイテム。
        public int? PresentStackedItemCode { get; private set; }       // 　アイテム。
        public int PresentStackedItemCount { get; private set; }       // 　アイテム。
        public int PresentCp { get; private set; }      // 　CP。
        public int PresentGold { get; private set; }      // 　ゴールド。
        public bool Locked { get; private set; }          // 　ロックフラグ。
        public bool IsOfficial { get; private set; }      // 　運営送信メールフラグ。
        public DateTime CreatedAt { get; private set; }       // 　作成日時。
        private string _ReceiverName { get; set; }   // 受信者。
        public bool IsPresent { get; private set; }    // 添付があるか
        public SendMailModel ParentModel { get; private set; }

        public void UpdateMailInfo(SentMailInfo info, SendMailModel parent_model)
        {
            Id = info.Id;
            UserId = (int)info.UserId;
            // Null receiver ids are dropped and the others keep their order.
            ReceiverIds = ConvListInt(info.ReceiverIds);
            Subject = Database.ConvSVString(info.Subject);
            Content = Database.ConvSVString(info.Content);
            PresentItemId = info.PresentItemId;
            PresentStackedItemCode = info.PresentStackedItemCode;
            PresentStackedItemCount = info.PresentStackedItemCount;
            PresentCp = info.PresentCp;
            PresentGold = info.PresentGold;
            // A null or empty server name is stored as null, so the ReceiverName getter builds one
            // from the receiver count.
            _ReceiverName = string.IsNullOrEmpty(info.ReceiverName)
                ? null : Database.ConvSVString(info.ReceiverName);
            Locked = info.Locked;
            IsOfficial = info.IsOfficial;
            // The server time is in Unix time; it is converted and then shown in local time.
            CreatedAt = UnixTime.Convert(info.CreatedAt).ToLocalTime();
            // True only for an item or stacked-item attachment; CP or gold alone leaves it false.
            IsPresent = PresentItemId != null || PresentStackedItemCode != null;
            ParentModel = parent_model;

            // Listeners hear about the update only after every field and the parent have been set.
            Refresh();

        }

        public string ReceiverName
        {
            get
            {
                if (_ReceiverName == null)
                {
                    // Needs ReceiverIds, so UpdateMailInfo must run first; with 3 receivers the
                    // count 3 is formatted into NameFormat's text, while 0 or 1 gives "not found".
                    int length = ReceiverIds.Count;
                    if (1 < length)
                    {
                        // The built name is cached in _ReceiverName and is rebuilt only after
                        // UpdateMailInfo resets it to null.
                        _ReceiverName = string.Format(NameFormat.Text, length);
                    }
                    else
                    {
                        // 必ずいるはずなのでこんな表示にはならないはず
                        _ReceiverName = "not found";
                    }
                }
                return _ReceiverName;
            }
        }

        /// <summary>
        /// ユーザーIDリストの変換
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private List<int> ConvListInt(List<int?> ids)
        {
            List<int> list = new List<int>();
            // Each nullable id is checked one by one, and only ids with a value reach the returned
            // list.
            foreach (int? id in ids)
            {
                if (id != null)
                {
                    list.Add(id.Value);
                }
            }
            return list;
        }

		public void Dispose()
		{
			// OnDispose is invoked before both delegates are cleared, so its handlers can still
			// read this object.
			if (OnDispose != null)
			{
				OnDispose();
			}
			OnDispose = null;
			OnMailUpdate = null;
		}
		public void Refresh()
        {
            if (OnMailUpdate != null)   // なければNullRefするだろ
            {
                OnMailUpdate(this);   // 自分自身を帰してやるよ
            }
        }

    }

}
