/*
 * Describes one channel entry of five integers and two strings. Create fills it from a LitJson
 * object, reading only keys that are present. ToString serialises it back into a JSON object
 * string. CreateList maps a JSON array to a list by calling Create on each element in order.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network {
[Serializable]
public class ChannelInfo {

		private int kind;

		private int number;

		/// <summary>
		/// No check ties Turnout to MaxTurnout; Create stores both as received, so Turnout may
		/// exceed MaxTurnout or either may be negative.
		/// </summary>
		private int turnout;

		private int maxTurnout;

		private string title;

		private string host;

		private int port;

		public int Kind {
			get {
				return this.kind;
			}
			set {
				this.kind = value;
			}
		}

		public int Number {
			get {
				return this.number;
			}
			set {
				this.number = value;
			}
		}

		public int Turnout {
			get {
				return this.turnout;
			}
			set {
				this.turnout = value;
			}
		}

		public int MaxTurnout {
			get {
				return this.maxTurnout;
			}
			set {
				this.maxTurnout = value;
			}
		}

		public string Title {
			get {
				return this.title;
			}
			set {
				this.title = value;
			}
		}

		public string Host {
			get {
				return this.host;
			}
			set {
				this.host = value;
			}
		}

		public int Port {
			get {
				return this.port;
			}
			set {
				this.port = value;
			}
		}

		/// <summary>
		/// Title and host are written as escaped JSON strings, and the port is written bare. For example,
		/// {"kind":1,"number":2,"turnout":10,"maxTurnout":50,"title":"A","host":"h","port":9000}.
		/// </summary>
		public override string ToString()
		{
			string[] json = new string [] {
				"\"kind\":" + Kind,
				"\"number\":" + Number,
				"\"turnout\":" + Turnout,
				"\"maxTurnout\":" + MaxTurnout,
				"\"title\":" + new JsonData(Title ?? "").ToJson(),
				"\"host\":" + new JsonData(Host ?? "").ToJson(),
				"\"port\":" + Port
			};

			return "{" + string.Join(",", json) + "}";
		}

		/// <summary>
		/// Returns null for null input; an object such as {"host":"h","port":9000} yields Host "h",
		/// Port 9000, Title null, and Kind, Number, Turnout and MaxTurnout 0.
		/// </summary>
		public static ChannelInfo Create (JsonData jsonData)
		{
			if (jsonData == null)
				return null;

			var entity = new ChannelInfo();

			JsonData wrappedKind;

			if (jsonData.TryGetValue ("kind", out wrappedKind)) {

				entity.Kind = (int)wrappedKind;
			}

			JsonData wrappedNumber;

			if (jsonData.TryGetValue ("number", out wrappedNumber)) {

				entity.Number = (int)wrappedNumber;
			}

			JsonData wrappedTurnout;

			if (jsonData.TryGetValue ("turnout", out wrappedTurnout)) {

				entity.Turnout = (int)wrappedTurnout;
			}

			JsonData wrappedMaxTurnout;

			if (jsonData.TryGetValue ("maxTurnout", out wrappedMaxTurnout)) {

				entity.MaxTurnout = (int)wrappedMaxTurnout;
			}

			JsonData wrappedTitle;

			if (jsonData.TryGetValue ("title", out wrappedTitle)) {

				entity.Title = (string)wrappedTitle;
			}

			JsonData wrappedHost;

			if (jsonData.TryGetValue ("host", out wrappedHost)) {

				entity.Host = (string)wrappedHost;
			}

			JsonData wrappedPort;

			// Port is stored as any int received; no range check limits it to valid port numbers.
			if (jsonData.TryGetValue ("port", out wrappedPort)) {

				entity.Port = (int)wrappedPort;
			}

			return entity;
		}

		/// <summary>
		/// Null input returns null instead of an empty list; an empty array returns an empty list,
		/// and entries keep the array's index order.
		/// </summary>
		public static List<ChannelInfo> CreateList (JsonData jsonData)
		{
			if (jsonData == null)
				return null;

			var entities = new List<ChannelInfo> ();

			for (int i = 0; i < jsonData.Count; i++) {

				entities.Add (Create (jsonData [i]));
			}

			return entities;
		}

}
}
