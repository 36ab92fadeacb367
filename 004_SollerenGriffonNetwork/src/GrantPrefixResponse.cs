using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GrantPrefixResponse
	/// </summary>
	public class GrantPrefixResponse
	{
        /// <summary>
        /// アイテム情報
        /// </summary>
		public ItemInfo ItemInfo;

        /// <summary>
        /// 支払いゴールド
        /// </summary>
		public int PaymentGold;

        /// <summary>
        /// 判定
        /// </summary>
		public string Goodness;
	}
}
