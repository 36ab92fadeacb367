namespace Solleren.Griffon.Network
{
	using System.Collections.Generic;

	/// <summary>
	/// LotLotteryAPIのレスポンスクラス
	/// </summary>
	public class LotLotteryResponse
	{
		/// <summary>
		/// 付与アイテム情報
		/// </summary>
		public List<LotResult> LotResults;
		/// <summary>
		/// 引いたくじ名
		/// </summary>
		public string LotName;
	}
}
