using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetLotteryInfoResponse
	/// </summary>
	public class GetLotteryInfoResponse
	{
        /// <summary>
        /// 宝箱情報リスト1
        /// </summary>
		public List<LotteryInfo> LotteryInfo1;

        /// <summary>
        /// 宝箱情報リスト2
        /// </summary>
		public List<LotteryInfo> LotteryInfo2;
	}
}
