namespace Solleren.Griffon.Network
{
	using System.Collections.Generic;
	
	/// <summary>
	/// MarkAsReadAPIのレスポンスクラス
	/// </summary>
	public class MarkAsReadResponse
	{
		/// <summary>
		/// お知らせ情報
		/// </summary>
		public List<NotificationInfo> NotificationInfos;
	}
}
