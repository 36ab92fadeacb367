/*
 * Pairs an item code with a count, set directly through the two-argument constructor or read from
 * LitJson data by Create and CreateList. ToString writes the pair back as JSON, so code 7 with
 * count 2 becomes {"code":7,"count":2}.
 */
using System;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	[Serializable]
	public class StackedItemInfo
	{
		/// <summary>
		/// Create depends on this parameterless constructor, so it must stay.
		/// </summary>
		public StackedItemInfo()
		{
		}
		
		public StackedItemInfo(int code, int count)
		{
			Code = code;
			Count = count;
		}
			
		public int Code {
			get;
			set;
		}

		public int Count {
			get;
			set;
		}

		public override string ToString()
		{
			var strs = new string[] {
				"\"" + "code" + "\":" + (this.Code.ToString()),
				"\"" + "count" + "\":" + (this.Count.ToString())
			};
			return "{" + string.Join(",", strs) + "}";
		}

		public static StackedItemInfo Create(LitJson.JsonData jsonData)
		{
			if (jsonData == null) {
				return null;
			}
			
			// A missing code or count key leaves that value at 0.
			var result = new StackedItemInfo();
			LitJson.JsonData codeData;
			if (jsonData.TryGetValue("code", out codeData)) {
				result.Code = (int)codeData;
			}
			LitJson.JsonData countData;
			if (jsonData.TryGetValue("count", out countData)) {
				result.Count = (int)countData;
			}
			return result;
		}

		/// <summary>
		/// Null input returns null; an empty array returns an empty list.
		/// </summary>
		public static List<StackedItemInfo> CreateList(LitJson.JsonData jsonData) {
			if (jsonData == null) {
				return null;
			}
			
			var results = new List<StackedItemInfo>();
			for (int i = 0; i < jsonData.Count; i++) {
				results.Add(Create(jsonData[i]));
			}
			return results;
		}
	}
}
