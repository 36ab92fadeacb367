namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetStoneDetailResponse
	/// </summary>
	public class GetStoneDetailResponse
	{
        /// <summary>
        /// 有料所持数
        /// </summary>
		public int PayStone;

        /// <summary>
        /// 無料所持数
        /// </summary>
		public int FreeStone;
	}
}
