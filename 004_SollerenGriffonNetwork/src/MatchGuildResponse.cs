namespace Solleren.Griffon.Network
{
	/// <summary>
	/// MatchGuildAPIのレスポンスクラス
	/// </summary>
	public class MatchGuildResponse
	{
		/// <summary>
		/// 本人のゲーム情報
		/// </summary>
		public UserInfo UserInfo;
		/// <summary>
		/// ギルド情報
		/// </summary>
		public GuildInfo GuildInfo;
		/// <summary>
		/// ギルドマスター情報
		/// </summary>
		public MemberInfo MasterInfo;
	}
}
