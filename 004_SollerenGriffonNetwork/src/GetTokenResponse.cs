namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetTokenResponse
	/// </summary>
	public class GetTokenResponse
	{
        /// <summary>
        /// セッショントークン
        /// </summary>
		public string SessionToken;

        /// <summary>
        /// トークン有効期限
        /// </summary>
		public int ExpiredAt;
	}
}
