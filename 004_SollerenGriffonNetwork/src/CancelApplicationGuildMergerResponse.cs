/*
 * Wraps a list of notification records in one public field, initially null.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network {
	public class CancelApplicationGuildMergerResponse {
		public List<NotificationInfo> NotificationInfos;
	}
}
