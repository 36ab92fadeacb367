using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetNotificationInfosResponse
	/// </summary>
	public class GetNotificationInfosResponse
	{
        /// <summary>
        /// 通知情報のリスト
        /// </summary>
		public List<NotificationInfo> NotificationInfos;
	}
}
