/*
 * Holds an area code with begin and end values, built from LitJson data by Create and written back
 * by ToString as a compact JSON object using the same keys.
 */
using System;

namespace Solleren.Griffon.Network
{
	[Serializable]
	public class SharedMonsterCampaignTime
	{
		public int AreaCode {
			get;
			set;
		}

		public int BeginAt {
			get;
			set;
		}

		public int EndAt {
			get;
			set;
		}

		public override string ToString()
		{
			var strs = new string[] {
				"\"" + "areaCode" + "\":" + (this.AreaCode.ToString()),
				"\"" + "beginAt" + "\":" + (this.BeginAt.ToString()),
				"\"" + "endAt" + "\":" + (this.EndAt.ToString())
			};
			// Key order is fixed: AreaCode 3, BeginAt 10 and EndAt 20 give
			// {"areaCode":3,"beginAt":10,"endAt":20}.
			return "{" + string.Join(",", strs) + "}";
		}

		public static SharedMonsterCampaignTime Create(LitJson.JsonData jsonData)
		{
			// Null input yields null, and any missing key leaves its property at 0.
			if (jsonData == null) {
				return null;
			}
			
			var result = new SharedMonsterCampaignTime();
			LitJson.JsonData areaCodeData;
			if (jsonData.TryGetValue("areaCode", out areaCodeData)) {
				result.AreaCode = (int)areaCodeData;
			}
			LitJson.JsonData beginAtData;
			if (jsonData.TryGetValue("beginAt", out beginAtData)) {
				result.BeginAt = (int)beginAtData;
			}
			LitJson.JsonData endAtData;
			if (jsonData.TryGetValue("endAt", out endAtData)) {
				result.EndAt = (int)endAtData;
			}
			return result;
		}
	}
}
