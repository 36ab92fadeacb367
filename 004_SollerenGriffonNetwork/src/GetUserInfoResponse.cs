using System.Collections.Generic;
using System.Reflection;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetUserInfoResponse
	/// </summary>
	public class GetUserInfoResponse
	{
        /// <summary>
        /// ユーザー情報
        /// </summary>
		public UserInfo UserInfo;

        /// <summary>
        /// ギルド情報
        /// </summary>
		public GuildInfo TransferGuildInfo;

        /// <summary>
        /// ギルドマスター情報
        /// </summary>
		public MemberInfo TransferGuildMasterInfo;

        /// <summary>
        /// ギルド情報のリスト
        /// </summary>
		public List<GuildInfo> InvitationGuildInfos;

        /// <summary>
        /// ギルドマスター情報のリスト
        /// </summary>
		public List<MemberInfo> InvitationGuildMasterInfos;

        /// <summary>
        /// スタックアイテム情報のリスト
        /// </summary>
		public List<StackedItemInfo> StackeItemInfos;

        /// <summary>
        /// チュートリアル進捗情報のリスト
        /// </summary>
		public List<TutorialProgression> TutorialProgressions;

        /// <summary>
        /// ガチャ確率アップ係数
        /// </summary>
		public int LotteryProbabilityUpCoefficient;
	}
}
