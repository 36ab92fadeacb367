/*
 * Guild ranking categories, explicitly numbered 0 to 4.
 */
namespace Griffon.Models
{
	public enum GuildInRankingType
	{
		WeeklyContribution = 0,
		WeeklyExperience = 1,
		TotalContribution = 2,
		TotalPower = 3,
		Campaign = 4,
	}
}
