namespace Solleren.Griffon.Network
{
	using System;

	/// <summary>
	/// MatchMakeGuildBattleAPIのレスポンスクラス
	/// </summary>
	public class MatchMakeGuildBattleResponse
	{
		/// <summary>
		/// 生成したメッセージ（URLエンコードされているので、デコードして使用する）
		/// </summary>
		public string MatchToken;
		/// <summary>
		/// ホスト名
		/// </summary>
		public string Host;
		/// <summary>
		/// ギルドバトルのport
		/// </summary>
		public Nullable<int> Port;
		/// <summary>
		/// 現在のゲームステータス
		/// </summary>
		public int MatchState;
	}
}
