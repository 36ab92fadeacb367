/*
 * One row of the guild recruitment list, filled from a recruitment record with labels, rank name
 * and alliance flag. GuildID keeps the guild's id for whoever handles the row.
 */
using UnityEngine;
using Griffon.Models;
using GriffonData;

public class UIWantedGuildListItem : UIListItemBase
{
	[SerializeField]
	private UILabel guildNameLabel;
	[SerializeField]
	private UILabel memberCountLabel;
	[SerializeField]
	private UILabel guildRankLabel;
	[SerializeField]
	private UILabel guildMasterLabel;
	[SerializeField]
	private UILabel contributionRankLabel;
	[SerializeField]
	private UILabel gexpRankLabel;
	[SerializeField]
	private UILabel commentLabel;
	[SerializeField]
	private UISprite allianceImageSprite;



	public int GuildID { get; private set; }


	public void Setup(GuildMemberRecruitmentModelInfo info)
	{
		guildNameLabel.text = info.Name;
		memberCountLabel.text = string.Format(StringTableHelper.GetStringData(58, 0), info.Population, info.MaxPopulation);
		guildMasterLabel.text = info.MasterName;
		contributionRankLabel.text = string.Format(StringTableHelper.GetStringData(58, 1), info.ContributionRank);
		// Contribution rank and experience rank share the same format entry.
		gexpRankLabel.text = string.Format(StringTableHelper.GetStringData(58, 1), info.GexpRank);
		commentLabel.text = info.Comment;

		GuildRankInfo rank = DatabaseAsset.GetInstance().GetGuildRankInfo(info.Rank);
		// An unknown rank shows an empty label instead of failing.
		guildRankLabel.text = (rank != null) ? rank.name : string.Empty;
		SetAllianceImage(allianceImageSprite, info.MasterAllianceCode);
		this.GuildID = info.GuildID;
	}

	/// <summary>
	/// The code is zero-padded to at least two digits: 3 gives "team_flag03", 12 gives
	/// "team_flag12", and 123 gives "team_flag123".
	/// </summary>
	public static void SetAllianceImage(UISprite sprite, int code)
	{
		sprite.spriteName = string.Format("team_flag{0:d2}", code);
	}
}
