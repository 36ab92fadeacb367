/*
 * Clerk talk categories numbered 0 to 8, and talk IDs grouped from 3000 up in steps of one or of
 * 100.
 */
namespace Griffon.Models
{
	public enum ClerkTalkType {
		Customary = 0,
		Quest = 1,
		/// <summary>
		/// Gacha through LineupNone count on from Quest as 2 to 6, so HistoryNone = 7 continues the
		/// run.
		/// </summary>
		Gacha,
		Pvp,
		Skill,
		SynthesisPrefix,
		LineupNone,
		HistoryNone = 7,
		Content = 8,
	}

	public enum ClerkTalkID
	{
		Visiting = 3000,
		GoodsShop = 3001,
		NotHaveCp = 3002,
		CpShop = 3003,
		TalkType = 3100,
		ExChange = 3200,
		Purchase = 3300,
	}
}
