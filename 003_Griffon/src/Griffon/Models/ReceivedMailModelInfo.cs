using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// One received mail as the server last sent it, the counterpart of SendMailModelInfo.
	/// </summary>
	public class ReceivedMailModelInfo : IDisposable
	{
		/// <summary>Raised after the server sent this mail again (read, locked, received, …).</summary>
		public Action<ReceivedMailModelInfo> OnMailUpdate;
		/// <summary>Raised when the mail leaves its list.</summary>
		public Action OnDispose;

		public int Id { get; private set; }
		public int? SenderUserId { get; private set; }
		public string SenderName { get; private set; }
		public string Subject { get; private set; }
		public string Content { get; private set; }
		public MAIL_CATEGORY Category { get; private set; }
		public int? MasterItemCode { get; private set; }
		public int? PresentItemId { get; private set; }
		public int? PresentStackedItemCode { get; private set; }
		public int PresentStackedItemCount { get; private set; }
		public int PresentCp { get; private set; }
		public int PresentGold { get; private set; }
		public bool IsRead { get; private set; }
		public bool Received { get; private set; }
		public bool Locked { get; private set; }
		public bool IsOfficial { get; private set; }
		public bool Replied { get; private set; }
		public bool Replyable { get; private set; }
		public DateTime CreatedAt { get; private set; }
		/// <summary>As for sent mail, only an item or a stacked item counts as an attachment.</summary>
		public bool IsPresent { get; private set; }
		public ReceivedMailModel ParentModel { get; private set; }

		public void UpdateMailInfo(ReceivedMailInfo info, ReceivedMailModel parent_model)
		{
			Id = info.Id;
			SenderUserId = info.SenderId;
			SenderName = Database.ConvSVString(info.SenderName);
			Subject = Database.ConvSVString(info.Subject);
			Content = Database.ConvSVString(info.Content);
			Category = (MAIL_CATEGORY)info.MailCategory;
			MasterItemCode = info.MasterItemCode;
			PresentItemId = info.PresentItemId;
			PresentStackedItemCode = info.PresentStackedItemCode;
			PresentStackedItemCount = info.PresentStackedItemCount;
			PresentCp = info.PresentCp;
			PresentGold = info.PresentGold;
			IsRead = info.Read;
			Received = info.Received;
			Locked = info.Locked;
			IsOfficial = info.IsOfficial;
			Replied = info.Replied;
			Replyable = info.Replyable;
			CreatedAt = UnixTime.Convert(info.CreatedAt).ToLocalTime();
			IsPresent = PresentItemId != null || PresentStackedItemCode != null;
			ParentModel = parent_model;
			if (OnMailUpdate != null)
			{
				OnMailUpdate(this);
			}
		}

		/// <summary>An attachment that was not received yet.</summary>
		public bool IsRemainedPresents
		{
			get { return IsPresent && !Received; }
		}

		/// <summary>OnDispose runs before both delegates are cleared.</summary>
		public void Dispose()
		{
			if (OnDispose != null)
			{
				OnDispose();
			}
			OnDispose = null;
			OnMailUpdate = null;
			ParentModel = null;
		}
	}
}
