
namespace Griffon.Models
{
	/// <summary>
	/// 送信メールのカテゴリ
	/// </summary>
	public enum SEND_MAIL_CATEGORY
	{
		/// <summary>
		/// ALL is the only category and also the default value.
		/// </summary>
		ALL		= 0,
	}

	
	// 送受信ボックス
	public enum MailBoxType
	{
		/// <summary>
		/// Received is implicitly 1.
		/// </summary>
		Sent = 0,
		Received
	}
}
