/*
 * Public-field response holder; the nullable AchievementCount can be left without a value.
 */
namespace Solleren.Griffon.Network
{
    using System.Collections.Generic;

    public class PressStampResponse
    {
        public int? AchievementCount;
        public List<RewardInfo> RewardInfos;
        public string Message;
        public bool LastDay;
    }
}
