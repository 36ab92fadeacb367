/*
 * Reads rank-specific battle settings from the loaded database and turns them into per-attribute
 * damage caps, where a missing row or attribute means no effective cap.
 */
using Solleren.Griffon.Network;
using GriffonData;

/// <summary>
/// バトルランク設定テーブルの読み込みを補助するヘルパークラスです。
/// </summary>
public static class BattleRankSettingsTableHelper {
	/// <summary>
	/// 指定したバトルランクの<see cref="BattleRankSettingsInfo"/>を返す。見つからない場合はnull。
	/// </summary>
	public static BattleRankSettingsInfo GetBattleRankSettingsInfo(uint rank) {
		return 	DatabaseAsset.GetInstance().Database.BattleRankSettingsTable.Find(
			obj => obj.rank == rank);
	}
	
	/// <summary>
	/// 属性ダメージ制限値を取得する。
	/// </summary>
	/// <param name="attribute">属性</param>
	/// <returns>属性ダメージ制限値</returns>
	public static float GetAttributeDamageLimit(this BattleRankSettingsInfo info, ATTRIBUTE attribute) {

		// A null info, as GetBattleRankSettingsInfo gives for an unknown rank, yields
		// float.MaxValue so any damage passes under the cap.
		if (info == null) {
			return float.MaxValue;
		}
		// The attribute's numeric value is the array index; values past the end also fall back to
		// float.MaxValue.
		var arrayIndex = (int)attribute;
		if (arrayIndex >= info.attributeDamageLimits.Length) {
			return float.MaxValue;
		}
		return info.attributeDamageLimits[arrayIndex];
	}
}
