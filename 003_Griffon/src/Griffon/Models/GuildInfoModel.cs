using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// A guild as the server last sent it, one model per guild id in the Database.
	/// </summary>
	public class GuildInfoModel
	{
		public event Action<GuildInfoModel> OnChange;

		public int GuildID { get; private set; }
		public string Name { get; private set; }
		public int MasterAllianceCode { get; private set; }

		public static GuildInfoModel Get(int guildId)
		{
			return Database.GetInstance().GetModel<GuildInfoModel>(GetKey(guildId));
		}

		public static void Remove(int guildId)
		{
			Database.GetInstance().DeleteModel(GetKey(guildId));
		}

		/// <summary>Takes a guild that another call's response carried.</summary>
		public static void UpdateFromOutside(GuildInfo info)
		{
			Get(info.Id).UpdateGuildInfo(info);
		}

		public void UpdateGuildInfo(GuildInfo info)
		{
			GuildID = info.Id;
			Name = Database.ConvSVString(info.Name);
			MasterAllianceCode = info.MasterAllianceCode;
			if (OnChange != null)
			{
				OnChange(this);
			}
		}

		static string GetKey(int guildId)
		{
			return "GuildInfo" + guildId;
		}
	}
}
