/*
 * Holds one received mail record, with sender, text, attached present and status flags, and
 * converts it from and to JSON. Create reads each key from a LitJson object into a fresh instance,
 * and CreateList applies Create to every array element in order. ToString writes the same keys
 * back in declaration order. Nullable ids and item codes become null when their key is missing,
 * strings stay null, and plain ints and bools keep 0 or false. ToString writes a null string as an
 * empty one, so reading that text back gives "" rather than null.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network
{
	#pragma warning disable 414
	using System.Linq;

	/// <summary>
	/// Every property is a plain wrapper over its private field; none validates or derives a value.
	/// </summary>
	[Serializable]
	public class ReceivedMailInfo {
		/// <summary>
		/// Create builds on this constructor, so values for absent keys are the field defaults.
		/// </summary>
		public ReceivedMailInfo() {}
		/// <summary>
		/// Unlike SentMailId and SenderId, Id is a plain int, so a mail parsed without an id key
		/// gets 0, not null.
		/// </summary>
		private int _Id;
		public int Id {
			get { return _Id; }
			set { this._Id = value; }
		}

		private Nullable<int> _SentMailId = null;
		public Nullable<int> SentMailId {
			get { return _SentMailId; }
			set { this._SentMailId = value; }
		}

		private Nullable<int> _SenderId = null;
		public Nullable<int> SenderId {
			get { return _SenderId; }
			set { this._SenderId = value; }
		}

		private int _UserId;
		public int UserId {
			get { return _UserId; }
			set { this._UserId = value; }
		}

		/// <summary>
		/// Create leaves SenderName, Subject and Content null when their keys are absent, so code
		/// reading these properties must handle null.
		/// </summary>
		private string _SenderName;
		public string SenderName {
			get { return _SenderName; }
			set { this._SenderName = value; }
		}

		private string _Subject;
		public string Subject {
			get { return _Subject; }
			set { this._Subject = value; }
		}

		private string _Content;
		public string Content {
			get { return _Content; }
			set { this._Content = value; }
		}

		private int _MailCategory;
		public int MailCategory {
			get { return _MailCategory; }
			set { this._MailCategory = value; }
		}

		private Nullable<int> _MasterItemCode = null;
		public Nullable<int> MasterItemCode {
			get { return _MasterItemCode; }
			set { this._MasterItemCode = value; }
		}

		private Nullable<int> _PrefixSlotCount = null;
		public Nullable<int> PrefixSlotCount {
			get { return _PrefixSlotCount; }
			set { this._PrefixSlotCount = value; }
		}

		private Nullable<int> _PrefixSlot1 = null;
		public Nullable<int> PrefixSlot1 {
			get { return _PrefixSlot1; }
			set { this._PrefixSlot1 = value; }
		}

		private Nullable<int> _PresentItemId = null;
		public Nullable<int> PresentItemId {
			get { return _PresentItemId; }
			set { this._PresentItemId = value; }
		}

		private Nullable<int> _PresentStackedItemCode = null;
		public Nullable<int> PresentStackedItemCode {
			get { return _PresentStackedItemCode; }
			set { this._PresentStackedItemCode = value; }
		}

		/// <summary>
		/// PresentStackedItemCount, PresentCp and PresentGold are plain ints, so a missing key
		/// means 0 rather than null, unlike the nullable present item fields above.
		/// </summary>
		private int _PresentStackedItemCount;
		public int PresentStackedItemCount {
			get { return _PresentStackedItemCount; }
			set { this._PresentStackedItemCount = value; }
		}

		private int _PresentCp;
		public int PresentCp {
			get { return _PresentCp; }
			set { this._PresentCp = value; }
		}

		private int _PresentGold;
		public int PresentGold {
			get { return _PresentGold; }
			set { this._PresentGold = value; }
		}

		private bool _Read;
		public bool Read {
			get { return _Read; }
			set { this._Read = value; }
		}

		private bool _Received;
		public bool Received {
			get { return _Received; }
			set { this._Received = value; }
		}

		private bool _Locked;
		public bool Locked {
			get { return _Locked; }
			set { this._Locked = value; }
		}

		private bool _Replied;
		public bool Replied {
			get { return _Replied; }
			set { this._Replied = value; }
		}

		private bool _Replyable;
		public bool Replyable {
			get { return _Replyable; }
			set { this._Replyable = value; }
		}

		private bool _IsOfficial;
		public bool IsOfficial {
			get { return _IsOfficial; }
			set { this._IsOfficial = value; }
		}

		/// <summary>
		/// Create reads CreatedAt with an int cast, so the JSON value must be a 32-bit integer for
		/// the cast to succeed.
		/// </summary>
		private int _CreatedAt;
		public int CreatedAt {
			get { return _CreatedAt; }
			set { this._CreatedAt = value; }
		}

		/// <summary>
		/// Keys are printed in a fixed order. Nullable ints print null when empty, and a null
		/// string such as SenderName prints as two quotes with nothing between them. String values
		/// are written as escaped JSON strings.
		/// </summary>
		public override string ToString() {
			// The ?? "" runs before wrapping in JsonData, so ToJson always receives a string. For
			// example, Subject set to Hi gives "subject":"Hi". Numbers and booleans are
			// concatenated directly, and plain ints such as Id and PresentGold always print as
			// digits, even 0.
			string[] elements = {
				"\"id\":" + Id.ToString(),
				"\"sentMailId\":" + (SentMailId.HasValue ? SentMailId.ToString() : "null"),
				"\"senderId\":" + (SenderId.HasValue ? SenderId.ToString() : "null"),
				"\"userId\":" + UserId.ToString(),
				"\"senderName\":" + new JsonData(SenderName ?? "").ToJson(),
				"\"subject\":" + new JsonData(Subject ?? "").ToJson(),
				"\"content\":" + new JsonData(Content ?? "").ToJson(),
				"\"mailCategory\":" + MailCategory.ToString(),
				"\"masterItemCode\":" + (MasterItemCode.HasValue ? MasterItemCode.ToString() : "null"),
				"\"prefixSlotCount\":" + (PrefixSlotCount.HasValue ? PrefixSlotCount.ToString() : "null"),
				"\"prefixSlot1\":" + (PrefixSlot1.HasValue ? PrefixSlot1.ToString() : "null"),
				"\"presentItemId\":" + (PresentItemId.HasValue ? PresentItemId.ToString() : "null"),
				"\"presentStackedItemCode\":" + (PresentStackedItemCode.HasValue ? PresentStackedItemCode.ToString() : "null"),
				"\"presentStackedItemCount\":" + PresentStackedItemCount.ToString(),
				"\"presentCp\":" + PresentCp.ToString(),
				"\"presentGold\":" + PresentGold.ToString(),
				"\"read\":" + (Read ? "true" : "false"),
				"\"received\":" + (Received ? "true" : "false"),
				"\"locked\":" + (Locked ? "true" : "false"),
				"\"replied\":" + (Replied ? "true" : "false"),
				"\"replyable\":" + (Replyable ? "true" : "false"),
				"\"isOfficial\":" + (IsOfficial ? "true" : "false"),
				"\"createdAt\":" + CreatedAt.ToString()
			};
			// Pairs are joined with commas and no spaces. An instance with all defaults yields
			// {"id":0,"sentMailId":null,"senderId":null,"userId":0,"senderName":"",...,"createdAt":0}.
			return "{" + string.Join(",", elements) + "}";
		}

		/// <summary>
		/// Returns null for null input. Each key is looked up separately, so order does not matter
		/// and unknown keys are ignored. Casts go through LitJson's explicit conversions, so a
		/// value of another JSON type, such as a string under mailCategory, fails rather than being
		/// coerced.
		/// </summary>
		public static ReceivedMailInfo Create(JsonData jsonData) {
			if (jsonData == null) return null;
			var receivedMailInfo = new ReceivedMailInfo();
			JsonData elmId;
			if (jsonData.TryGetValue("id", out elmId)) {
				receivedMailInfo.Id = (int) elmId;
			}
			JsonData elmSentMailId;
			// Nullable fields get an explicit null in the else branch, matching their
			// initializers, so an absent sentMailId reads as null, not 0.
			if (jsonData.TryGetValue("sentMailId", out elmSentMailId)) {
				receivedMailInfo.SentMailId = (Nullable<int>) elmSentMailId;
			} else {
				receivedMailInfo.SentMailId = null;
			}
			JsonData elmSenderId;
			if (jsonData.TryGetValue("senderId", out elmSenderId)) {
				receivedMailInfo.SenderId = (Nullable<int>) elmSenderId;
			} else {
				receivedMailInfo.SenderId = null;
			}
			JsonData elmUserId;
			if (jsonData.TryGetValue("userId", out elmUserId)) {
				receivedMailInfo.UserId = (int) elmUserId;
			}
			JsonData elmSenderName;
			if (jsonData.TryGetValue("senderName", out elmSenderName)) {
				receivedMailInfo.SenderName = (string) elmSenderName;
			}
			JsonData elmSubject;
			if (jsonData.TryGetValue("subject", out elmSubject)) {
				receivedMailInfo.Subject = (string) elmSubject;
			}
			JsonData elmContent;
			if (jsonData.TryGetValue("content", out elmContent)) {
				receivedMailInfo.Content = (string) elmContent;
			}
			JsonData elmMailCategory;
			if (jsonData.TryGetValue("mailCategory", out elmMailCategory)) {
				receivedMailInfo.MailCategory = (int) elmMailCategory;
			}
			JsonData elmMasterItemCode;
			if (jsonData.TryGetValue("masterItemCode", out elmMasterItemCode)) {
				receivedMailInfo.MasterItemCode = (Nullable<int>) elmMasterItemCode;
			} else {
				receivedMailInfo.MasterItemCode = null;
			}
			JsonData elmPrefixSlotCount;
			if (jsonData.TryGetValue("prefixSlotCount", out elmPrefixSlotCount)) {
				receivedMailInfo.PrefixSlotCount = (Nullable<int>) elmPrefixSlotCount;
			} else {
				receivedMailInfo.PrefixSlotCount = null;
			}
			JsonData elmPrefixSlot1;
			if (jsonData.TryGetValue("prefixSlot1", out elmPrefixSlot1)) {
				receivedMailInfo.PrefixSlot1 = (Nullable<int>) elmPrefixSlot1;
			} else {
				receivedMailInfo.PrefixSlot1 = null;
			}
			JsonData elmPresentItemId;
			if (jsonData.TryGetValue("presentItemId", out elmPresentItemId)) {
				receivedMailInfo.PresentItemId = (Nullable<int>) elmPresentItemId;
			} else {
				receivedMailInfo.PresentItemId = null;
			}
			JsonData elmPresentStackedItemCode;
			if (jsonData.TryGetValue("presentStackedItemCode", out elmPresentStackedItemCode)) {
				receivedMailInfo.PresentStackedItemCode = (Nullable<int>) elmPresentStackedItemCode;
			} else {
				receivedMailInfo.PresentStackedItemCode = null;
			}
			JsonData elmPresentStackedItemCount;
			if (jsonData.TryGetValue("presentStackedItemCount", out elmPresentStackedItemCount)) {
				receivedMailInfo.PresentStackedItemCount = (int) elmPresentStackedItemCount;
			}
			JsonData elmPresentCp;
			if (jsonData.TryGetValue("presentCp", out elmPresentCp)) {
				receivedMailInfo.PresentCp = (int) elmPresentCp;
			}
			JsonData elmPresentGold;
			if (jsonData.TryGetValue("presentGold", out elmPresentGold)) {
				receivedMailInfo.PresentGold = (int) elmPresentGold;
			}
			JsonData elmRead;
			if (jsonData.TryGetValue("read", out elmRead)) {
				receivedMailInfo.Read = (bool) elmRead;
			}
			JsonData elmReceived;
			if (jsonData.TryGetValue("received", out elmReceived)) {
				receivedMailInfo.Received = (bool) elmReceived;
			}
			JsonData elmLocked;
			if (jsonData.TryGetValue("locked", out elmLocked)) {
				receivedMailInfo.Locked = (bool) elmLocked;
			}
			JsonData elmReplied;
			if (jsonData.TryGetValue("replied", out elmReplied)) {
				receivedMailInfo.Replied = (bool) elmReplied;
			}
			JsonData elmReplyable;
			if (jsonData.TryGetValue("replyable", out elmReplyable)) {
				receivedMailInfo.Replyable = (bool) elmReplyable;
			}
			JsonData elmIsOfficial;
			if (jsonData.TryGetValue("isOfficial", out elmIsOfficial)) {
				receivedMailInfo.IsOfficial = (bool) elmIsOfficial;
			}
			JsonData elmCreatedAt;
			if (jsonData.TryGetValue("createdAt", out elmCreatedAt)) {
				receivedMailInfo.CreatedAt = (int) elmCreatedAt;
			}
			return receivedMailInfo;
		}

		/// <summary>
		/// Returns null for null input and an empty list for an empty array. Otherwise each element
		/// goes through Create by index, keeping the array's order and length. A null element
		/// therefore becomes a null entry, because Create returns null for it.
		/// </summary>
		public static List<ReceivedMailInfo> CreateList(JsonData jsonData) {
			if (jsonData == null) return null;
			var receivedMailInfos = new List<ReceivedMailInfo>();
			for(int i=0; i<jsonData.Count; ++i){
				receivedMailInfos.Add(Create(jsonData[i]));
			}
			return receivedMailInfos;
		}
	}
}
