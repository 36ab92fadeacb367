/*
 * Pairs a lottery code with the LotteryInfo list the server returned for it; UpdateInfo keeps the
 * given list reference.
 */
using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
    public class GachaRateInfo
    {
        public int LotteryCode { get; private set; }

        public List<LotteryInfo> infos { get; private set; }

        public void UpdateInfo(int lottery_code, List<LotteryInfo> info_list)
        {
            LotteryCode = lottery_code;
            infos = info_list;
        }
    }
}
