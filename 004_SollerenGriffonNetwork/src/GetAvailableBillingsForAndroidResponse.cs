using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// GetAvailableBillingsForAndroidResponse
	/// </summary>
	public class GetAvailableBillingsForAndroidResponse
	{
        /// <summary>
        /// 購入可能な課金IDのリスト
        /// </summary>
		public List<string> ProductIds;
	}
}
