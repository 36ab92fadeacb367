namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetEventMonsterInfoResponse
	/// </summary>
	public class GetEventMonsterInfoResponse
	{
        /// <summary>
        /// 対象モンスター素材アイテムコード
        /// </summary>
		public int ItemCode;

        /// <summary>
        /// アイテム対象パターン
        /// </summary>
		public int ItemType;

        /// <summary>
        /// 討伐ポイント
        /// </summary>
		public int Points;

        /// <summary>
        /// 全体の討伐進捗（％単位）
        /// </summary>
		public int TotalProgressPercentage;

        /// <summary>
        /// 本日の討伐進捗（％単位）
        /// </summary>
		public int DailyProgressPercentage;

        /// <summary>
        /// 本日中に出現させられるモンスターの最大ID
        /// </summary>
		public int MaxMonsterId;

        /// <summary>
        /// 現在出現中のモンスターID
        /// </summary>
		public int CurrentMonsterId;
	}
}
