namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetSharedMonsterQuestListInfoResponse
	/// </summary>
	public class GetSharedMonsterQuestListInfoResponse
	{
        /// <summary>
        /// ユーザーの合計ダメージ
        /// </summary>
		public int Damage;

        /// <summary>
        /// ユーザーの現在順位
        /// </summary>
		public int Ranking;

        /// <summary>
        /// エリアコード
        /// </summary>
		public int AreaCode;
	}
}
