namespace Solleren.Griffon.Network
{
	using LitJson;

	/// <summary>
	/// MatchMakeAPIのレスポンスクラス
	/// </summary>
	public class MatchMakeResponse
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
		/// サーバーの使用するport
		/// </summary>
		public int Port;
	}
}
