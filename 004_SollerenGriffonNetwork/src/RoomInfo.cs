/*
 * RoomInfo holds one room record as plain fields: room settings, guild and alliance data, four
 * member slots, and the host, port and tokens used to reach it. Create fills an instance from a
 * LitJson.JsonData object by looking up each key by name. CreateList applies Create to every
 * element of a JSON array. ToString writes the fields back as compact JSON text under the same key
 * names, so its output can be parsed and passed to Create again. The class only copies values
 * across; it checks no ranges and no links between fields.
 */
namespace Solleren.Griffon.Network
{
	/// <summary>
	/// Serializers that honor this attribute work on the private fields below, so renaming or
	/// reordering them can change the serialized form, even though the JSON key names in ToString
	/// and Create would stay the same.
	/// </summary>
	[System.Serializable]
	public class RoomInfo
	{

		/// <summary>
		/// Non-nullable ints such as this one read 0 when Create finds no matching key, because the
		/// constructor leaves them at their default.
		/// </summary>
		private int _id;

		private int _roomState;

		private int _roomType;

		/// <summary>
		/// Reference-typed strings start as null; ToString writes a null string as "" and never as
		/// JSON null.
		/// </summary>
		private string _name;

		private int _masterQuestCode;

		private int _ownerId;

		private int _guildId;

		private string _guildName;

		/// <summary>
		/// Nullable, so a missing alliance can be told apart from a code of 0; Create sets null
		/// when the key is absent, and ToString writes null in that case.
		/// </summary>
		private int? _allianceCode;

		private string _allianceName;

		/// <summary>
		/// Unlike the nullable fields, a missing "joinable" key leaves this false, so absent and
		/// false look the same.
		/// </summary>
		private bool _joinable;

		private bool _helpable;

		private int _battleRank;

		private int _slotType;

		/// <summary>
		/// Three states: true, false, or null when the key is absent; ToString writes each state as
		/// true, false or null.
		/// </summary>
		private bool? _isValidPotential;

		/// <summary>
		/// Each member slot has eight fields: id, state, job code, level, joined-at, name, fame and
		/// potential. Create reads each one on its own, so a slot can be partly filled, for example
		/// with an id but no level.
		/// </summary>
		private int? _member1Id;

		private int? _member1State;

		private int? _member1JobCode;

		private int? _member1Level;

		private int? _member1JoinedAt;

		private string _member1Name;

		private int? _member1Fame;

		private int? _member1Potential;

		/// <summary>
		/// Second member slot, with the same layout and null rules as the first.
		/// </summary>
		private int? _member2Id;

		private int? _member2State;

		private int? _member2JobCode;

		private int? _member2Level;

		private int? _member2JoinedAt;

		private string _member2Name;

		private int? _member2Fame;

		private int? _member2Potential;

		/// <summary>
		/// Third member slot, with the same layout and null rules as the first.
		/// </summary>
		private int? _member3Id;

		private int? _member3State;

		private int? _member3JobCode;

		private int? _member3Level;

		private int? _member3JoinedAt;

		private string _member3Name;

		private int? _member3Fame;

		private int? _member3Potential;

		/// <summary>
		/// Fourth and last member slot. There is no collection of members, so a fifth slot would
		/// need new fields, properties, ToString entries and Create blocks.
		/// </summary>
		private int? _member4Id;

		private int? _member4State;

		private int? _member4JobCode;

		private int? _member4Level;

		private int? _member4JoinedAt;

		private string _member4Name;

		private int? _member4Fame;

		private int? _member4Potential;

		/// <summary>
		/// Connection data. Create leaves host and token null and port 0 when their keys are
		/// absent.
		/// </summary>
		private string _host;

		private int _port;

		private string _token;

		/// <summary>
		/// Create sets this to null when "teamBattleToken" is absent, which gives the same result
		/// as the constructor default.
		/// </summary>
		private string _teamBattleToken;

		/// <summary>
		/// Leaves every field at its default value. Create relies on this for keys it reads without
		/// an else branch: absent ints stay 0, bools stay false and strings stay null.
		/// </summary>
		public RoomInfo()
		{
		}

		/// <summary>
		/// Each property reads and writes its backing field directly, with no checks and no side
		/// effects. The properties below all follow this pattern.
		/// </summary>
		public int Id
		{
			get { return _id; }
			set { this._id = value; }
		}

