using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// The guilds that invited the player (UIInvitationGuildList shows them), with their masters.
	/// </summary>
	public class GuildInvitationModel : ListGuildModel
	{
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

		public static GuildInvitationModel Get()
		{
			return Database.GetInstance().GetModel<GuildInvitationModel>("GuildInvitation");
		}
	}
}
