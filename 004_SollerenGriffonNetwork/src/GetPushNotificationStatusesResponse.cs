using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetPushNotificationStatusesResponse
	/// </summary>
	public class GetPushNotificationStatusesResponse
	{
        /// <summary>
        /// PUSH通知タイプ開閉リスト
        /// </summary>
		public List<PushNotificationStatus> Statuses;
	}
}