		public int RoomState
		{
			get { return _roomState; }
			set { this._roomState = value; }
		}

		public int RoomType
		{
			get { return _roomType; }
			set { this._roomType = value; }
		}

		public string Name
		{
			get { return _name; }
			set { this._name = value; }
		}

		public int MasterQuestCode
		{
			get { return _masterQuestCode; }
			set { this._masterQuestCode = value; }
		}

		public int OwnerId
		{
			get { return _ownerId; }
			set { this._ownerId = value; }
		}

		public int GuildId
		{
			get { return _guildId; }
			set { this._guildId = value; }
		}

		public string GuildName
		{
			get { return _guildName; }
			set { this._guildName = value; }
		}

		/// <summary>
		/// Holds null when the room has no alliance code. Readers should test HasValue before using
		/// Value.
		/// </summary>
		public int? AllianceCode
		{
			get { return _allianceCode; }
			set { this._allianceCode = value; }
		}

		public string AllianceName
		{
			get { return _allianceName; }
			set { this._allianceName = value; }
		}

		public bool Joinable
		{
			get { return _joinable; }
			set { this._joinable = value; }
		}

		public bool Helpable
		{
			get { return _helpable; }
			set { this._helpable = value; }
		}

		public int BattleRank
		{
			get { return _battleRank; }
			set { this._battleRank = value; }
		}

		public int SlotType
		{
			get { return _slotType; }
			set { this._slotType = value; }
		}

		/// <summary>
		/// Test HasValue first: reading Value when no flag was sent throws
		/// InvalidOperationException.
		/// </summary>
		public bool? IsValidPotential
		{
			get { return _isValidPotential; }
			set { this._isValidPotential = value; }
		}

		/// <summary>
		/// A null Member1Id usually goes with the slot's other fields also being null, but the
		/// setters do not enforce that.
		/// </summary>
		public int? Member1Id
		{
			get { return _member1Id; }
			set { this._member1Id = value; }
		}

		public int? Member1State
		{
			get { return _member1State; }
			set { this._member1State = value; }
		}

		public int? Member1JobCode
		{
			get { return _member1JobCode; }
			set { this._member1JobCode = value; }
		}

		public int? Member1Level
		{
			get { return _member1Level; }
			set { this._member1Level = value; }
		}

		public int? Member1JoinedAt
		{
			get { return _member1JoinedAt; }
			set { this._member1JoinedAt = value; }
		}

		public string Member1Name
		{
			get { return _member1Name; }
			set { this._member1Name = value; }
		}

		public int? Member1Fame
		{
			get { return _member1Fame; }
			set { this._member1Fame = value; }
		}

		public int? Member1Potential
		{
			get { return _member1Potential; }
			set { this._member1Potential = value; }
		}

		public int? Member2Id
		{
			get { return _member2Id; }
			set { this._member2Id = value; }
		}

		public int? Member2State
		{
			get { return _member2State; }
			set { this._member2State = value; }
		}

		public int? Member2JobCode
		{
			get { return _member2JobCode; }
			set { this._member2JobCode = value; }
		}

		public int? Member2Level
		{
			get { return _member2Level; }
			set { this._member2Level = value; }
		}

		public int? Member2JoinedAt
		{
			get { return _member2JoinedAt; }
			set { this._member2JoinedAt = value; }
		}

		public string Member2Name
		{
			get { return _member2Name; }
			set { this._member2Name = value; }
		}

		public int? Member2Fame
		{
			get { return _member2Fame; }
			set { this._member2Fame = value; }
		}

		public int? Member2Potential
		{
			get { return _member2Potential; }
			set { this._member2Potential = value; }
		}

		public int? Member3Id
		{
			get { return _member3Id; }
			set { this._member3Id = value; }
		}

		public int? Member3State
		{
			get { return _member3State; }
			set { this._member3State = value; }
		}

		public int? Member3JobCode
		{
			get { return _member3JobCode; }
			set { this._member3JobCode = value; }
		}

		public int? Member3Level
		{
			get { return _member3Level; }
			set { this._member3Level = value; }
		}

		public int? Member3JoinedAt
		{
			get { return _member3JoinedAt; }
			set { this._member3JoinedAt = value; }
		}

