/*
 * Returns the lineup list for an id by indexing the database table directly.
 */
using GriffonData;

using System.Collections.Generic;

public static class LotteryLineupTableHelper
{
	public static List<LotteryLineupData> GetLineupData(int lineup_id)
	{
		return DatabaseAsset.GetInstance().Database.LotteryLineupTable[lineup_id];
	}
}
