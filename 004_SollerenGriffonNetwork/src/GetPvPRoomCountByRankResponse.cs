using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetPvPRoomCountByRankResponse
	/// </summary>
	public class GetPvPRoomCountByRankResponse
	{
        /// <summary>
        /// 待機中のルーム数情報（ランク別）
        /// </summary>
		public PvPRoomCountByRankInfo WaitingRoom;

        /// <summary>
        /// プレイ中のルーム数情報（ランク別）
        /// </summary>
		public PvPRoomCountByRankInfo PlayingRoom;
	}
}