		public string Member3Name
		{
			get { return _member3Name; }
			set { this._member3Name = value; }
		}

		public int? Member3Fame
		{
			get { return _member3Fame; }
			set { this._member3Fame = value; }
		}

		public int? Member3Potential
		{
			get { return _member3Potential; }
			set { this._member3Potential = value; }
		}

		public int? Member4Id
		{
			get { return _member4Id; }
			set { this._member4Id = value; }
		}

		public int? Member4State
		{
			get { return _member4State; }
			set { this._member4State = value; }
		}

		public int? Member4JobCode
		{
			get { return _member4JobCode; }
			set { this._member4JobCode = value; }
		}

		public int? Member4Level
		{
			get { return _member4Level; }
			set { this._member4Level = value; }
		}

		public int? Member4JoinedAt
		{
			get { return _member4JoinedAt; }
			set { this._member4JoinedAt = value; }
		}

		public string Member4Name
		{
			get { return _member4Name; }
			set { this._member4Name = value; }
		}

		public int? Member4Fame
		{
			get { return _member4Fame; }
			set { this._member4Fame = value; }
		}

		public int? Member4Potential
		{
			get { return _member4Potential; }
			set { this._member4Potential = value; }
		}

		/// <summary>
		/// Host and Port are set separately, so a record can carry one without the other.
		/// </summary>
		public string Host
		{
			get { return _host; }
			set { this._host = value; }
		}

		public int Port
		{
			get { return _port; }
			set { this._port = value; }
		}

		public string Token
		{
			get { return _token; }
			set { this._token = value; }
		}

		public string TeamBattleToken
		{
			get { return _teamBattleToken; }
			set { this._teamBattleToken = value; }
		}

