namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetMockBattleInfosResponse
	/// </summary>
	public class GetMockBattleInfosResponse
	{
        /// <summary>
        /// 挑戦可能フラグ
        /// </summary>
		public bool Challengeable;
	}
}
