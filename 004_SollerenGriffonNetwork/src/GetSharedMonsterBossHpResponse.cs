namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetSharedMonsterBossHpResponse
	/// </summary>
	public class GetSharedMonsterBossHpResponse
	{
        /// <summary>
        /// モンスターの残り体力割合
        /// </summary>
		public int? RemainingHpRatio;
	}
}