		/// <summary>
		/// Builds the JSON text by hand instead of through a serializer, so the key order and
		/// formats stay fixed.
		/// </summary>
		public override string ToString()
		{
			// Each entry is a complete "key":value pair. Strings pass through LitJson's ToJson,
			// which adds quotes and escapes special characters, after ?? turns null into "".
			// Nullable ints write their digits when HasValue is true and the literal null
			// otherwise. Bools are written as lowercase literals, because bool.ToString gives
			// "True" and "False", which JSON does not accept. The trailing comma after the last
			// initializer is legal C# and adds no element.
			string[] args = {
				"\"id\":" + this.Id.ToString(),
				"\"roomState\":" + this.RoomState.ToString(),
				"\"roomType\":" + this.RoomType.ToString(),
				"\"name\":" + new LitJson.JsonData(this.Name ?? "").ToJson(),
				"\"masterQuestCode\":" + this.MasterQuestCode.ToString(),
				"\"ownerId\":" + this.OwnerId.ToString(),
				"\"guildId\":" + this.GuildId.ToString(),
				"\"guildName\":" + new LitJson.JsonData(this.GuildName ?? "").ToJson(),
				"\"allianceCode\":" + (this.AllianceCode.HasValue ? this.AllianceCode.ToString() : "null"),
				"\"allianceName\":" + new LitJson.JsonData(this.AllianceName ?? "").ToJson(),
				"\"joinable\":" + (this.Joinable ? "true" : "false"),
				"\"helpable\":" + (this.Helpable ? "true" : "false"),
				"\"battleRank\":" + this.BattleRank.ToString(),
				"\"slotType\":" + this.SlotType.ToString(),
				"\"isValidPotential\":" + (this.IsValidPotential.HasValue ? (this.IsValidPotential.Value ? "true" : "false") : "null"),
				"\"member1Id\":" + (this.Member1Id.HasValue ? this.Member1Id.ToString() : "null"),
				"\"member1State\":" + (this.Member1State.HasValue ? this.Member1State.ToString() : "null"),
				"\"member1JobCode\":" + (this.Member1JobCode.HasValue ? this.Member1JobCode.ToString() : "null"),
				"\"member1Level\":" + (this.Member1Level.HasValue ? this.Member1Level.ToString() : "null"),
				"\"member1JoinedAt\":" + (this.Member1JoinedAt.HasValue ? this.Member1JoinedAt.ToString() : "null"),
				"\"member1Name\":" + new LitJson.JsonData(this.Member1Name ?? "").ToJson(),
				"\"member1Fame\":" + (this.Member1Fame.HasValue ? this.Member1Fame.ToString() : "null"),
				"\"member1Potential\":" + (this.Member1Potential.HasValue ? this.Member1Potential.ToString() : "null"),
				"\"member2Id\":" + (this.Member2Id.HasValue ? this.Member2Id.ToString() : "null"),
				"\"member2State\":" + (this.Member2State.HasValue ? this.Member2State.ToString() : "null"),
				"\"member2JobCode\":" + (this.Member2JobCode.HasValue ? this.Member2JobCode.ToString() : "null"),
				"\"member2Level\":" + (this.Member2Level.HasValue ? this.Member2Level.ToString() : "null"),
				"\"member2JoinedAt\":" + (this.Member2JoinedAt.HasValue ? this.Member2JoinedAt.ToString() : "null"),
				"\"member2Name\":" + new LitJson.JsonData(this.Member2Name ?? "").ToJson(),
				"\"member2Fame\":" + (this.Member2Fame.HasValue ? this.Member2Fame.ToString() : "null"),
				"\"member2Potential\":" + (this.Member2Potential.HasValue ? this.Member2Potential.ToString() : "null"),
				"\"member3Id\":" + (this.Member3Id.HasValue ? this.Member3Id.ToString() : "null"),
				"\"member3State\":" + (this.Member3State.HasValue ? this.Member3State.ToString() : "null"),
				"\"member3JobCode\":" + (this.Member3JobCode.HasValue ? this.Member3JobCode.ToString() : "null"),
				"\"member3Level\":" + (this.Member3Level.HasValue ? this.Member3Level.ToString() : "null"),
				"\"member3JoinedAt\":" + (this.Member3JoinedAt.HasValue ? this.Member3JoinedAt.ToString() : "null"),
				"\"member3Name\":" + new LitJson.JsonData(this.Member3Name ?? "").ToJson(),
				"\"member3Fame\":" + (this.Member3Fame.HasValue ? this.Member3Fame.ToString() : "null"),
				"\"member3Potential\":" + (this.Member3Potential.HasValue ? this.Member3Potential.ToString() : "null"),
				"\"member4Id\":" + (this.Member4Id.HasValue ? this.Member4Id.ToString() : "null"),
				"\"member4State\":" + (this.Member4State.HasValue ? this.Member4State.ToString() : "null"),
				"\"member4JobCode\":" + (this.Member4JobCode.HasValue ? this.Member4JobCode.ToString() : "null"),
				"\"member4Level\":" + (this.Member4Level.HasValue ? this.Member4Level.ToString() : "null"),
				"\"member4JoinedAt\":" + (this.Member4JoinedAt.HasValue ? this.Member4JoinedAt.ToString() : "null"),
				"\"member4Name\":" + new LitJson.JsonData(this.Member4Name ?? "").ToJson(),
				"\"member4Fame\":" + (this.Member4Fame.HasValue ? this.Member4Fame.ToString() : "null"),
				"\"member4Potential\":" + (this.Member4Potential.HasValue ? this.Member4Potential.ToString() : "null"),
				"\"host\":" + new LitJson.JsonData(this.Host ?? "").ToJson(),
				"\"port\":" + this.Port.ToString(),
				"\"token\":" + new LitJson.JsonData(this.Token ?? "").ToJson(),
				"\"teamBattleToken\":" + new LitJson.JsonData(this.TeamBattleToken ?? "").ToJson(),
			};
			// Wraps the joined pairs in braces with no spaces. For Id 5, RoomState 1 and RoomType
			// 2, the text begins {"id":5,"roomState":1,"roomType":2,... and ends with
			// "teamBattleToken":"" if that token is null.
			return "{" + string.Join(",", args) + "}";
		}

