using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetLoginAnnouncementInfosResponse
	/// </summary>
	public class GetLoginAnnouncementInfosResponse
	{
        /// <summary>
        /// お知らせ情報のリスト
        /// </summary>
		public List<LoginAnnouncement> LoginAnnouncements;

        /// <summary>
        /// アイテムお知らせ情報のリスト
        /// </summary>
		public List<ItemLoginAnnouncement> ItemLoginAnnouncements;
	}
}
