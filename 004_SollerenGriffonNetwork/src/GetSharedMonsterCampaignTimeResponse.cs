using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetSharedMonsterCampaignTimeResponse
	/// </summary>
	public class GetSharedMonsterCampaignTimeResponse
	{
        /// <summary>
        /// 共有クエストキャンペーン開催時間情報
        /// </summary>
		public SharedMonsterCampaignTime SharedMonsterCampaignTime;
	}
}
