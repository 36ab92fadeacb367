using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// The guilds the server recommends (UIGuildPickupGuild shows one of them), asked for at most
	/// once per UT_PickupGuild.
	/// </summary>
	public class PickupGuildModel : ListGuildModel
	{
		DateTime timeCanBeRequested = DateTime.MinValue;

		protected override void OnAddMaster(MemberInfo master_member_info)
		{
			MemberInfoModel.UpdateFromOutside(master_member_info);
		}

		protected override void OnAddGuild(GuildInfo guild_info)
		{
			GuildInfoModel.UpdateFromOutside(guild_info);
		}

		protected override void OnRemoveGuild(int guild_id)
		{
			GuildInfoModel.Remove(guild_id);
		}

		public static PickupGuildModel Get()
		{
			return Database.GetInstance().GetModel<PickupGuildModel>("PickupGuild");
		}

		/// <summary>Inside the interval, listeners get the list already held.</summary>
		public void Request()
		{
			if (timeCanBeRequested > DateTime.Now)
			{
				Refresh();
				return;
			}
			timeCanBeRequested = DateTime.Now + ModelConstants.UT_PickupGuild;

			var task = NetworkManager.GetInstance().Web.Interface.RecommendedGuildsAsync()
				.OnComplete((t) =>
				{
					if (!t.IsCompleted) { return; }

					RemoveGuild();
					UpdateList(t.Result.GuildInfos, t.Result.MasterInfos);
					Refresh();
				});
			NetworkManager.GetInstance().Web.StartTask(task);
		}
	}
}
