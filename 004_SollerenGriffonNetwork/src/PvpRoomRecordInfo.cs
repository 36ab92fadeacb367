/*
 * Holds one PvP room record as a flat set of properties. It covers a win flag, the own side's
 * point, guild, alliance and battle rank, and four member slots, each with id, job code, level,
 * name, potential and fame; the opponent side repeats the same layout. Create reads a LitJson
 * object into a new instance key by key, and CreateList applies Create to each element of a JSON
 * array. ToString goes the other way and writes every property under the same camelCase keys that
 * Create looks up, so its text can be parsed again and passed back to Create. Instances share no
 * state, and each call works only on the object or JSON it is given.
 */
using LitJson;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// Marked serializable so serializers that honor System.Serializable can persist instances; all
	/// state lives in the private backing fields below, and the properties add no logic over them.
	/// </summary>
	[System.Serializable]
	public class PvpRoomRecordInfo
	{
		/// <summary>
		/// Record identifier. It stays 0 when Create finds no "id" key, because Create assigns
		/// non-nullable fields only when their key is present.
		/// </summary>
		private int _id;
		/// <summary>
		/// Win flag, false by default. A missing "win" key and an explicit false end up as the same
		/// value.
		/// </summary>
		private bool _win;
		/// <summary>
		/// Own side's point total, non-nullable like the id, so it reads 0 when the JSON has no
		/// "point" key.
		/// </summary>
		private int _point;
		private string _guildName;
		private string _allianceName;
		/// <summary>
		/// Own side's battle rank. It follows the same only-if-present rule as the point, so 0 also
		/// stands for a missing key.
		/// </summary>
		private int _battleRank;
		/// <summary>
		/// First of four member slots, each a block of six fields: id, job code, level, name,
		/// potential and fame. The numeric fields are nullable so a value absent from the JSON
		/// stays distinct from 0, and ToString writes them as JSON null.
		/// </summary>
		private int? _member1Id;
		private int? _member1JobCode;
		private int? _member1Level;
		private string _member1Name;
		private int? _member1Potential;
		private int? _member1Fame;
		/// <summary>
		/// Second member slot, with the same six-field layout and null handling as slot one.
		/// </summary>
		private int? _member2Id;
		private int? _member2JobCode;
		private int? _member2Level;
		private string _member2Name;
		private int? _member2Potential;
		private int? _member2Fame;
		/// <summary>
		/// Third member slot, same layout as slot one.
		/// </summary>
		private int? _member3Id;
		private int? _member3JobCode;
		private int? _member3Level;
		private string _member3Name;
		private int? _member3Potential;
		private int? _member3Fame;
		/// <summary>
		/// Fourth and last member slot; ToString and Create handle exactly four slots per side.
		/// </summary>
		private int? _member4Id;
		private int? _member4JobCode;
		private int? _member4Level;
		private string _member4Name;
		private int? _member4Potential;
		private int? _member4Fame;
		/// <summary>
		/// Opponent side starts here and mirrors the own side. Point and battle rank are
		/// non-nullable, the guild and alliance names are strings, and four opponent slots with the
		/// same six fields follow.
		/// </summary>
		private int _opponentPoint;
		private string _opponentGuildName;
		private string _opponentAllianceName;
		private int _opponentBattleRank;
		/// <summary>
		/// First opponent slot. Its key names in the JSON use the "opponent1" prefix in place of
		/// "member1".
		/// </summary>
		private int? _opponent1Id;
		private int? _opponent1JobCode;
		private int? _opponent1Level;
		private string _opponent1Name;
		private int? _opponent1Potential;
		private int? _opponent1Fame;
		private int? _opponent2Id;
		private int? _opponent2JobCode;
		private int? _opponent2Level;
		private string _opponent2Name;
		private int? _opponent2Potential;
		private int? _opponent2Fame;
		private int? _opponent3Id;
		private int? _opponent3JobCode;
		private int? _opponent3Level;
		private string _opponent3Name;
		private int? _opponent3Potential;
		private int? _opponent3Fame;
		private int? _opponent4Id;
		private int? _opponent4JobCode;
		private int? _opponent4Level;
		private string _opponent4Name;
		private int? _opponent4Potential;
		private int? _opponent4Fame;

		/// <summary>
		/// Leaves every field at its default: ints 0, Win false, nullable ints and strings null.
		/// Create relies on these defaults for the non-nullable keys it skips.
		/// </summary>
		public PvpRoomRecordInfo()
		{
		}

		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public bool Win
		{
			get
			{
				return _win;
			}
			set
			{
				_win = value;
			}
		}

		public int Point
		{
			get
			{
				return _point;
			}
			set
			{
				_point = value;
			}
		}

		/// <summary>
		/// Guild name may be null. ToString still writes it as a string by substituting "", so a
		/// null name comes back as "" after a round trip through ToString and Create.
		/// </summary>
		public string GuildName
		{
			get
			{
				return _guildName;
			}
			set
			{
				_guildName = value;
			}
		}

		public string AllianceName
		{
			get
			{
				return _allianceName;
			}
			set
			{
				_allianceName = value;
			}
		}

		public int BattleRank
		{
			get
			{
				return _battleRank;
			}
			set
			{
				_battleRank = value;
			}
		}

		/// <summary>
		/// Member slot id. Null here means the "member1Id" key was absent from the parsed JSON, or
		/// the property was never set.
		/// </summary>
		public int? Member1Id
		{
			get
			{
				return _member1Id;
			}
			set
			{
				_member1Id = value;
			}
		}

		public int? Member1JobCode
		{
			get
			{
				return _member1JobCode;
			}
			set
			{
				_member1JobCode = value;
			}
		}

		public int? Member1Level
		{
			get
			{
				return _member1Level;
			}
			set
			{
				_member1Level = value;
			}
		}

		/// <summary>
		/// Member name, stored as given. Quoting and escaping happen only in ToString, via
		/// JsonData.ToJson.
		/// </summary>
		public string Member1Name
		{
			get
			{
				return _member1Name;
			}
			set
			{
				_member1Name = value;
			}
		}

		/// <summary>
		/// Potential of member one, nullable like the other numeric slot fields, and read from
		/// "member1Potential".
		/// </summary>
		public int? Member1Potential
		{
			get
			{
				return _member1Potential;
			}
			set
			{
				_member1Potential = value;
			}
		}

		public int? Member1Fame
		{
			get
			{
				return _member1Fame;
			}
			set
			{
				_member1Fame = value;
			}
		}

		public int? Member2Id
		{
			get
			{
				return _member2Id;
			}
			set
			{
				_member2Id = value;
			}
		}

		public int? Member2JobCode
		{
			get
			{
				return _member2JobCode;
			}
			set
			{
				_member2JobCode = value;
			}
		}

		public int? Member2Level
		{
			get
			{
				return _member2Level;
			}
			set
			{
				_member2Level = value;
			}
		}

		public string Member2Name
		{
			get
			{
				return _member2Name;
			}
			set
			{
				_member2Name = value;
			}
		}

		public int? Member2Potential
		{
			get
			{
				return _member2Potential;
			}
			set
			{
				_member2Potential = value;
			}
		}

		public int? Member2Fame
		{
			get
			{
				return _member2Fame;
			}
			set
			{
				_member2Fame = value;
			}
		}

		public int? Member3Id
		{
			get
			{
				return _member3Id;
			}
			set
			{
				_member3Id = value;
			}
		}

		public int? Member3JobCode
		{
			get
			{
				return _member3JobCode;
			}
			set
			{
				_member3JobCode = value;
			}
		}

		public int? Member3Level
		{
			get
			{
				return _member3Level;
			}
			set
			{
				_member3Level = value;
			}
		}

		public string Member3Name
		{
			get
			{
				return _member3Name;
			}
			set
			{
				_member3Name = value;
			}
		}

		public int? Member3Potential
		{
			get
			{
				return _member3Potential;
			}
			set
			{
				_member3Potential = value;
			}
		}

		public int? Member3Fame
		{
			get
			{
				return _member3Fame;
			}
			set
			{
				_member3Fame = value;
			}
		}

		public int? Member4Id
		{
			get
			{
				return _member4Id;
			}
			set
			{
				_member4Id = value;
			}
		}

		public int? Member4JobCode
		{
			get
			{
				return _member4JobCode;
			}
			set
			{
				_member4JobCode = value;
			}
		}

		public int? Member4Level
		{
			get
			{
				return _member4Level;
			}
			set
			{
				_member4Level = value;
			}
		}

		public string Member4Name
		{
			get
			{
				return _member4Name;
			}
			set
			{
				_member4Name = value;
			}
		}

		public int? Member4Potential
		{
			get
			{
				return _member4Potential;
			}
			set
			{
				_member4Potential = value;
			}
		}

		public int? Member4Fame
		{
			get
			{
				return _member4Fame;
			}
			set
			{
				_member4Fame = value;
			}
		}

		/// <summary>
		/// Opponent's point total. Like the own-side point, it is only assigned by Create when
		/// "opponentPoint" is present.
		/// </summary>
		public int OpponentPoint
		{
			get
			{
				return _opponentPoint;
			}
			set
			{
				_opponentPoint = value;
			}
		}

		/// <summary>
		/// Opponent guild name. It gets the same null-to-"" substitution in ToString as GuildName.
		/// </summary>
		public string OpponentGuildName
		{
			get
			{
				return _opponentGuildName;
			}
			set
			{
				_opponentGuildName = value;
			}
		}

		public string OpponentAllianceName
		{
			get
			{
				return _opponentAllianceName;
			}
			set
			{
				_opponentAllianceName = value;
			}
		}

		public int OpponentBattleRank
		{
			get
			{
				return _opponentBattleRank;
			}
			set
			{
				_opponentBattleRank = value;
			}
		}

		/// <summary>
		/// First opponent id. It is read from "opponent1Id" and is null when that key is missing.
		/// </summary>
		public int? Opponent1Id
		{
			get
			{
				return _opponent1Id;
			}
			set
			{
				_opponent1Id = value;
			}
		}

		public int? Opponent1JobCode
		{
			get
			{
				return _opponent1JobCode;
			}
			set
			{
				_opponent1JobCode = value;
			}
		}

		public int? Opponent1Level
		{
			get
			{
				return _opponent1Level;
			}
			set
			{
				_opponent1Level = value;
			}
		}

		public string Opponent1Name
		{
			get
			{
				return _opponent1Name;
			}
			set
			{
				_opponent1Name = value;
			}
		}

		public int? Opponent1Potential
		{
			get
			{
				return _opponent1Potential;
			}
			set
			{
				_opponent1Potential = value;
			}
		}

		public int? Opponent1Fame
		{
			get
			{
				return _opponent1Fame;
			}
			set
			{
				_opponent1Fame = value;
			}
		}

		public int? Opponent2Id
		{
			get
			{
				return _opponent2Id;
			}
			set
			{
				_opponent2Id = value;
			}
		}

		public int? Opponent2JobCode
		{
			get
			{
				return _opponent2JobCode;
			}
			set
			{
				_opponent2JobCode = value;
			}
		}

		public int? Opponent2Level
		{
			get
			{
				return _opponent2Level;
			}
			set
			{
				_opponent2Level = value;
			}
		}

		public string Opponent2Name
		{
			get
			{
				return _opponent2Name;
			}
			set
			{
				_opponent2Name = value;
			}
		}

		public int? Opponent2Potential
		{
			get
			{
				return _opponent2Potential;
			}
			set
			{
				_opponent2Potential = value;
			}
		}

		public int? Opponent2Fame
		{
			get
			{
				return _opponent2Fame;
			}
			set
			{
				_opponent2Fame = value;
			}
		}

		public int? Opponent3Id
		{
			get
			{
				return _opponent3Id;
			}
			set
			{
				_opponent3Id = value;
			}
		}

		public int? Opponent3JobCode
		{
			get
			{
				return _opponent3JobCode;
			}
			set
			{
				_opponent3JobCode = value;
			}
		}

		public int? Opponent3Level
		{
			get
			{
				return _opponent3Level;
			}
			set
			{
				_opponent3Level = value;
			}
		}

		public string Opponent3Name
		{
			get
			{
				return _opponent3Name;
			}
			set
			{
				_opponent3Name = value;
			}
		}

		public int? Opponent3Potential
		{
			get
			{
				return _opponent3Potential;
			}
			set
			{
				_opponent3Potential = value;
			}
		}

		public int? Opponent3Fame
		{
			get
			{
				return _opponent3Fame;
			}
			set
			{
				_opponent3Fame = value;
			}
		}

		public int? Opponent4Id
		{
			get
			{
				return _opponent4Id;
			}
			set
			{
				_opponent4Id = value;
			}
		}

		public int? Opponent4JobCode
		{
			get
			{
				return _opponent4JobCode;
			}
			set
			{
				_opponent4JobCode = value;
			}
		}

		public int? Opponent4Level
		{
			get
			{
				return _opponent4Level;
			}
			set
			{
				_opponent4Level = value;
			}
		}

		public string Opponent4Name
		{
			get
			{
				return _opponent4Name;
			}
			set
			{
				_opponent4Name = value;
			}
		}

		public int? Opponent4Potential
		{
			get
			{
				return _opponent4Potential;
			}
			set
			{
				_opponent4Potential = value;
			}
		}

		/// <summary>
		/// Last opponent field. ToString writes it as the final entry, and Create reads it last.
		/// </summary>
		public int? Opponent4Fame
		{
			get
			{
				return _opponent4Fame;
			}
			set
			{
				_opponent4Fame = value;
			}
		}

		/// <summary>
		/// Builds a JSON object by hand: each entry of items is one "key":value pair, and the pairs
		/// are joined with commas inside braces. For example, Id 7, Win true, Point 120, GuildName
		/// null and Member1Id null give text that starts
		/// {"id":7,"win":true,"point":120,"guildName":"", and later contains "member1Id":null.
		/// </summary>
		public override string ToString()
		{
			// The entry order fixes the key order of the output, 58 entries in all. Win is spelled
			// out as lowercase true or false because bool.ToString gives True or False. Strings
			// pass through JsonData.ToJson, which adds quotes and escapes; a null string is first
			// replaced by "". Nullable ints write the literal null when they have no value. The
			// comma after the last initializer is legal C# and adds no element.
			string[] items = {
				"\"id\":" + Id.ToString(),
				"\"win\":" + (Win == true ? "true" : "false"),
				"\"point\":" + Point.ToString(),
				"\"guildName\":" + new JsonData(GuildName ?? "").ToJson(),
				"\"allianceName\":" + new JsonData(AllianceName ?? "").ToJson(),
				"\"battleRank\":" + BattleRank.ToString(),
				"\"member1Id\":" + (Member1Id.HasValue ? Member1Id.ToString() : "null"),
				"\"member1JobCode\":" + (Member1JobCode.HasValue ? Member1JobCode.ToString() : "null"),
				"\"member1Level\":" + (Member1Level.HasValue ? Member1Level.ToString() : "null"),
				"\"member1Name\":" + new JsonData(Member1Name ?? "").ToJson(),
				"\"member1Potential\":" + (Member1Potential.HasValue ? Member1Potential.ToString() : "null"),
				"\"member1Fame\":" + (Member1Fame.HasValue ? Member1Fame.ToString() : "null"),
				"\"member2Id\":" + (Member2Id.HasValue ? Member2Id.ToString() : "null"),
				"\"member2JobCode\":" + (Member2JobCode.HasValue ? Member2JobCode.ToString() : "null"),
				"\"member2Level\":" + (Member2Level.HasValue ? Member2Level.ToString() : "null"),
				"\"member2Name\":" + new JsonData(Member2Name ?? "").ToJson(),
				"\"member2Potential\":" + (Member2Potential.HasValue ? Member2Potential.ToString() : "null"),
				"\"member2Fame\":" + (Member2Fame.HasValue ? Member2Fame.ToString() : "null"),
				"\"member3Id\":" + (Member3Id.HasValue ? Member3Id.ToString() : "null"),
				"\"member3JobCode\":" + (Member3JobCode.HasValue ? Member3JobCode.ToString() : "null"),
				"\"member3Level\":" + (Member3Level.HasValue ? Member3Level.ToString() : "null"),
				"\"member3Name\":" + new JsonData(Member3Name ?? "").ToJson(),
				"\"member3Potential\":" + (Member3Potential.HasValue ? Member3Potential.ToString() : "null"),
				"\"member3Fame\":" + (Member3Fame.HasValue ? Member3Fame.ToString() : "null"),
				"\"member4Id\":" + (Member4Id.HasValue ? Member4Id.ToString() : "null"),
				"\"member4JobCode\":" + (Member4JobCode.HasValue ? Member4JobCode.ToString() : "null"),
				"\"member4Level\":" + (Member4Level.HasValue ? Member4Level.ToString() : "null"),
				"\"member4Name\":" + new JsonData(Member4Name ?? "").ToJson(),
				"\"member4Potential\":" + (Member4Potential.HasValue ? Member4Potential.ToString() : "null"),
				"\"member4Fame\":" + (Member4Fame.HasValue ? Member4Fame.ToString() : "null"),
				"\"opponentPoint\":" + OpponentPoint.ToString(),
				"\"opponentGuildName\":" + new JsonData(OpponentGuildName ?? "").ToJson(),
				"\"opponentAllianceName\":" + new JsonData(OpponentAllianceName ?? "").ToJson(),
				"\"opponentBattleRank\":" + OpponentBattleRank.ToString(),
				"\"opponent1Id\":" + (Opponent1Id.HasValue ? Opponent1Id.ToString() : "null"),
				"\"opponent1JobCode\":" + (Opponent1JobCode.HasValue ? Opponent1JobCode.ToString() : "null"),
				"\"opponent1Level\":" + (Opponent1Level.HasValue ? Opponent1Level.ToString() : "null"),
				"\"opponent1Name\":" + new JsonData(Opponent1Name ?? "").ToJson(),
				"\"opponent1Potential\":" + (Opponent1Potential.HasValue ? Opponent1Potential.ToString() : "null"),
				"\"opponent1Fame\":" + (Opponent1Fame.HasValue ? Opponent1Fame.ToString() : "null"),
				"\"opponent2Id\":" + (Opponent2Id.HasValue ? Opponent2Id.ToString() : "null"),
				"\"opponent2JobCode\":" + (Opponent2JobCode.HasValue ? Opponent2JobCode.ToString() : "null"),
				"\"opponent2Level\":" + (Opponent2Level.HasValue ? Opponent2Level.ToString() : "null"),
				"\"opponent2Name\":" + new JsonData(Opponent2Name ?? "").ToJson(),
				"\"opponent2Potential\":" + (Opponent2Potential.HasValue ? Opponent2Potential.ToString() : "null"),
				"\"opponent2Fame\":" + (Opponent2Fame.HasValue ? Opponent2Fame.ToString() : "null"),
				"\"opponent3Id\":" + (Opponent3Id.HasValue ? Opponent3Id.ToString() : "null"),
				"\"opponent3JobCode\":" + (Opponent3JobCode.HasValue ? Opponent3JobCode.ToString() : "null"),
				"\"opponent3Level\":" + (Opponent3Level.HasValue ? Opponent3Level.ToString() : "null"),
				"\"opponent3Name\":" + new JsonData(Opponent3Name ?? "").ToJson(),
				"\"opponent3Potential\":" + (Opponent3Potential.HasValue ? Opponent3Potential.ToString() : "null"),
				"\"opponent3Fame\":" + (Opponent3Fame.HasValue ? Opponent3Fame.ToString() : "null"),
				"\"opponent4Id\":" + (Opponent4Id.HasValue ? Opponent4Id.ToString() : "null"),
				"\"opponent4JobCode\":" + (Opponent4JobCode.HasValue ? Opponent4JobCode.ToString() : "null"),
				"\"opponent4Level\":" + (Opponent4Level.HasValue ? Opponent4Level.ToString() : "null"),
				"\"opponent4Name\":" + new JsonData(Opponent4Name ?? "").ToJson(),
				"\"opponent4Potential\":" + (Opponent4Potential.HasValue ? Opponent4Potential.ToString() : "null"),
				"\"opponent4Fame\":" + (Opponent4Fame.HasValue ? Opponent4Fame.ToString() : "null"),
			};
			// string.Join puts commas only between entries, so the braces always enclose exactly
			// the 58 pairs with no comma at either end.
			return "{" + string.Join(",", items) + "}";
		}

		/// <summary>
		/// Builds an instance from a parsed JSON object by looking up each known key by name; any
		/// other keys are ignored. Null input returns null rather than throwing, so callers must
		/// check the result before use.
		/// </summary>
		public static PvpRoomRecordInfo Create(JsonData jsonData)
		{
			if (jsonData == null) {
				return null;
			}
			// Starts from the all-default instance, so the non-nullable keys that are skipped keep
			// 0 or false.
			PvpRoomRecordInfo info = new PvpRoomRecordInfo();
			JsonData itemId;
			// Non-nullable values use plain casts through JsonData's explicit conversions, so a
			// present key must hold a value of the matching JSON type. A missing key leaves the
			// default in place.
			if (jsonData.TryGetValue("id", out itemId)) {
				info.Id = (int) itemId;
			}
			JsonData itemWin;
			// Same only-if-present pattern as "id". The bool cast expects a JSON boolean under
			// "win".
			if (jsonData.TryGetValue("win", out itemWin)) {
				info.Win = (bool) itemWin;
			}
			JsonData itemPoint;
			if (jsonData.TryGetValue("point", out itemPoint)) {
				info.Point = (int) itemPoint;
			}
			JsonData itemGuildName;
			// Strings and nullable ints follow a second pattern: a present key is cast, and an
			// absent key sets the property to null explicitly. The else branch repeats the
			// constructor default, so the result for a missing key is null either way.
			if (jsonData.TryGetValue("guildName", out itemGuildName)) {
				info.GuildName = (string) itemGuildName;
			} else {
				info.GuildName = null;
			}
			JsonData itemAllianceName;
			if (jsonData.TryGetValue("allianceName", out itemAllianceName)) {
				info.AllianceName = (string) itemAllianceName;
			} else {
				info.AllianceName = null;
			}
			JsonData itemBattleRank;
			if (jsonData.TryGetValue("battleRank", out itemBattleRank)) {
				// Battle rank uses the non-nullable pattern, so its default of 0 remains when the
				// key is missing.
				info.BattleRank = (int) itemBattleRank;
			}
			JsonData itemMember1Id;
			// Member slot keys are read one at a time, with no check that a slot is complete. A
			// slot can therefore end up with an id but no name, or with only some of its six
			// fields set.
			if (jsonData.TryGetValue("member1Id", out itemMember1Id)) {
				info.Member1Id = (int?) itemMember1Id;
			} else {
				info.Member1Id = null;
			}
			JsonData itemMember1JobCode;
			if (jsonData.TryGetValue("member1JobCode", out itemMember1JobCode)) {
				info.Member1JobCode = (int?) itemMember1JobCode;
			} else {
				info.Member1JobCode = null;
			}
			JsonData itemMember1Level;
			if (jsonData.TryGetValue("member1Level", out itemMember1Level)) {
				info.Member1Level = (int?) itemMember1Level;
			} else {
				info.Member1Level = null;
			}
			JsonData itemMember1Name;
			if (jsonData.TryGetValue("member1Name", out itemMember1Name)) {
				info.Member1Name = (string) itemMember1Name;
			} else {
				info.Member1Name = null;
			}
			JsonData itemMember1Potential;
			if (jsonData.TryGetValue("member1Potential", out itemMember1Potential)) {
				info.Member1Potential = (int?) itemMember1Potential;
			} else {
				info.Member1Potential = null;
			}
			JsonData itemMember1Fame;
			if (jsonData.TryGetValue("member1Fame", out itemMember1Fame)) {
				info.Member1Fame = (int?) itemMember1Fame;
			} else {
				info.Member1Fame = null;
			}
			JsonData itemMember2Id;
			// Second member slot, read with the same six independent lookups as slot one.
			if (jsonData.TryGetValue("member2Id", out itemMember2Id)) {
				info.Member2Id = (int?) itemMember2Id;
			} else {
				info.Member2Id = null;
			}
			JsonData itemMember2JobCode;
			if (jsonData.TryGetValue("member2JobCode", out itemMember2JobCode)) {
				info.Member2JobCode = (int?) itemMember2JobCode;
			} else {
				info.Member2JobCode = null;
			}
			JsonData itemMember2Level;
			if (jsonData.TryGetValue("member2Level", out itemMember2Level)) {
				info.Member2Level = (int?) itemMember2Level;
			} else {
				info.Member2Level = null;
			}
			JsonData itemMember2Name;
			if (jsonData.TryGetValue("member2Name", out itemMember2Name)) {
				info.Member2Name = (string) itemMember2Name;
			} else {
				info.Member2Name = null;
			}
			JsonData itemMember2Potential;
			if (jsonData.TryGetValue("member2Potential", out itemMember2Potential)) {
				info.Member2Potential = (int?) itemMember2Potential;
			} else {
				info.Member2Potential = null;
			}
			JsonData itemMember2Fame;
			if (jsonData.TryGetValue("member2Fame", out itemMember2Fame)) {
				info.Member2Fame = (int?) itemMember2Fame;
			} else {
				info.Member2Fame = null;
			}
			JsonData itemMember3Id;
			// Third member slot, same pattern.
			if (jsonData.TryGetValue("member3Id", out itemMember3Id)) {
				info.Member3Id = (int?) itemMember3Id;
			} else {
				info.Member3Id = null;
			}
			JsonData itemMember3JobCode;
			if (jsonData.TryGetValue("member3JobCode", out itemMember3JobCode)) {
				info.Member3JobCode = (int?) itemMember3JobCode;
			} else {
				info.Member3JobCode = null;
			}
			JsonData itemMember3Level;
			if (jsonData.TryGetValue("member3Level", out itemMember3Level)) {
				info.Member3Level = (int?) itemMember3Level;
			} else {
				info.Member3Level = null;
			}
			JsonData itemMember3Name;
			if (jsonData.TryGetValue("member3Name", out itemMember3Name)) {
				info.Member3Name = (string) itemMember3Name;
			} else {
				info.Member3Name = null;
			}
			JsonData itemMember3Potential;
			if (jsonData.TryGetValue("member3Potential", out itemMember3Potential)) {
				info.Member3Potential = (int?) itemMember3Potential;
			} else {
				info.Member3Potential = null;
			}
			JsonData itemMember3Fame;
			if (jsonData.TryGetValue("member3Fame", out itemMember3Fame)) {
				info.Member3Fame = (int?) itemMember3Fame;
			} else {
				info.Member3Fame = null;
			}
			JsonData itemMember4Id;
			// Fourth member slot; no "member5" keys are read.
			if (jsonData.TryGetValue("member4Id", out itemMember4Id)) {
				info.Member4Id = (int?) itemMember4Id;
			} else {
				info.Member4Id = null;
			}
			JsonData itemMember4JobCode;
			if (jsonData.TryGetValue("member4JobCode", out itemMember4JobCode)) {
				info.Member4JobCode = (int?) itemMember4JobCode;
			} else {
				info.Member4JobCode = null;
			}
			JsonData itemMember4Level;
			if (jsonData.TryGetValue("member4Level", out itemMember4Level)) {
				info.Member4Level = (int?) itemMember4Level;
			} else {
				info.Member4Level = null;
			}
			JsonData itemMember4Name;
			if (jsonData.TryGetValue("member4Name", out itemMember4Name)) {
				info.Member4Name = (string) itemMember4Name;
			} else {
				info.Member4Name = null;
			}
			JsonData itemMember4Potential;
			if (jsonData.TryGetValue("member4Potential", out itemMember4Potential)) {
				info.Member4Potential = (int?) itemMember4Potential;
			} else {
				info.Member4Potential = null;
			}
			JsonData itemMember4Fame;
			if (jsonData.TryGetValue("member4Fame", out itemMember4Fame)) {
				info.Member4Fame = (int?) itemMember4Fame;
			} else {
				info.Member4Fame = null;
			}
			JsonData itemOpponentPoint;
			// The opponent side uses the same two patterns as the own side. Point and battle rank
			// are assigned only when present, and names and slot fields fall back to null.
			if (jsonData.TryGetValue("opponentPoint", out itemOpponentPoint)) {
				info.OpponentPoint = (int) itemOpponentPoint;
			}
			JsonData itemOpponentGuildName;
			if (jsonData.TryGetValue("opponentGuildName", out itemOpponentGuildName)) {
				info.OpponentGuildName = (string) itemOpponentGuildName;
			} else {
				info.OpponentGuildName = null;
			}
			JsonData itemOpponentAllianceName;
			if (jsonData.TryGetValue("opponentAllianceName", out itemOpponentAllianceName)) {
				info.OpponentAllianceName = (string) itemOpponentAllianceName;
			} else {
				info.OpponentAllianceName = null;
			}
			JsonData itemOpponentBattleRank;
			if (jsonData.TryGetValue("opponentBattleRank", out itemOpponentBattleRank)) {
				info.OpponentBattleRank = (int) itemOpponentBattleRank;
			}
			JsonData itemOpponent1Id;
			// Opponent slots mirror the member slots key for key, each key read on its own.
			if (jsonData.TryGetValue("opponent1Id", out itemOpponent1Id)) {
				info.Opponent1Id = (int?) itemOpponent1Id;
			} else {
				info.Opponent1Id = null;
			}
			JsonData itemOpponent1JobCode;
			if (jsonData.TryGetValue("opponent1JobCode", out itemOpponent1JobCode)) {
				info.Opponent1JobCode = (int?) itemOpponent1JobCode;
			} else {
				info.Opponent1JobCode = null;
			}
			JsonData itemOpponent1Level;
			if (jsonData.TryGetValue("opponent1Level", out itemOpponent1Level)) {
				info.Opponent1Level = (int?) itemOpponent1Level;
			} else {
				info.Opponent1Level = null;
			}
			JsonData itemOpponent1Name;
			if (jsonData.TryGetValue("opponent1Name", out itemOpponent1Name)) {
				info.Opponent1Name = (string) itemOpponent1Name;
			} else {
				info.Opponent1Name = null;
			}
			JsonData itemOpponent1Potential;
			if (jsonData.TryGetValue("opponent1Potential", out itemOpponent1Potential)) {
				info.Opponent1Potential = (int?) itemOpponent1Potential;
			} else {
				info.Opponent1Potential = null;
			}
			JsonData itemOpponent1Fame;
			if (jsonData.TryGetValue("opponent1Fame", out itemOpponent1Fame)) {
				info.Opponent1Fame = (int?) itemOpponent1Fame;
			} else {
				info.Opponent1Fame = null;
			}
			JsonData itemOpponent2Id;
			// Second opponent slot, same pattern.
			if (jsonData.TryGetValue("opponent2Id", out itemOpponent2Id)) {
				info.Opponent2Id = (int?) itemOpponent2Id;
			} else {
				info.Opponent2Id = null;
			}
			JsonData itemOpponent2JobCode;
			if (jsonData.TryGetValue("opponent2JobCode", out itemOpponent2JobCode)) {
				info.Opponent2JobCode = (int?) itemOpponent2JobCode;
			} else {
				info.Opponent2JobCode = null;
			}
			JsonData itemOpponent2Level;
			if (jsonData.TryGetValue("opponent2Level", out itemOpponent2Level)) {
				info.Opponent2Level = (int?) itemOpponent2Level;
			} else {
				info.Opponent2Level = null;
			}
			JsonData itemOpponent2Name;
			if (jsonData.TryGetValue("opponent2Name", out itemOpponent2Name)) {
				info.Opponent2Name = (string) itemOpponent2Name;
			} else {
				info.Opponent2Name = null;
			}
			JsonData itemOpponent2Potential;
			if (jsonData.TryGetValue("opponent2Potential", out itemOpponent2Potential)) {
				info.Opponent2Potential = (int?) itemOpponent2Potential;
			} else {
				info.Opponent2Potential = null;
			}
			JsonData itemOpponent2Fame;
			if (jsonData.TryGetValue("opponent2Fame", out itemOpponent2Fame)) {
				info.Opponent2Fame = (int?) itemOpponent2Fame;
			} else {
				info.Opponent2Fame = null;
			}
			JsonData itemOpponent3Id;
			// Third opponent slot, same pattern.
			if (jsonData.TryGetValue("opponent3Id", out itemOpponent3Id)) {
				info.Opponent3Id = (int?) itemOpponent3Id;
			} else {
				info.Opponent3Id = null;
			}
			JsonData itemOpponent3JobCode;
			if (jsonData.TryGetValue("opponent3JobCode", out itemOpponent3JobCode)) {
				info.Opponent3JobCode = (int?) itemOpponent3JobCode;
			} else {
				info.Opponent3JobCode = null;
			}
			JsonData itemOpponent3Level;
			if (jsonData.TryGetValue("opponent3Level", out itemOpponent3Level)) {
				info.Opponent3Level = (int?) itemOpponent3Level;
			} else {
				info.Opponent3Level = null;
			}
			JsonData itemOpponent3Name;
			if (jsonData.TryGetValue("opponent3Name", out itemOpponent3Name)) {
				info.Opponent3Name = (string) itemOpponent3Name;
			} else {
				info.Opponent3Name = null;
			}
			JsonData itemOpponent3Potential;
			if (jsonData.TryGetValue("opponent3Potential", out itemOpponent3Potential)) {
				info.Opponent3Potential = (int?) itemOpponent3Potential;
			} else {
				info.Opponent3Potential = null;
			}
			JsonData itemOpponent3Fame;
			if (jsonData.TryGetValue("opponent3Fame", out itemOpponent3Fame)) {
				info.Opponent3Fame = (int?) itemOpponent3Fame;
			} else {
				info.Opponent3Fame = null;
			}
			JsonData itemOpponent4Id;
			// Fourth opponent slot; its fields are the last keys Create reads.
			if (jsonData.TryGetValue("opponent4Id", out itemOpponent4Id)) {
				info.Opponent4Id = (int?) itemOpponent4Id;
			} else {
				info.Opponent4Id = null;
			}
			JsonData itemOpponent4JobCode;
			if (jsonData.TryGetValue("opponent4JobCode", out itemOpponent4JobCode)) {
				info.Opponent4JobCode = (int?) itemOpponent4JobCode;
			} else {
				info.Opponent4JobCode = null;
			}
			JsonData itemOpponent4Level;
			if (jsonData.TryGetValue("opponent4Level", out itemOpponent4Level)) {
				info.Opponent4Level = (int?) itemOpponent4Level;
			} else {
				info.Opponent4Level = null;
			}
			JsonData itemOpponent4Name;
			if (jsonData.TryGetValue("opponent4Name", out itemOpponent4Name)) {
				info.Opponent4Name = (string) itemOpponent4Name;
			} else {
				info.Opponent4Name = null;
			}
			JsonData itemOpponent4Potential;
			if (jsonData.TryGetValue("opponent4Potential", out itemOpponent4Potential)) {
				info.Opponent4Potential = (int?) itemOpponent4Potential;
			} else {
				info.Opponent4Potential = null;
			}
			JsonData itemOpponent4Fame;
			if (jsonData.TryGetValue("opponent4Fame", out itemOpponent4Fame)) {
				info.Opponent4Fame = (int?) itemOpponent4Fame;
			} else {
				info.Opponent4Fame = null;
			}
			// Returns the filled instance without checking that any key was present, so an empty
			// JSON object gives an all-default record.
			return info;
		}

		/// <summary>
		/// Converts a JSON array into a list with one record per element, in array order. Null
		/// input returns null, while an empty array returns an empty list.
		/// </summary>
		public static List<PvpRoomRecordInfo> CreateList(JsonData jsonData)
		{
			if (jsonData == null) {
				return null;
			}
			List<PvpRoomRecordInfo> list = new List<PvpRoomRecordInfo>();
			// Indexes jsonData by position up to Count, so the input is expected to be an array.
			// Each element goes through Create, so a null element adds a null entry to the list
			// instead of being skipped.
			for (int i = 0; i < jsonData.Count; i++) {
				list.Add(Create(jsonData[i]));
			}
			return list;
		}
	}
}
