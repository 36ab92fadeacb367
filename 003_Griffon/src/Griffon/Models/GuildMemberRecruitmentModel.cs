using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// The guilds looking for members in the order asked for (UIWantedGuildList); the same order is
	/// asked of the server at most once per UT_GuildMemberRecruitment.
	/// </summary>
	public class GuildMemberRecruitmentModel : IDisposable, IModel
	{
		public event Action<GuildMemberRecruitmentModel> OnChange;

		public List<GuildMemberRecruitmentModelInfo> RecruitmentModelList { get; private set; }

		GUILD_RECRUITMENT_SORT_KEY? requestedKey;
		DateTime timeCanBeRequested = DateTime.MinValue;

		public GuildMemberRecruitmentModel()
		{
			RecruitmentModelList = new List<GuildMemberRecruitmentModelInfo>();
		}

		public static GuildMemberRecruitmentModel Get()
		{
			return Database.GetInstance().GetModel<GuildMemberRecruitmentModel>("GuildMemberRecruitmentModel");
		}

		public void Dispose()
		{
			OnChange = null;
		}
		public void Refresh()
		{
			if (OnChange != null) OnChange(this);
		}
		public void Save()
		{
		}
		public void Reset()
		{
			timeCanBeRequested = DateTime.MinValue;
		}

		public void Request(GUILD_RECRUITMENT_SORT_KEY sortKey)
		{
			if (requestedKey == sortKey && timeCanBeRequested > DateTime.Now)
			{
				Refresh();
				return;
			}
			requestedKey = sortKey;
			timeCanBeRequested = DateTime.Now + ModelConstants.UT_GuildMemberRecruitment;

			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.GetGuildRecruitmentsAsync((int)sortKey).OnComplete(t =>
			{
				if (!t.IsCompleted) return;

				RecruitmentModelList = t.Result.RecruitmentInfos.ConvertAll(info => new GuildMemberRecruitmentModelInfo(info));
				Refresh();
			}));
		}
	}
}
