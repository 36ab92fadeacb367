using System;
using System.Collections.Generic;
using GriffonData;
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
		public string Description { get; private set; }
		public int MasterID { get; private set; }
		public int Rank { get; private set; }
		public int Population { get; private set; }
		public int MaxPopulation { get; private set; }
		public bool AutoMember { get; private set; }
		public int TodayExperience { get; private set; }
		public int TodayGames { get; private set; }
		public int TodayWins { get; private set; }
		public int TodayLosses { get; private set; }
		public int TodayRanking { get; private set; }
		/// <summary>The server's GuildInfo sends no help figures: these two stay 0 and null.</summary>
		public int TodayHelpExperience { get; private set; }
		public int? GuildBattleHelpPoint { get; private set; }
		public int? GuildBattleGames { get; private set; }
		public int? GuildBattleWins { get; private set; }
		public int? GuildBattleLosses { get; private set; }
		public int? GuildBattlePoint { get; private set; }
		public int? GuildBattleRanking { get; private set; }
		public int TotalExperience { get; private set; }
		public int TotalRanking { get; private set; }
		public int TotalGames { get; private set; }
		public int TotalWins { get; private set; }
		public int TotalLosses { get; private set; }
		public int Contribution { get; private set; }
		public List<int?> ContributionGraph { get; private set; }
		public ENQUETE_AGE EnqueteAge { get; private set; }
		public ENQUETE_PLAY_STYLE EnqueteStyle { get; private set; }
		public ENQUETE_TIME_ZONE EnqueteTime { get; private set; }
		/// <summary>The recruiting comment, while the guild recruits.</summary>
		public string Comment { get; private set; }
		/// <summary>True while the guild recruits members.</summary>
		public bool Available { get; private set; }
		/// <summary>True once the server has sent this guild.</summary>
		public bool IsValid { get; private set; }

		/// <summary>The guild rank's master data (name, experience needed).</summary>
		public GuildRankInfo RankMaster
		{
			get { return DatabaseAsset.GetInstance().GetGuildRankInfo(Rank); }
		}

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
			Description = Database.ConvSVString(info.Description);
			MasterID = info.MasterId;
			Rank = info.Rank;
			Population = info.Population;
			MaxPopulation = info.MaxPopulation;
			AutoMember = info.CanAutoJoin;
			TodayExperience = info.TodayExperience;
			TodayGames = info.TodayGames;
			TodayWins = info.TodayWins;
			TodayLosses = info.TodayLosses;
			TodayRanking = info.TodayRanking;
			GuildBattleGames = info.GuildBattleGames;
			GuildBattleWins = info.GuildBattleWins;
			GuildBattleLosses = info.GuildBattleLosses;
			GuildBattlePoint = info.GuildBattlePoint;
			GuildBattleRanking = info.GuildBattleRanking;
			TotalExperience = info.TotalExperience;
			TotalRanking = info.TotalRanking;
			TotalGames = info.TotalGames;
			TotalWins = info.TotalWins;
			TotalLosses = info.TotalLosses;
			Contribution = info.Contribution;
			ContributionGraph = info.ContributionGraph;
			EnqueteAge = (ENQUETE_AGE)info.EnqueteAge;
			EnqueteStyle = (ENQUETE_PLAY_STYLE)info.EnqueteStyle;
			EnqueteTime = (ENQUETE_TIME_ZONE)info.EnqueteTime;
			Comment = Database.ConvSVString(info.Comment);
			Available = info.Available;
			IsValid = true;
			Changed();
		}

		/// <summary>Fetches this guild (guild_id) and its master.</summary>
		public void Request(int guild_id)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.GetGuildInfoAsync(guild_id).OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				if (t.Result.MasterInfo != null)
				{
					MemberInfoModel.UpdateFromOutside(t.Result.MasterInfo);
				}
				UpdateGuildInfo(t.Result.GuildInfo);
			}));
		}

		/// <summary>Changes the guild's settings; a null value is left as it is.</summary>
		public void RequestChangeGuildInfo(string name, string description, int? enquete_age, int? enquete_style,
			int? enquete_time, bool? auto_member, Action<GuildInfoModel> on_complete)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.UpdateGuildInfoAsync(name, description, enquete_age, enquete_style, enquete_time, auto_member)
				.OnComplete(t =>
				{
					if (!t.IsCompleted)
					{
						return;
					}
					UpdateGuildInfo(t.Result.GuildInfo);
					if (on_complete != null)
					{
						on_complete(this);
					}
				}));
		}

		/// <summary>Starts recruiting with this comment.</summary>
		public void RecruitMember(string comment, Action<GuildInfoModel> on_complete)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.RecruitMemberAsync(comment).OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				Comment = comment;
				Available = true;
				Changed();
				if (on_complete != null)
				{
					on_complete(this);
				}
			}));
		}

		public void StopRecruitingMember(Action<GuildInfoModel> on_complete)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.StopRecruitingMemberAsync().OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				Available = false;
				Changed();
				if (on_complete != null)
				{
					on_complete(this);
				}
			}));
		}

		/// <summary>Leaves the guild; the player's user info comes back without it.</summary>
		public void SendResignGuild(Action<GuildInfoModel> on_complete)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask(web.Interface.LeaveGuildAsync().OnComplete(t =>
			{
				if (!t.IsCompleted)
				{
					return;
				}
				UserInfoModel.UpdateFromOutside(t.Result.UserInfo);
				if (on_complete != null)
				{
					on_complete(this);
				}
			}));
		}

		// The guild page strings (category STRING_TABLE_PAGEBOOK_GUILD): neither the code nor a data
		// file gives their ids, so these are chosen where no caller reads that category by number.
		const uint StrKeyPostName = 3000;
		const uint StrKeyEnqueteAge = 3100;
		const uint StrKeyEnqueteStyle = 3200;
		const uint StrKeyEnqueteTime = 3300;
		const uint StrKeyAutoMember = 3400;

		static string GuildText(uint key)
		{
			return StringTableHelper.GetStringData((uint)StringTableHelper.STRING_TABLE_PAGEBOOK_GUILD, key);
		}

		public static string GetPostName(GUILD_POST_TYPE post)
		{
			return GuildText(StrKeyPostName + (uint)post);
		}

		public static string GetEnqueteAgeText(ENQUETE_AGE age)
		{
			return GuildText(StrKeyEnqueteAge + (uint)age);
		}

		public static string GetEnqueteStyleText(ENQUETE_PLAY_STYLE style)
		{
			return GuildText(StrKeyEnqueteStyle + (uint)style);
		}

		public static string GetEnqueteTimeZoneText(ENQUETE_TIME_ZONE time_zone)
		{
			return GuildText(StrKeyEnqueteTime + (uint)time_zone);
		}

		public static string GetAutoMemberText(bool auto_member)
		{
			return GuildText(StrKeyAutoMember + (auto_member ? 1u : 0u));
		}

		void Changed()
		{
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
