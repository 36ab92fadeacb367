/*
 * Holds the banner list; the field starts null, not as an empty list.
 */
using System.Collections.Generic;

namespace Solleren.Griffon.Network {
	public class BannersResponse {
		public List<BannerInfo> BannerInfos;
	}
}
