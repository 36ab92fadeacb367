/*
 * Holds one quest's state as read from server JSON, and writes it back out as JSON-shaped text.
 * Create maps a LitJson object key by key onto a new instance, and CreateList runs Create over
 * each element of an array. ToString emits the same keys in a fixed order, so its output uses the
 * names Create looks for. Id, RemainingTryCount and RemainingHpRatio are nullable and end as null
 * when absent. Every other field keeps its type default, 0 or false, when its key is missing.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network
{
	#pragma warning disable 414
	using System.Linq;

	[Serializable]
	public class QuestInfo {
		private Nullable<int> _Id = null;
		public Nullable<int> Id {
			get { return _Id; }
			set { this._Id = value; }
		}

		private int _MasterQuestCode;
		public int MasterQuestCode {
			get { return _MasterQuestCode; }
			set { this._MasterQuestCode = value; }
		}

		private int _Progress;
		public int Progress {
			get { return _Progress; }
			set { this._Progress = value; }
		}

		private bool _Star1;
		public bool Star1 {
			get { return _Star1; }
			set { this._Star1 = value; }
		}

		private bool _Star2;
		public bool Star2 {
			get { return _Star2; }
			set { this._Star2 = value; }
		}

		private bool _Star3;
		public bool Star3 {
			get { return _Star3; }
			set { this._Star3 = value; }
		}

		private int _Rating;
		public int Rating {
			get { return _Rating; }
			set { this._Rating = value; }
		}

		private int _Unexplored;
		public int Unexplored {
			get { return _Unexplored; }
			set { this._Unexplored = value; }
		}

		private Nullable<int> _RemainingTryCount = null;
		public Nullable<int> RemainingTryCount {
			get { return _RemainingTryCount; }
			set { this._RemainingTryCount = value; }
		}

		private bool _Disabled;
		public bool Disabled {
			get { return _Disabled; }
			set { this._Disabled = value; }
		}

		private Nullable<int> _RemainingHpRatio = null;
		public Nullable<int> RemainingHpRatio {
			get { return _RemainingHpRatio; }
			set { this._RemainingHpRatio = value; }
		}

		private bool _UserCleared;
		public bool UserCleared {
			get { return _UserCleared; }
			set { this._UserCleared = value; }
		}

		private bool _UserCompleted;
		public bool UserCompleted {
			get { return _UserCompleted; }
			set { this._UserCompleted = value; }
		}

		/// <summary>
		/// Create starts from this constructor, so fields whose keys are absent keep 0, false or
		/// null.
		/// </summary>
		public QuestInfo() {}

		/// <summary>
		/// Sets every property from the argument in the same position, with no checks. The nullable
		/// arguments may be null, and ToString then prints them as null.
		/// </summary>
		public QuestInfo(Nullable<int> id, int masterQuestCode, int progress, bool star1, bool star2, bool star3, int rating, int unexplored, Nullable<int> remainingTryCount, bool disabled, Nullable<int> remainingHpRatio, bool userCleared, bool userCompleted) {
			Id = id;
			MasterQuestCode = masterQuestCode;
			Progress = progress;
			Star1 = star1;
			Star2 = star2;
			Star3 = star3;
			Rating = rating;
			Unexplored = unexplored;
			RemainingTryCount = remainingTryCount;
			Disabled = disabled;
			RemainingHpRatio = remainingHpRatio;
			UserCleared = userCleared;
			UserCompleted = userCompleted;
		}

		/// <summary>
		/// Builds each key-value pair as its own string, then joins them with commas inside braces,
		/// with no spaces. For example, Id null, MasterQuestCode 12, Progress 3 and Star1 true
		/// start the result as {"id":null,"masterQuestCode":12,"progress":3,"star1":true,...}.
		/// Booleans are written as lowercase true or false rather than through bool.ToString, which
		/// would give True or False.
		/// </summary>
		public override string ToString() {
			string[] elements = {
				"\"id\":" + (Id.HasValue ? Id.ToString() : "null"),
				"\"masterQuestCode\":" + MasterQuestCode.ToString(),
				"\"progress\":" + Progress.ToString(),
				"\"star1\":" + (Star1 ? "true" : "false"),
				"\"star2\":" + (Star2 ? "true" : "false"),
				"\"star3\":" + (Star3 ? "true" : "false"),
				"\"rating\":" + Rating.ToString(),
				"\"unexplored\":" + Unexplored.ToString(),
				"\"remainingTryCount\":" + (RemainingTryCount.HasValue ? RemainingTryCount.ToString() : "null"),
				"\"disabled\":" + (Disabled ? "true" : "false"),
				"\"remainingHpRatio\":" + (RemainingHpRatio.HasValue ? RemainingHpRatio.ToString() : "null"),
				"\"userCleared\":" + (UserCleared ? "true" : "false"),
				"\"userCompleted\":" + (UserCompleted ? "true" : "false")
			};
			return "{" + string.Join(",", elements) + "}";
		}

		/// <summary>
		/// Returns null for a null argument. Each key is looked up on its own, so keys may come in
		/// any order, extra keys are ignored, and a missing key leaves the default. The explicit
		/// casts are LitJson conversions, so a value of the wrong JSON type, such as a string under
		/// progress, fails the cast instead of being converted.
		/// </summary>
		public static QuestInfo Create(JsonData jsonData) {
			if (jsonData == null) return null;
			var questInfo = new QuestInfo();
			JsonData elmId;
			// For the nullable fields the else branch sets null explicitly, so a missing id gives
			// null rather than 0.
			if (jsonData.TryGetValue("id", out elmId)) {
				questInfo.Id = (Nullable<int>) elmId;
			} else {
				questInfo.Id = null;
			}
			JsonData elmMasterQuestCode;
			if (jsonData.TryGetValue("masterQuestCode", out elmMasterQuestCode)) {
				questInfo.MasterQuestCode = (int) elmMasterQuestCode;
			}
			JsonData elmProgress;
			if (jsonData.TryGetValue("progress", out elmProgress)) {
				questInfo.Progress = (int) elmProgress;
			}
			JsonData elmStar1;
			if (jsonData.TryGetValue("star1", out elmStar1)) {
				questInfo.Star1 = (bool) elmStar1;
			}
			JsonData elmStar2;
			if (jsonData.TryGetValue("star2", out elmStar2)) {
				questInfo.Star2 = (bool) elmStar2;
			}
			JsonData elmStar3;
			if (jsonData.TryGetValue("star3", out elmStar3)) {
				questInfo.Star3 = (bool) elmStar3;
			}
			JsonData elmRating;
			if (jsonData.TryGetValue("rating", out elmRating)) {
				questInfo.Rating = (int) elmRating;
			}
			JsonData elmUnexplored;
			if (jsonData.TryGetValue("unexplored", out elmUnexplored)) {
				questInfo.Unexplored = (int) elmUnexplored;
			}
			JsonData elmRemainingTryCount;
			if (jsonData.TryGetValue("remainingTryCount", out elmRemainingTryCount)) {
				questInfo.RemainingTryCount = (Nullable<int>) elmRemainingTryCount;
			} else {
				questInfo.RemainingTryCount = null;
			}
			JsonData elmDisabled;
			if (jsonData.TryGetValue("disabled", out elmDisabled)) {
				questInfo.Disabled = (bool) elmDisabled;
			}
			JsonData elmRemainingHpRatio;
			if (jsonData.TryGetValue("remainingHpRatio", out elmRemainingHpRatio)) {
				questInfo.RemainingHpRatio = (Nullable<int>) elmRemainingHpRatio;
			} else {
				questInfo.RemainingHpRatio = null;
			}
			JsonData elmUserCleared;
			if (jsonData.TryGetValue("userCleared", out elmUserCleared)) {
				questInfo.UserCleared = (bool) elmUserCleared;
			}
			JsonData elmUserCompleted;
			if (jsonData.TryGetValue("userCompleted", out elmUserCompleted)) {
				questInfo.UserCompleted = (bool) elmUserCompleted;
			}
			return questInfo;
		}

		/// <summary>
		/// Returns null for null input and an empty list for an empty array. Items are converted by
		/// index through Create, so the list keeps the array's order and length. An element that is
		/// null becomes a null entry.
		/// </summary>
		public static List<QuestInfo> CreateList(JsonData jsonData) {
			if (jsonData == null) return null;
			var questInfos = new List<QuestInfo>();
			for(int i=0; i<jsonData.Count; ++i){
				questInfos.Add(Create(jsonData[i]));
			}
			return questInfos;
		}
	}
}
