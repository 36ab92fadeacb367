using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetBoardListResponse
	/// </summary>
	public class GetBoardListResponse
	{
        /// <summary>
        /// 掲示板情報のリスト
        /// </summary>
		public List<BoardInfo> Boards;
	}
}
