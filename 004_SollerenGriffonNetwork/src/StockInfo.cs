/*
 * Pairs an item code with an optional stock value read from LitJson data, so a missing stock stays
 * distinct from zero.
 */
using System;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	[Serializable]
	public class StockInfo
	{
		public int Code {
			get;
			set;
		}

		public int? Stock {
			get;
			set;
		}

		public override string ToString()
		{
			// A null Stock is written as the JSON literal null, so code 5 with no stock gives
			// {"code":5,"stock":null}.
			var strs = new string[] {
				"\"" + "code" + "\":" + (this.Code.ToString()),
				"\"" + "stock" + "\":" + (this.Stock == null ? "null" : this.Stock.ToString())
			};
			return "{" + string.Join(",", strs) + "}";
		}

		public static StockInfo Create(LitJson.JsonData jsonData)
		{
			if (jsonData == null) {
				return null;
			}
			
			var result = new StockInfo();
			LitJson.JsonData codeData;
			if (jsonData.TryGetValue("code", out codeData)) {
				result.Code = (int)codeData;
			}
			// An absent stock key sets Stock to null rather than 0, unlike Code, which stays 0
			// when its key is missing.
			LitJson.JsonData stockData;
			if (jsonData.TryGetValue("stock", out stockData)) {
				result.Stock = (int?)stockData;
			}
			else {
				result.Stock = null;
			}
			return result;
		}

		public static List<StockInfo> CreateList(LitJson.JsonData jsonData) {
			if (jsonData == null) {
				return null;
			}
			
			var results = new List<StockInfo>();
			for (int i = 0; i < jsonData.Count; i++) {
				results.Add(Create(jsonData[i]));
			}
			return results;
		}
	}
}
