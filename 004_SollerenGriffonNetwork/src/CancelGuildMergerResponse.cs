/*
 * Also wraps a notification record list in one public, initially null field.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network {
	public class CancelGuildMergerResponse {
		public List<NotificationInfo> NotificationInfos;
	}
}
