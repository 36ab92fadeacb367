/*
 * Models one shop history record of id, item name, count and creation value. Create and CreateList
 * build records from LitJson data, and ToString writes a record back as a JSON object using the
 * same keys that Create reads.
 */
using System;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	[Serializable]
	public class ShopHistory
	{
		public int Id {
			get;
			set;
		}

		public string ItemName {
			get;
			set;
		}

		public int Count {
			get;
			set;
		}

		public int CreatedAt {
			get;
			set;
		}

		/// <summary>
		/// ItemName is written as an escaped JSON string, so a quote in the name keeps the
		/// JSON valid, and a null name renders as an empty string.
		/// </summary>
		public override string ToString()
		{
			var strs = new string[] {
				"\"" + "id" + "\":" + (this.Id.ToString()),
				"\"" + "itemName" + "\":" + new LitJson.JsonData(this.ItemName ?? "").ToJson(),
				"\"" + "count" + "\":" + (this.Count.ToString()),
				"\"" + "createdAt" + "\":" + (this.CreatedAt.ToString())
			};
			return "{" + string.Join(",", strs) + "}";
		}

		public static ShopHistory Create(LitJson.JsonData jsonData)
		{
			if (jsonData == null) {
				return null;
			}
			
			// A missing key leaves Id, Count or CreatedAt at 0 and ItemName null, which ToString
			// then writes as an empty string.
			var result = new ShopHistory();
			LitJson.JsonData idData;
			if (jsonData.TryGetValue("id", out idData)) {
				result.Id = (int)idData;
			}
			LitJson.JsonData itemNameData;
			if (jsonData.TryGetValue("itemName", out itemNameData)) {
				result.ItemName = (string)itemNameData;
			}
			LitJson.JsonData countData;
			if (jsonData.TryGetValue("count", out countData)) {
				result.Count = (int)countData;
			}
			LitJson.JsonData createdAtData;
			if (jsonData.TryGetValue("createdAt", out createdAtData)) {
				result.CreatedAt = (int)createdAtData;
			}
			return result;
		}

		/// <summary>
		/// Reads jsonData as an array by index. A null input gives null, an empty array gives an
		/// empty list, and a null element becomes a null entry through Create.
		/// </summary>
		public static List<ShopHistory> CreateList(LitJson.JsonData jsonData) {
			if (jsonData == null) {
				return null;
			}
			
			var results = new List<ShopHistory>();
			for (int i = 0; i < jsonData.Count; i++) {
				results.Add(Create(jsonData[i]));
			}
			return results;
		}
	}
}
