/*
 * Represents one item entry with two optional codes plus count, cp and gold integers. Create fills
 * it from a LitJson object, and ToString renders it back as JSON text. The two codes are nullable,
 * so an absent code stays distinct from code 0. The three integers fall back to 0 when their keys
 * are missing.
 */
using System;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network {
[Serializable]
public class AtomItem {

		private int? itemCode;

		private int? stackedItemCode;

		private int stackedItemCount;

		private int cp;

		private int gold;

		public int? ItemCode {
			get {
				return this.itemCode;
			}
			set {
				this.itemCode = value;
			}
		}

		public int? StackedItemCode {
			get {
				return this.stackedItemCode;
			}
			set {
				this.stackedItemCode = value;
			}
		}

		public int StackedItemCount {
			get {
				return this.stackedItemCount;
			}
			set {
				this.stackedItemCount = value;
			}
		}

		public int Cp {
			get {
				return this.cp;
			}
			set {
				this.cp = value;
			}
		}

		public int Gold {
			get {
				return this.gold;
			}
			set {
				this.gold = value;
			}
		}

		/// <summary>
		/// A missing code is written as the literal null, so an entry with only gold 30 prints
		/// {"itemCode":null,"stackedItemCode":null,"stackedItemCount":0,"cp":0,"gold":30}.
		/// </summary>
		public override string ToString()
		{
			string[] json = new string [] {
				"\"itemCode\":" + (ItemCode != null ?ItemCode.ToString():"null"),
				"\"stackedItemCode\":" + (StackedItemCode != null ?StackedItemCode.ToString():"null"),
				"\"stackedItemCount\":" + StackedItemCount,
				"\"cp\":" + Cp,
				"\"gold\":" + Gold
			};

			return "{" + string.Join(",", json) + "}";
		}

		public static AtomItem Create (JsonData jsonData)
		{
			if (jsonData == null)
				return null;

			var entity = new AtomItem();

			JsonData wrappedItemCode;

			if (jsonData.TryGetValue ("itemCode", out wrappedItemCode)) {

				// The nullable cast lets the present value go straight into the int? property.
				entity.ItemCode = (int?)wrappedItemCode;
			} else {

				// Explicitly nulls the code when the key is absent; a fresh entity already holds
				// null here, so this branch makes the absent case visible rather than changing the
				// result.
				entity.ItemCode = null;
			}

			JsonData wrappedStackedItemCode;

			if (jsonData.TryGetValue ("stackedItemCode", out wrappedStackedItemCode)) {

				entity.StackedItemCode = (int?)wrappedStackedItemCode;
			} else {

				entity.StackedItemCode = null;
			}

			JsonData wrappedStackedItemCount;

			if (jsonData.TryGetValue ("stackedItemCount", out wrappedStackedItemCount)) {

				entity.StackedItemCount = (int)wrappedStackedItemCount;
			}

			JsonData wrappedCp;

			if (jsonData.TryGetValue ("cp", out wrappedCp)) {

				entity.Cp = (int)wrappedCp;
			}

			JsonData wrappedGold;

			if (jsonData.TryGetValue ("gold", out wrappedGold)) {

				entity.Gold = (int)wrappedGold;
			}

			return entity;
		}

}
}
