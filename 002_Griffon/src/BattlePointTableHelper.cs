/*
 * Finds the battle point table row whose rank matches, returning null when the database isn't
 * loaded yet.
 */
using Solleren.Griffon.Network;

public static class BattlePointTableHelper
{
	/// <summary>
	/// バトルポイントテーブル情報取得
	/// </summary>
	public static GriffonData.BattlePointTableData GetBattlePointTableData(BATTLE_RANK rank)
	{
		var db = DatabaseAsset.GetInstance().Database;
		if (db == null) return null;

		return db.BattlePointTable.Find(
			obj => obj.rank == rank);
	}

}
