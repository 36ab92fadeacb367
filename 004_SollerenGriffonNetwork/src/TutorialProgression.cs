/*
 * Records a tutorial id with its type, read from LitJson data by Create, or by CreateList for
 * arrays, and written back by ToString with the same keys.
 */
using System;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	[Serializable]
	public class TutorialProgression
	{
		public int TutorialId {
			get;
			set;
		}

		public int TutorialType {
			get;
			set;
		}

		public override string ToString()
		{
			var strs = new string[] {
				"\"" + "tutorialId" + "\":" + (this.TutorialId.ToString()),
				"\"" + "tutorialType" + "\":" + (this.TutorialType.ToString())
			};
			// For TutorialId 2 and TutorialType 1, this returns {"tutorialId":2,"tutorialType":1}.
			return "{" + string.Join(",", strs) + "}";
		}

		public static TutorialProgression Create(LitJson.JsonData jsonData)
		{
			if (jsonData == null) {
				return null;
			}
			
			// A missing key leaves its value at 0, and null input has already returned null above.
			var result = new TutorialProgression();
			LitJson.JsonData tutorialIdData;
			if (jsonData.TryGetValue("tutorialId", out tutorialIdData)) {
				result.TutorialId = (int)tutorialIdData;
			}
			LitJson.JsonData tutorialTypeData;
			if (jsonData.TryGetValue("tutorialType", out tutorialTypeData)) {
				result.TutorialType = (int)tutorialTypeData;
			}
			return result;
		}

		/// <summary>
		/// Null input gives null, and each array element goes through Create in order.
		/// </summary>
		public static List<TutorialProgression> CreateList(LitJson.JsonData jsonData) {
			if (jsonData == null) {
				return null;
			}
			
			var results = new List<TutorialProgression>();
			for (int i = 0; i < jsonData.Count; i++) {
				results.Add(Create(jsonData[i]));
			}
			return results;
		}
	}
}
