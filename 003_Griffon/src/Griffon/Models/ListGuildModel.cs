using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// A list of guilds the server sent (a search result, …), kept as guild ids; each guild and its
	/// master go to their own models through the subclass.
	/// </summary>
	public abstract class ListGuildModel
	{
		public event Action<ListGuildModel> OnChange;

		/// <summary>The guild ids, in the server's order.</summary>
		public List<int> Guilds { get; private set; }

		protected ListGuildModel()
		{
			Guilds = new List<int>();
		}

		protected abstract void OnAddMaster(MemberInfo master_member_info);

		protected abstract void OnAddGuild(GuildInfo guild_info);

		protected abstract void OnRemoveGuild(int guild_id);

		/// <summary>Adds the guilds after those already listed, and their masters.</summary>
		public void UpdateList(List<GuildInfo> guilds, List<MemberInfo> masters)
		{
			if (masters != null)
			{
				masters.ForEach(OnAddMaster);
			}
			foreach (GuildInfo guild in guilds)
			{
				OnAddGuild(guild);
				Guilds.Add(guild.Id);
			}
		}

		/// <summary>Forgets every listed guild.</summary>
		public void RemoveGuild()
		{
			Guilds.ForEach(OnRemoveGuild);
			Guilds.Clear();
		}

		public void Refresh()
		{
			if (OnChange != null)
			{
				OnChange(this);
			}
		}
	}
}
