/*
 * Describes one reward as an item type, an optional item code and a count. Create reads itemType,
 * itemCode and count from a LitJson object, CreateList applies it to each array element, and
 * ToString writes the keys back in that order. A missing itemCode becomes null while missing ints
 * stay 0, so {"itemType":2} yields {"itemType":2,"itemCode":null,"count":0}.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;

namespace Solleren.Griffon.Network
{

	#pragma warning disable 414

	[Serializable]
	public class RewardInfo {
		public RewardInfo() {}

		private int _ItemType;
		public int ItemType {
			get { return _ItemType; }
			set { this._ItemType = value; }
		}

		private Nullable<int> _ItemCode = null;
		public Nullable<int> ItemCode {
			get { return _ItemCode; }
			set { this._ItemCode = value; }
		}

		private int _Count;
		public int Count {
			get { return _Count; }
			set { this._Count = value; }
		}

		public override string ToString() {
			string[] elements = {
				"\"itemType\":" + ItemType.ToString(),
				"\"itemCode\":" + (ItemCode.HasValue ? ItemCode.ToString() : "null"),
				"\"count\":" + Count.ToString()
			};
			return "{" + string.Join(",", elements) + "}";
		}

		public static RewardInfo Create(JsonData jsonData) {
			if (jsonData == null) return null;
			var rewardInfo = new RewardInfo();
			JsonData elmItemType;
			if (jsonData.TryGetValue("itemType", out elmItemType)) {
				rewardInfo.ItemType = (int) elmItemType;
			}
			JsonData elmItemCode;
			if (jsonData.TryGetValue("itemCode", out elmItemCode)) {
				rewardInfo.ItemCode = (Nullable<int>) elmItemCode;
			} else {
				rewardInfo.ItemCode = null;
			}
			JsonData elmCount;
			if (jsonData.TryGetValue("count", out elmCount)) {
				rewardInfo.Count = (int) elmCount;
			}
			return rewardInfo;
		}

		/// <summary>
		/// Null input gives null; otherwise there is one entry per element, in array order.
		/// </summary>
		public static List<RewardInfo> CreateList(JsonData jsonData) {
			if (jsonData == null) return null;
			var rewardInfos = new List<RewardInfo>();
			for(int i=0; i<jsonData.Count; ++i){
				rewardInfos.Add(Create(jsonData[i]));
			}
			return rewardInfos;
		}
	}
}
