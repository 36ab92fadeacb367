using System.Collections.Generic;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetOtherUserInfoResponse
	/// </summary>
	public class GetOtherUserInfoResponse
	{
        /// <summary>
        /// ユーザー情報
        /// </summary>
		public OtherUserInfo OtherUserInfo;

        /// <summary>
        /// キャラクター情報のリスト
        /// </summary>
		public List<OtherUserCharacterInfo> OtherUserCharacterInfos;
	}
}
