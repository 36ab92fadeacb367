using System;
using System.Collections.Generic;
using System.Linq;
using GriffonData;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// The members of a guild, kept as user ids (each member's data in MemberInfoModel), one model per
	/// guild id in the Database. OnChange is raised after each update.
	/// </summary>
	public class GuildMemberModel
	{
		public event Action<GuildMemberModel> OnChange;

		public int GuildID { get; private set; }

		/// <summary>The members' user ids, in the server's order.</summary>
		public List<int> GuildMenbers { get; private set; }

		public GuildMemberModel()
		{
			GuildMenbers = new List<int>();
		}

		public static GuildMemberModel Get(int guild_id)
		{
			GuildMemberModel model = Database.GetInstance().GetModel<GuildMemberModel>("GuildMember" + guild_id);
			model.GuildID = guild_id;
			return model;
		}

		public void Refresh()
		{
			if (OnChange != null)
			{
				OnChange(this);
			}
		}

		/// <summary>Takes the member list the server sent.</summary>
		public void UpdateMember(List<MemberInfo> member_list)
		{
			GuildMenbers = MemberInfoModel.UpdateFromOutside(member_list).Select(m => m.Id).ToList();
			Refresh();
		}

		/// <summary>Fetches the player's guild's members.</summary>
		public void Request(Action on_complete)
		{
			RequestMembers(null, 0, list =>
			{
				if (on_complete != null)
				{
					on_complete();
				}
			});
		}

		/// <summary>Fetches the members with their state for this quest.</summary>
		public void RequestAtQuest(QuestIdentifier quest_id, Action<List<MemberInfoModel>> on_complete)
		{
			RequestMembers(quest_id.code, 0, on_complete);
		}

		void RequestMembers(int? quest_code, int difficulty, Action<List<MemberInfoModel>> on_complete)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.GetGuildMembersAsync(quest_code, difficulty).OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				UpdateMember(t.Result.MemberInfos);
				if (on_complete != null)
				{
					on_complete(GetGuildMemberInfoList(true));
				}
			}));
		}

		/// <summary>The members' data; without the player when self is false.</summary>
		public List<MemberInfoModel> GetGuildMemberInfoList(bool self)
		{
			int my_id = UserInfoModel.Get().Id;
			return GuildMenbers.Where(id => self || id != my_id).Select(id => MemberInfoModel.Get(id)).ToList();
		}

		/// <summary>The members ordered by their ranking of this type (the lowest number first).</summary>
		public IEnumerable<MemberInfoModel> GetRankingMemberList(GuildInRankingType type)
		{
			Func<MemberInfoModel, int> key;
			switch (type)
			{
			case GuildInRankingType.WeeklyExperience: key = m => m.WeeklyExperienceRanking; break;
			case GuildInRankingType.TotalContribution: key = m => m.TotalContributionRanking; break;
			case GuildInRankingType.TotalPower: key = m => -m.TotalPower; break;
			case GuildInRankingType.Campaign: key = m => -m.CampaignPoint; break;
			default: key = m => m.WeeklyContributionRanking; break;
			}
			return GetGuildMemberInfoList(true).OrderBy(key);
		}

		// The ranking titles on the guild page strings; their ids are chosen (no caller or data file
		// gives them), one after another in GuildInRankingType's order.
		const uint StrKeyRankingName = 3500;

		public string GetRankingName(GuildInRankingType type)
		{
			return StringTableHelper.GetStringData((uint)StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, StrKeyRankingName + (uint)type);
		}
	}
}