		//============================================================
		// <T>LitJson.JsonDataをRoomInfoクラスに変換する</T>
		//============================================================
		public static RoomInfo Create(LitJson.JsonData jsonData)
		{
			// Returns null instead of throwing on null input. CreateList passes each element
			// through here, so a null element would also give a null entry.
			if (jsonData == null)
			{
				return null;
			}

			// Starts from the default instance. Each block below sets one property only when its
			// key is present, so extra keys in the JSON are ignored and missing keys leave
			// defaults.
			RoomInfo inst = new RoomInfo();
			// The cast uses JsonData's explicit conversion. If the value under "id" is stored as a
			// different JSON type, for example a string "5", the conversion fails rather than
			// parsing the text.
			if(jsonData.TryGetValue("id", out LitJson.JsonData id))
			{
				inst.Id = (int)id;
			}

			if(jsonData.TryGetValue("roomState", out LitJson.JsonData roomState))
			{
				inst.RoomState = (int)roomState;
			}

			if(jsonData.TryGetValue("roomType", out LitJson.JsonData roomType))
			{
				inst.RoomType = (int)roomType;
			}

			// A present "name" key is cast to string. A missing key leaves Name null, which
			// ToString later writes as "".
			if(jsonData.TryGetValue("name", out LitJson.JsonData name))
			{
				inst.Name = (string)name;
			}
			else
			{
				inst.Name = null;
			}

			// Plain int fields such as this one have no else branch: a missing key leaves the
			// value at 0.
			if(jsonData.TryGetValue("masterQuestCode", out LitJson.JsonData masterQuestCode))
			{
				inst.MasterQuestCode = (int)masterQuestCode;
			}

			if(jsonData.TryGetValue("ownerId", out LitJson.JsonData ownerId))
			{
				inst.OwnerId = (int)ownerId;
			}

			if(jsonData.TryGetValue("guildId", out LitJson.JsonData guildId))
			{
				inst.GuildId = (int)guildId;
			}

			if(jsonData.TryGetValue("guildName", out LitJson.JsonData guildName))
			{
				inst.GuildName = (string)guildName;
			}
			else
			{
				inst.GuildName = null;
			}

			// Read through the nullable int conversion. A missing key sets null explicitly,
			// matching the field's default on a fresh instance.
			if(jsonData.TryGetValue("allianceCode", out LitJson.JsonData allianceCode))
			{
				inst.AllianceCode = (int?)allianceCode;
			}
			else
			{
				inst.AllianceCode = null;
			}

			if(jsonData.TryGetValue("allianceName", out LitJson.JsonData allianceName))
			{
				inst.AllianceName = (string)allianceName;
			}
			else
			{
				inst.AllianceName = null;
			}

			// A missing "joinable" or "helpable" key leaves false. The caller cannot tell whether
			// the flag was absent or sent as false.
			if(jsonData.TryGetValue("joinable", out LitJson.JsonData joinable))
			{
				inst.Joinable = (bool)joinable;
			}

			if(jsonData.TryGetValue("helpable", out LitJson.JsonData helpable))
			{
				inst.Helpable = (bool)helpable;
			}

			// battleRank and slotType follow the same rule as the other plain ints: a missing key
			// leaves 0.
			if(jsonData.TryGetValue("battleRank", out LitJson.JsonData battleRank))
			{
				inst.BattleRank = (int)battleRank;
			}

			if(jsonData.TryGetValue("slotType", out LitJson.JsonData slotType))
			{
				inst.SlotType = (int)slotType;
			}

			// The nullable bool keeps the absent case separate. For example, {} gives null, while
			// {"isValidPotential":false} gives false.
			if(jsonData.TryGetValue("isValidPotential", out LitJson.JsonData isValidPotential))
			{
				inst.IsValidPotential = (bool?)isValidPotential;
			}
			else
			{
				inst.IsValidPotential = null;
			}

			// Every member field uses a nullable conversion with an explicit null fallback. For
			// example, {"member1Id":7} gives Member1Id 7, and all other Member1 fields are null.
			if(jsonData.TryGetValue("member1Id", out LitJson.JsonData member1Id))
			{
				inst.Member1Id = (int?)member1Id;
			}
			else
			{
				inst.Member1Id = null;
			}

			if(jsonData.TryGetValue("member1State", out LitJson.JsonData member1State))
			{
				inst.Member1State = (int?)member1State;
			}
			else
			{
				inst.Member1State = null;
			}

			if(jsonData.TryGetValue("member1JobCode", out LitJson.JsonData member1JobCode))
			{
				inst.Member1JobCode = (int?)member1JobCode;
			}
			else
			{
				inst.Member1JobCode = null;
			}

			if(jsonData.TryGetValue("member1Level", out LitJson.JsonData member1Level))
			{
				inst.Member1Level = (int?)member1Level;
			}
			else
			{
				inst.Member1Level = null;
			}

			if(jsonData.TryGetValue("member1JoinedAt", out LitJson.JsonData member1JoinedAt))
			{
				inst.Member1JoinedAt = (int?)member1JoinedAt;
			}
			else
			{
				inst.Member1JoinedAt = null;
			}

			// The member name is cast to string like the room name. A missing key leaves null,
			// which ToString writes as "".
			if(jsonData.TryGetValue("member1Name", out LitJson.JsonData member1Name))
			{
				inst.Member1Name = (string)member1Name;
			}
			else
			{
				inst.Member1Name = null;
			}

			if(jsonData.TryGetValue("member1Fame", out LitJson.JsonData member1Fame))
			{
				inst.Member1Fame = (int?)member1Fame;
			}
			else
			{
				inst.Member1Fame = null;
			}

			if(jsonData.TryGetValue("member1Potential", out LitJson.JsonData member1Potential))
			{
				inst.Member1Potential = (int?)member1Potential;
			}
			else
			{
				inst.Member1Potential = null;
			}

			// The second slot is parsed key by key with the same pattern as the first, under the
			// "member2" prefix.
			if(jsonData.TryGetValue("member2Id", out LitJson.JsonData member2Id))
			{
				inst.Member2Id = (int?)member2Id;
			}
			else
			{
				inst.Member2Id = null;
			}

			if(jsonData.TryGetValue("member2State", out LitJson.JsonData member2State))
			{
				inst.Member2State = (int?)member2State;
			}
			else
			{
				inst.Member2State = null;
			}

			if(jsonData.TryGetValue("member2JobCode", out LitJson.JsonData member2JobCode))
			{
				inst.Member2JobCode = (int?)member2JobCode;
			}
			else
			{
				inst.Member2JobCode = null;
			}

			if(jsonData.TryGetValue("member2Level", out LitJson.JsonData member2Level))
			{
				inst.Member2Level = (int?)member2Level;
			}
			else
			{
				inst.Member2Level = null;
			}

			if(jsonData.TryGetValue("member2JoinedAt", out LitJson.JsonData member2JoinedAt))
			{
				inst.Member2JoinedAt = (int?)member2JoinedAt;
			}
			else
			{
				inst.Member2JoinedAt = null;
			}

			if(jsonData.TryGetValue("member2Name", out LitJson.JsonData member2Name))
			{
				inst.Member2Name = (string)member2Name;
			}
			else
			{
				inst.Member2Name = null;
			}

			if(jsonData.TryGetValue("member2Fame", out LitJson.JsonData member2Fame))
			{
				inst.Member2Fame = (int?)member2Fame;
			}
			else
			{
				inst.Member2Fame = null;
			}

			if(jsonData.TryGetValue("member2Potential", out LitJson.JsonData member2Potential))
			{
				inst.Member2Potential = (int?)member2Potential;
			}
			else
			{
				inst.Member2Potential = null;
			}

			// Third slot, using "member3"-prefixed keys.
			if(jsonData.TryGetValue("member3Id", out LitJson.JsonData member3Id))
			{
				inst.Member3Id = (int?)member3Id;
			}
			else
			{
				inst.Member3Id = null;
			}

			if(jsonData.TryGetValue("member3State", out LitJson.JsonData member3State))
			{
				inst.Member3State = (int?)member3State;
			}
			else
			{
				inst.Member3State = null;
			}

			if(jsonData.TryGetValue("member3JobCode", out LitJson.JsonData member3JobCode))
			{
				inst.Member3JobCode = (int?)member3JobCode;
			}
			else
			{
				inst.Member3JobCode = null;
			}

			if(jsonData.TryGetValue("member3Level", out LitJson.JsonData member3Level))
			{
				inst.Member3Level = (int?)member3Level;
			}
			else
			{
				inst.Member3Level = null;
			}

			if(jsonData.TryGetValue("member3JoinedAt", out LitJson.JsonData member3JoinedAt))
			{
				inst.Member3JoinedAt = (int?)member3JoinedAt;
			}
			else
			{
				inst.Member3JoinedAt = null;
			}

			if(jsonData.TryGetValue("member3Name", out LitJson.JsonData member3Name))
			{
				inst.Member3Name = (string)member3Name;
			}
			else
			{
				inst.Member3Name = null;
			}

			if(jsonData.TryGetValue("member3Fame", out LitJson.JsonData member3Fame))
			{
				inst.Member3Fame = (int?)member3Fame;
			}
			else
			{
				inst.Member3Fame = null;
			}

			if(jsonData.TryGetValue("member3Potential", out LitJson.JsonData member3Potential))
			{
				inst.Member3Potential = (int?)member3Potential;
			}
			else
			{
				inst.Member3Potential = null;
			}

			// Fourth slot, using "member4"-prefixed keys. This is the last one Create reads; any
			// "member5" keys are ignored.
			if(jsonData.TryGetValue("member4Id", out LitJson.JsonData member4Id))
			{
				inst.Member4Id = (int?)member4Id;
			}
			else
			{
				inst.Member4Id = null;
			}

			if(jsonData.TryGetValue("member4State", out LitJson.JsonData member4State))
			{
				inst.Member4State = (int?)member4State;
			}
			else
			{
				inst.Member4State = null;
			}

			if(jsonData.TryGetValue("member4JobCode", out LitJson.JsonData member4JobCode))
			{
				inst.Member4JobCode = (int?)member4JobCode;
			}
			else
			{
				inst.Member4JobCode = null;
			}

			if(jsonData.TryGetValue("member4Level", out LitJson.JsonData member4Level))
			{
				inst.Member4Level = (int?)member4Level;
			}
			else
			{
				inst.Member4Level = null;
			}

			if(jsonData.TryGetValue("member4JoinedAt", out LitJson.JsonData member4JoinedAt))
			{
				inst.Member4JoinedAt = (int?)member4JoinedAt;
			}
			else
			{
				inst.Member4JoinedAt = null;
			}

			if(jsonData.TryGetValue("member4Name", out LitJson.JsonData member4Name))
			{
				inst.Member4Name = (string)member4Name;
			}
			else
			{
				inst.Member4Name = null;
			}

			if(jsonData.TryGetValue("member4Fame", out LitJson.JsonData member4Fame))
			{
				inst.Member4Fame = (int?)member4Fame;
			}
			else
			{
				inst.Member4Fame = null;
			}

			if(jsonData.TryGetValue("member4Potential", out LitJson.JsonData member4Potential))
			{
				inst.Member4Potential = (int?)member4Potential;
			}
			else
			{
				inst.Member4Potential = null;
			}

			// No else branch here: a missing "host" leaves null, the same as the constructor
			// default.
			if(jsonData.TryGetValue("host", out LitJson.JsonData host))
			{
				inst.Host = (string)host;
			}

			// A missing "port" leaves 0, so callers cannot tell an absent port from a port value
			// of 0.
			if(jsonData.TryGetValue("port", out LitJson.JsonData port))
			{
				inst.Port = (int)port;
			}

			// A missing "token" leaves null, which ToString writes as "".
			if(jsonData.TryGetValue("token", out LitJson.JsonData token))
			{
				inst.Token = (string)token;
			}

			if(jsonData.TryGetValue("teamBattleToken", out LitJson.JsonData teamBattleToken))
			{
				inst.TeamBattleToken = (string)teamBattleToken;
			}
			else
			{
				inst.TeamBattleToken = null;
			}

			// Returns the instance even when no expected key was found. An empty JSON object gives
			// a RoomInfo with every default: 0, false or null.
			return inst;
		}

		//============================================================
		// <T>LitJson.JsonDataをRoomInfoクラスのリストに変換する</T>
		//============================================================
		public static System.Collections.Generic.List<RoomInfo> CreateList(LitJson.JsonData jsonData)
		{
			// A null array gives a null list rather than an empty one, so callers must check for
			// null before iterating.
			if (jsonData == null)
			{
				return null;
			}

			// An empty JSON array gives an empty list, not null.
			System.Collections.Generic.List<RoomInfo> list = new System.Collections.Generic.List<RoomInfo>();
			// Walks the elements by index up to Count, keeping their order. An array of three room
			// objects gives a list of three RoomInfo instances in the same order.
			for (int i = 0; i < jsonData.Count; i++)
			{
				// Each element goes through Create, so the same key lookup and default rules apply
				// to every element.
				list.Add(RoomInfo.Create( jsonData[i] ));
			}
			// The list is newly built on each call; changing it does not affect the JsonData it
			// came from.
			return list;
		}
	}
}
