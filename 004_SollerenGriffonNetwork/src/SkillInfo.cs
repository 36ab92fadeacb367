/*
 * Holds one skill record that links an id and a character id to a master skill code and level.
 * Create reads these from LitJson data, CreateList maps an array through Create, and ToString
 * emits the same four keys.
 */
using System;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	[Serializable]
	public class SkillInfo
	{
		public int Id {
			get;
			set;
		}

		public int CharacterId {
			get;
			set;
		}

		public int MasterSkillCode {
			get;
			set;
		}

		public int MasterSkillLevel {
			get;
			set;
		}

		public override string ToString()
		{
			var strs = new string[] {
				"\"" + "id" + "\":" + (this.Id.ToString()),
				"\"" + "characterId" + "\":" + (this.CharacterId.ToString()),
				"\"" + "masterSkillCode" + "\":" + (this.MasterSkillCode.ToString()),
				"\"" + "masterSkillLevel" + "\":" + (this.MasterSkillLevel.ToString())
			};
			// For Id 1, CharacterId 2, MasterSkillCode 30 and MasterSkillLevel 4, this gives
			// {"id":1,"characterId":2,"masterSkillCode":30,"masterSkillLevel":4}.
			return "{" + string.Join(",", strs) + "}";
		}

		public static SkillInfo Create(LitJson.JsonData jsonData)
		{
			if (jsonData == null) {
				return null;
			}
			
			// Starts from defaults, so any key missing from jsonData leaves its property at 0.
			var result = new SkillInfo();
			LitJson.JsonData idData;
			if (jsonData.TryGetValue("id", out idData)) {
				result.Id = (int)idData;
			}
			LitJson.JsonData characterIdData;
			if (jsonData.TryGetValue("characterId", out characterIdData)) {
				result.CharacterId = (int)characterIdData;
			}
			LitJson.JsonData masterSkillCodeData;
			if (jsonData.TryGetValue("masterSkillCode", out masterSkillCodeData)) {
				result.MasterSkillCode = (int)masterSkillCodeData;
			}
			LitJson.JsonData masterSkillLevelData;
			if (jsonData.TryGetValue("masterSkillLevel", out masterSkillLevelData)) {
				result.MasterSkillLevel = (int)masterSkillLevelData;
			}
			return result;
		}

		/// <summary>
		/// Null input returns null, and each element, null ones included, passes through Create in
		/// array order.
		/// </summary>
		public static List<SkillInfo> CreateList(LitJson.JsonData jsonData) {
			if (jsonData == null) {
				return null;
			}
			
			var results = new List<SkillInfo>();
			for (int i = 0; i < jsonData.Count; i++) {
				results.Add(Create(jsonData[i]));
			}
			return results;
		}
	}
}
