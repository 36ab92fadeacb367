/*
 * Holds one banner entry of six integers and two strings. Create builds it from a LitJson object,
 * and ToString turns it back into a JSON object string. Create copies each key that is present and
 * leaves a missing one at 0 or null. CreateList runs Create on each element of a JSON array in
 * order, giving the same List<BannerInfo> shape that BannersResponse holds.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network {
[Serializable]
public class BannerInfo {

		private int id;

		private string imageUrl;

		private int source;

		private int transitionDest;

		private string option;

		private int beginAt;

		private int endAt;

		private int bannerTarget;

		public int Id {
			get {
				return this.id;
			}
			set {
				this.id = value;
			}
		}

		public string ImageUrl {
			get {
				return this.imageUrl;
			}
			set {
				this.imageUrl = value;
			}
		}

		public int Source {
			get {
				return this.source;
			}
			set {
				this.source = value;
			}
		}

		public int TransitionDest {
			get {
				return this.transitionDest;
			}
			set {
				this.transitionDest = value;
			}
		}

		public string Option {
			get {
				return this.option;
			}
			set {
				this.option = value;
			}
		}

		public int BeginAt {
			get {
				return this.beginAt;
			}
			set {
				this.beginAt = value;
			}
		}

		public int EndAt {
			get {
				return this.endAt;
			}
			set {
				this.endAt = value;
			}
		}

		public int BannerTarget {
			get {
				return this.bannerTarget;
			}
			set {
				this.bannerTarget = value;
			}
		}

		/// <summary>
		/// The two string fields are written as escaped JSON strings. The numbers are written bare. For
		/// example, {"id":1,"imageUrl":"a.png",...}.
		/// </summary>
		public override string ToString()
		{
			string[] json = new string [] {
				"\"id\":" + Id,
				"\"imageUrl\":" + new JsonData(ImageUrl ?? "").ToJson(),
				"\"source\":" + Source,
				"\"transitionDest\":" + TransitionDest,
				"\"option\":" + new JsonData(Option ?? "").ToJson(),
				"\"beginAt\":" + BeginAt,
				"\"endAt\":" + EndAt,
				"\"bannerTarget\":" + BannerTarget
			};

			return "{" + string.Join(",", json) + "}";
		}

		/// <summary>
		/// Returns null for null input; a partial object such as {"id":3} yields Id 3, ImageUrl and
		/// Option null, and every other integer 0.
		/// </summary>
		public static BannerInfo Create (JsonData jsonData)
		{
			if (jsonData == null)
				return null;

			var entity = new BannerInfo();

			JsonData wrappedId;

			if (jsonData.TryGetValue ("id", out wrappedId)) {

				entity.Id = (int)wrappedId;
			}

			JsonData wrappedImageUrl;

			if (jsonData.TryGetValue ("imageUrl", out wrappedImageUrl)) {

				// ImageUrl and Option stay null when their keys are absent, unlike ToString, which
				// prints them as empty strings.
				entity.ImageUrl = (string)wrappedImageUrl;
			}

			JsonData wrappedSource;

			if (jsonData.TryGetValue ("source", out wrappedSource)) {

				entity.Source = (int)wrappedSource;
			}

			JsonData wrappedTransitionDest;

			if (jsonData.TryGetValue ("transitionDest", out wrappedTransitionDest)) {

				entity.TransitionDest = (int)wrappedTransitionDest;
			}

			JsonData wrappedOption;

			if (jsonData.TryGetValue ("option", out wrappedOption)) {

				entity.Option = (string)wrappedOption;
			}

			JsonData wrappedBeginAt;

			if (jsonData.TryGetValue ("beginAt", out wrappedBeginAt)) {

				// BeginAt and EndAt are stored as plain ints exactly as received; nothing converts
				// them or checks that BeginAt precedes EndAt.
				entity.BeginAt = (int)wrappedBeginAt;
			}

			JsonData wrappedEndAt;

			if (jsonData.TryGetValue ("endAt", out wrappedEndAt)) {

				entity.EndAt = (int)wrappedEndAt;
			}

			JsonData wrappedBannerTarget;

			if (jsonData.TryGetValue ("bannerTarget", out wrappedBannerTarget)) {

				entity.BannerTarget = (int)wrappedBannerTarget;
			}

			return entity;
		}

		/// <summary>
		/// Null input yields null, not an empty list; an empty array yields an empty list, and
		/// entries follow the array's index order.
		/// </summary>
		public static List<BannerInfo> CreateList (JsonData jsonData)
		{
			if (jsonData == null)
				return null;

			var entities = new List<BannerInfo> ();

			for (int i = 0; i < jsonData.Count; i++) {

				entities.Add (Create (jsonData [i]));
			}

			return entities;
		}

}
}
