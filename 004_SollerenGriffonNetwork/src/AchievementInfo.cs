/*
 * Maps one achievement record between a LitJson object and a plain object with two flags and three
 * integers. Create reads each known key that is present and leaves any absent one at its default,
 * false or 0. CreateList runs Create on each element of a JSON array in index order. ToString
 * writes the five values back out as compact JSON object text.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network {
[Serializable]
public class AchievementInfo {

		private bool cleared;

		private bool rewarded;

		private int masterAchievementCode;

		private int progressParam;

		private int alignmentSequence;

		public bool Cleared {
			get {
				return this.cleared;
			}
			set {
				this.cleared = value;
			}
		}

		public bool Rewarded {
			get {
				return this.rewarded;
			}
			set {
				this.rewarded = value;
			}
		}

		public int MasterAchievementCode {
			get {
				return this.masterAchievementCode;
			}
			set {
				this.masterAchievementCode = value;
			}
		}

		public int ProgressParam {
			get {
				return this.progressParam;
			}
			set {
				this.progressParam = value;
			}
		}

		public int AlignmentSequence {
			get {
				return this.alignmentSequence;
			}
			set {
				this.alignmentSequence = value;
			}
		}

		/// <summary>
		/// Booleans are written as the literals true or false and the integers bare, so the result
		/// is valid JSON; a cleared, unrewarded entry with code 5 and zero for the rest prints
		/// {"cleared":true,"rewarded":false,"masterAchievementCode":5,"progressParam":0,"alignmentSequence":0}.
		/// </summary>
		public override string ToString()
		{
			string[] json = new string [] {
				"\"cleared\":" + (Cleared?"true":"false"),
				"\"rewarded\":" + (Rewarded?"true":"false"),
				"\"masterAchievementCode\":" + MasterAchievementCode,
				"\"progressParam\":" + ProgressParam,
				"\"alignmentSequence\":" + AlignmentSequence
			};

			return "{" + string.Join(",", json) + "}";
		}

		/// <summary>
		/// Returns null for null input; otherwise keys are read one by one, so an object holding
		/// only {"rewarded":true} yields Rewarded true, Cleared false and all three integers 0.
		/// </summary>
		public static AchievementInfo Create (JsonData jsonData)
		{
			if (jsonData == null)
				return null;

			var entity = new AchievementInfo();

			JsonData wrappedCleared;

			if (jsonData.TryGetValue ("cleared", out wrappedCleared)) {

				entity.Cleared = (bool)wrappedCleared;
			}

			JsonData wrappedRewarded;

			if (jsonData.TryGetValue ("rewarded", out wrappedRewarded)) {

				entity.Rewarded = (bool)wrappedRewarded;
			}

			JsonData wrappedMasterAchievementCode;

			if (jsonData.TryGetValue ("masterAchievementCode", out wrappedMasterAchievementCode)) {

				entity.MasterAchievementCode = (int)wrappedMasterAchievementCode;
			}

			JsonData wrappedProgressParam;

			if (jsonData.TryGetValue ("progressParam", out wrappedProgressParam)) {

				entity.ProgressParam = (int)wrappedProgressParam;
			}

			JsonData wrappedAlignmentSequence;

			if (jsonData.TryGetValue ("alignmentSequence", out wrappedAlignmentSequence)) {

				entity.AlignmentSequence = (int)wrappedAlignmentSequence;
			}

			return entity;
		}

		/// <summary>
		/// Null input gives null rather than an empty list, while an empty array gives an empty
		/// list; entries keep the array's index order.
		/// </summary>
		public static List<AchievementInfo> CreateList (JsonData jsonData)
		{
			if (jsonData == null)
				return null;

			var entities = new List<AchievementInfo> ();

			for (int i = 0; i < jsonData.Count; i++) {

				entities.Add (Create (jsonData [i]));
			}

			return entities;
		}

}
}
