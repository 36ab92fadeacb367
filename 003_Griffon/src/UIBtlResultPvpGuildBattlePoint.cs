using UnityEngine;

using Griffon.Models;

/// <summary>
/// Guild battle result window: the points the battle won with their bonus, and the guild's and
/// the user's total points and rankings before and after.
/// </summary>
public class UIBtlResultPvpGuildBattlePoint : WindowBase
{
	[SerializeField] private UILabel	GuildName;
	[SerializeField] private UILabel	Point;
	[SerializeField] private UILabel	Bonus;
	[SerializeField] private UILabel	GuildTotalPoint;
	[SerializeField] private UILabel	GuildRanking;
	[SerializeField] private UILabel	UserTotalPoint;
	[SerializeField] private UILabel	UserRanking;

	public void SetupModel( PvPMatchResultModel.GuildBattleScore score )
	{
		GuildName.text = score.GuildName;
		// Every value uses the same format entry as the match result exp window, with the value as {0}.
		string format = StringTableHelper.GetStringData( 105, 5 );
		Point.text = string.Format( format, score.Point );
		Bonus.text = string.Format( format, score.Bonus );
		GuildTotalPoint.text = string.Format( format, score.NewGuildTotalPoint );
		GuildRanking.text = score.NewGuildRanking.ToString();
		UserTotalPoint.text = string.Format( format, score.NewUserTotalPoint );
		UserRanking.text = score.NewUserRanking.ToString();
	}

	private void OnClickClose()
	{
		Close();
	}
}
