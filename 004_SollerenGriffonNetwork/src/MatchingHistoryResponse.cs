namespace Solleren.Griffon.Network
{
	using System.Collections.Generic;

	/// <summary>
	/// MatchingHistoryAPIのレスポンスクラス
	/// </summary>
	public class MatchingHistoryResponse
	{
		/// <summary>
		/// 対戦相手の情報
		/// </summary>
		public List<FriendInfo> FriendInfos;
	}
}
