using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>One guild looking for members, as a row of UIWantedGuildList shows it.</summary>
	public class GuildMemberRecruitmentModelInfo
	{
		public GuildMemberRecruitmentModelInfo(GuildRecruitmentInfo info)
		{
			GuildID = info.Id;
			Name = info.Name;
			MasterName = info.MasterName;
			Rank = info.Rank;
			Population = info.Population;
			MaxPopulation = info.MaxPopulation;
			MasterAllianceCode = info.MasterAllianceCode;
			ContributionRank = info.ContributionRanking;
			GexpRank = info.GexpRanking;
			Comment = info.Comment;
		}

		public int GuildID { get; private set; }
		public string Name { get; private set; }
		public string MasterName { get; private set; }
		public int Rank { get; private set; }
		public int Population { get; private set; }
		public int MaxPopulation { get; private set; }
		public int MasterAllianceCode { get; private set; }
		public int ContributionRank { get; private set; }
		public int GexpRank { get; private set; }
		public string Comment { get; private set; }
	}
}
