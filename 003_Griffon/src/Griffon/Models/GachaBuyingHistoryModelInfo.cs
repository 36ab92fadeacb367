/*
 * Holds one gacha purchase history entry copied from a server LotHistory, with both names
 * converted by Database.ConvSVString and the Unix creation time converted to local time.
 */
using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class GachaBuyingHistoryModelInfo
	{
		public int Id { get; private set; }
		public DateTime BoughtTime { get; private set; }
		public string LotName { get; private set; }
		public string ItemName { get; private set; }

		public void UpdateInfo(LotHistory info)
		{
			Id = info.Id;
			LotName = Database.ConvSVString(info.LotName);
			ItemName = Database.ConvSVString(info.ItemName);
			BoughtTime = UnixTime.Convert(info.CreatedAt).ToLocalTime();
		}
	}
}
