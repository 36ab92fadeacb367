/*
 * Holds one user's account record as a mutable serializable object and converts it to and from
 * JSON. ToString writes every property as one JSON object whose keys are the camelCase forms of
 * the property names. Create reads a LitJson.JsonData object back using the same keys, so ToString
 * text parsed by LitJson can be passed to Create. Create starts from the parameterless constructor
 * and fills only the keys it finds, so any missing key keeps the property default. The
 * nineteen-argument constructor sets its arguments and an empty Comment, and leaves every other
 * property at its default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solleren.Griffon.Network
{
	/// <summary>
	/// Marked Serializable so the runtime serializers can copy the whole record; all state lives in
	/// public auto-properties with public setters, so any holder can change any field.
	/// </summary>
	[Serializable]
	public class UserInfo
	{
		/// <summary>
		/// Sets only the nineteen values it takes and leaves every other property at its default of
		/// 0, false or null. The two lists are stored as the caller's own references, not copies,
		/// so later changes to them show up in this object and in ToString.
		/// </summary>
		public UserInfo(int id, List<int?> characterIds, List<int?> itemIds, int stateId, int selectedCharacterId, int leaderCharacterId, int gold, int cp, int ranking, int rank, string name, int coin, int crystal, int inventorySize, int maxCharacterSlot, string invitationCode, string noahGuid, string tnkId, int? firstLottery)
		{
			Id = id;
			CharacterIds = characterIds;
			ItemIds = itemIds;
			StateId = stateId;
			SelectedCharacterId = selectedCharacterId;
			LeaderCharacterId = leaderCharacterId;
			Gold = gold;
			Cp = cp;
			Ranking = ranking;
			Rank = rank;
			Name = name;
			Coin = coin;
			Crystal = crystal;
			InventorySize = inventorySize;
			MaxCharacterSlot = maxCharacterSlot;
			InvitationCode = invitationCode;
			NoahGuid = noahGuid;
			TnkId = tnkId;
			FirstLottery = firstLottery;
			// Only this constructor starts Comment as empty rather than null; the parameterless
			// path used by Create leaves it null unless the JSON has a comment key.
			Comment = string.Empty;
		}

		/// <summary>
		/// Leaves every property at its default, so both lists, all strings and both nullable ints
		/// start as null; Create relies on this and fills properties one key at a time.
		/// </summary>
		public UserInfo()
		{
		}

		public int Id { get; set; }
		/// <summary>
		/// Entries are nullable, so a list may hold null slots; ToString writes each one as the
		/// JSON literal null, e.g. the list 3, null, 5 becomes [3,null,5].
		/// </summary>
		public List<int?> CharacterIds { get; set; }
		public List<int?> ItemIds { get; set; }
		public int StateId { get; set; }
		public int SelectedCharacterId { get; set; }
		public int LeaderCharacterId { get; set; }
		public int Gold { get; set; }
		public int Cp { get; set; }
		public int Ranking { get; set; }
		public int Rank { get; set; }
		public int TotalExp { get; set; }
		public int Fame { get; set; }
		public string Name { get; set; }
		public int Coin { get; set; }
		public int Crystal { get; set; }
		public int GuildId { get; set; }
		public int GuildPost { get; set; }
		public int GuildJoinedState { get; set; }
		public int GuildJoinedAt { get; set; }
		/// <summary>
		/// OfferToBeMaster and FirstLottery are the only nullable ints; when either has no value,
		/// ToString writes the literal null instead of a number.
		/// </summary>
		public int? OfferToBeMaster { get; set; }
		public bool IsInitialPrefixGrant { get; set; }
		public bool IsInitialEnhance { get; set; }
		public bool IsInitialLottery { get; set; }
		public bool IsInitialPvp { get; set; }
		public bool IsInitialCrystal { get; set; }
		public bool IsInitialCoin { get; set; }
		public bool IsInitialSubItems { get; set; }
		public bool IsInitialSubQuest { get; set; }
		public bool IsInitialCreateRoom { get; set; }
		public bool IsInitialTemporaryLeave { get; set; }
		public int InventorySize { get; set; }
		public int MaxCharacterSlot { get; set; }
		public string InvitationCode { get; set; }
		public int InvitationSuccessCount { get; set; }
		public int BonusFinishTime { get; set; }
		public bool PushNotification { get; set; }
		public bool PvpBuffable { get; set; }
		public string NoahGuid { get; set; }
		public string TnkId { get; set; }
		public int? FirstLottery { get; set; }
		public bool Reviewed { get; set; }
		public bool LokAppInstalled { get; set; }
		public bool EventAssets { get; set; }
		public int RemainingRookieBonuses { get; set; }
		public string Comment { get; set; }
		public int Stamina { get; set; }
		/// <summary>
		/// A new property needs both an entry in ToString and a matching block in Create, or one
		/// direction of the round trip will drop it.
		/// </summary>
		public int StaminaUpdatedAt { get; set; }

		/// <summary>
		/// Builds the JSON text by hand, in the fixed key order of the array below and with no
		/// whitespace. Ints use int.ToString, and booleans are written as the lowercase literals
		/// true and false that JSON expects, which bool.ToString would not give.
		/// </summary>
		public override string ToString()
		{
			// Each entry is one "key":value pair. The pairs are joined with commas and wrapped in
			// braces on return. For example, Id = 7 gives "\"id\":7" and Name = "Ann" gives
			// "\"name\":\"Ann\"". String fields are written as JSON strings escaped by LitJson,
			// so a quote or backslash inside Name, InvitationCode, NoahGuid, TnkId or Comment
			// is escaped in the output. If a string is null it writes as an
			// empty quoted value (""), not as JSON null. CharacterIds and ItemIds have to be
			// non-null here, because the Select calls dereference them.
			var contents = new [] {
				"\"id\":" + Id.ToString(),
				"\"characterIds\":[" + string.Join(",", CharacterIds.Select(i => i.HasValue ? i.ToString() : "null").ToArray()) + "]",
				"\"itemIds\":[" + string.Join(",", ItemIds.Select(i => i.HasValue ? i.ToString() : "null").ToArray()) + "]",
				"\"stateId\":" + StateId.ToString(),
				"\"selectedCharacterId\":" + SelectedCharacterId.ToString(),
				"\"leaderCharacterId\":" + LeaderCharacterId.ToString(),
				"\"gold\":" + Gold.ToString(),
				"\"cp\":" + Cp.ToString(),
				"\"ranking\":" + Ranking.ToString(),
				"\"rank\":" + Rank.ToString(),
				"\"totalExp\":" + TotalExp.ToString(),
				"\"fame\":" + Fame.ToString(),
				"\"name\":" + new LitJson.JsonData(Name ?? "").ToJson(),
				"\"coin\":" + Coin.ToString(),
				"\"crystal\":" + Crystal.ToString(),
				"\"guildId\":" + GuildId.ToString(),
				"\"guildPost\":" + GuildPost.ToString(),
				"\"guildJoinedState\":" + GuildJoinedState.ToString(),
				"\"guildJoinedAt\":" + GuildJoinedAt.ToString(),
				"\"offerToBeMaster\":" + (OfferToBeMaster.HasValue ? OfferToBeMaster.ToString() : "null"),
				"\"isInitialPrefixGrant\":" + ((IsInitialPrefixGrant) ? "true" : "false"),
				"\"isInitialEnhance\":" + ((IsInitialEnhance) ? "true" : "false"),
				"\"isInitialLottery\":" + ((IsInitialLottery) ? "true" : "false"),
				"\"isInitialPvp\":" + ((IsInitialPvp) ? "true" : "false"),
				"\"isInitialCrystal\":" + ((IsInitialCrystal) ? "true" : "false"),
				"\"isInitialCoin\":" + ((IsInitialCoin) ? "true" : "false"),
				"\"isInitialSubItems\":" + ((IsInitialSubItems) ? "true" : "false"),
				"\"isInitialSubQuest\":" + ((IsInitialSubQuest) ? "true" : "false"),
				"\"isInitialCreateRoom\":" + ((IsInitialCreateRoom) ? "true" : "false"),
				"\"isInitialTemporaryLeave\":" + ((IsInitialTemporaryLeave) ? "true" : "false"),
				"\"inventorySize\":" + InventorySize.ToString(),
				"\"maxCharacterSlot\":" + MaxCharacterSlot.ToString(),
				"\"invitationCode\":" + new LitJson.JsonData(InvitationCode ?? "").ToJson(),
				"\"invitationSuccessCount\":" + InvitationSuccessCount.ToString(),
				"\"bonusFinishTime\":" + BonusFinishTime.ToString(),
				"\"pushNotification\":" + ((PushNotification) ? "true" : "false"),
				"\"pvpBuffable\":" + ((PvpBuffable) ? "true" : "false"),
			 "\"noahGuid\":" + new LitJson.JsonData(NoahGuid ?? "").ToJson(),
				"\"tnkId\":" + new LitJson.JsonData(TnkId ?? "").ToJson(),
				"\"firstLottery\":" + (FirstLottery.HasValue ? FirstLottery.ToString() : "null"),
				"\"reviewed\":" + ((Reviewed) ? "true" : "false"),
				"\"lokAppInstalled\":" + ((LokAppInstalled) ? "true" : "false"),
				"\"eventAssets\":" + ((EventAssets) ? "true" : "false"),
				"\"remainingRookieBonuses\":" + RemainingRookieBonuses.ToString(),
				"\"comment\":" + new LitJson.JsonData(Comment ?? "").ToJson(),
				"\"stamina\":" + Stamina.ToString(),
				"\"staminaUpdatedAt\":" + StaminaUpdatedAt.ToString(),
			};
			// The array always has 47 entries, one per property, so the result is always a single
			// object of 47 pairs, e.g. {"id":7,"characterIds":[],...,"staminaUpdatedAt":0}.
			return "{" + string.Join(",", contents) + "}";
		}

		/// <summary>
		/// Returns null for a null input. Otherwise it builds a fresh record and, for each key
		/// present in jsonData, converts that value with LitJson's explicit conversions into the
		/// matching property. Keys not named here are ignored. A value of the wrong JSON type for
		/// its cast, such as a string under gold, makes the conversion throw instead of being
		/// skipped.
		/// </summary>
		public static UserInfo Create(LitJson.JsonData jsonData)
		{
			if(jsonData == null){
				return null;
			}
			var item = new UserInfo();

			// Every key follows the same pattern: TryGetValue reports whether the key exists, and
			// the cast runs only then, so a reply that omits id leaves Id at 0.
			LitJson.JsonData id;
			if(jsonData.TryGetValue("id", out id)){
				item.Id = (int)id;
			}
			LitJson.JsonData characterIds;
			if(jsonData.TryGetValue("characterIds", out characterIds)){
				// The list node is written back out as JSON text and parsed again by JsonMapper
				// into List<int?>, which gives a typed list whose null elements stay null; e.g.
				// the node [4,null] becomes a two-entry list holding 4 and null.
				item.CharacterIds = LitJson.JsonMapper.ToObject<List<int?>>(characterIds.ToJson());
			}
			else{
				// Setting null explicitly only restates the default from the parameterless
				// constructor; the same holds for the other else branches below.
				item.CharacterIds = null;
			}
			LitJson.JsonData itemIds;
			if(jsonData.TryGetValue("itemIds", out itemIds)){
				item.ItemIds = LitJson.JsonMapper.ToObject<List<int?>>(itemIds.ToJson());
			}
			else{
				item.ItemIds = null;
			}
			LitJson.JsonData stateId;
			if(jsonData.TryGetValue("stateId", out stateId)){
				item.StateId = (int)stateId;
			}
			LitJson.JsonData selectedCharacterId;
			if(jsonData.TryGetValue("selectedCharacterId", out selectedCharacterId)){
				item.SelectedCharacterId = (int)selectedCharacterId;
			}
			LitJson.JsonData leaderCharacterId;
			if(jsonData.TryGetValue("leaderCharacterId", out leaderCharacterId)){
				item.LeaderCharacterId = (int)leaderCharacterId;
			}
			LitJson.JsonData gold;
			if(jsonData.TryGetValue("gold", out gold)){
				item.Gold = (int)gold;
			}
			LitJson.JsonData cp;
			if(jsonData.TryGetValue("cp", out cp)){
				item.Cp = (int)cp;
			}
			LitJson.JsonData ranking;
			if(jsonData.TryGetValue("ranking", out ranking)){
				item.Ranking = (int)ranking;
			}
			LitJson.JsonData rank;
			if(jsonData.TryGetValue("rank", out rank)){
				item.Rank = (int)rank;
			}
			LitJson.JsonData totalExp;
			if(jsonData.TryGetValue("totalExp", out totalExp)){
				item.TotalExp = (int)totalExp;
			}
			LitJson.JsonData fame;
			if(jsonData.TryGetValue("fame", out fame)){
				item.Fame = (int)fame;
			}
			LitJson.JsonData name;
			if(jsonData.TryGetValue("name", out name)){
				// An absent key leaves Name null, and ToString writes null as an empty quoted
				// string, so a record with a null Name comes back from a round trip with Name set
				// to "".
				item.Name = (string)name;
			}
			else{
				item.Name = null;
			}
			LitJson.JsonData coin;
			if(jsonData.TryGetValue("coin", out coin)){
				item.Coin = (int)coin;
			}
			LitJson.JsonData crystal;
			if(jsonData.TryGetValue("crystal", out crystal)){
				item.Crystal = (int)crystal;
			}
			LitJson.JsonData guildId;
			if(jsonData.TryGetValue("guildId", out guildId)){
				item.GuildId = (int)guildId;
			}
			LitJson.JsonData guildPost;
			if(jsonData.TryGetValue("guildPost", out guildPost)){
				item.GuildPost = (int)guildPost;
			}
			LitJson.JsonData guildJoinedState;
			if(jsonData.TryGetValue("guildJoinedState", out guildJoinedState)){
				item.GuildJoinedState = (int)guildJoinedState;
			}
			LitJson.JsonData guildJoinedAt;
			if(jsonData.TryGetValue("guildJoinedAt", out guildJoinedAt)){
				item.GuildJoinedAt = (int)guildJoinedAt;
			}
			LitJson.JsonData offerToBeMaster;
			if(jsonData.TryGetValue("offerToBeMaster", out offerToBeMaster)){
				// Only an absent key is certain to give null here. What a present literal null
				// reads back as depends on LitJson's int? conversion, not on this code.
				item.OfferToBeMaster = (int?)offerToBeMaster;
			}
			else{
				item.OfferToBeMaster = null;
			}
			LitJson.JsonData isInitialPrefixGrant;
			if(jsonData.TryGetValue("isInitialPrefixGrant", out isInitialPrefixGrant)){
				// Each flag must hold a JSON boolean; the bool cast does not take 0 or 1 in its
				// place.
				item.IsInitialPrefixGrant = (bool)isInitialPrefixGrant;
			}
			LitJson.JsonData isInitialEnhance;
			if(jsonData.TryGetValue("isInitialEnhance", out isInitialEnhance)){
				item.IsInitialEnhance = (bool)isInitialEnhance;
			}
			LitJson.JsonData isInitialLottery;
			if(jsonData.TryGetValue("isInitialLottery", out isInitialLottery)){
				item.IsInitialLottery = (bool)isInitialLottery;
			}
			LitJson.JsonData isInitialPvp;
			if(jsonData.TryGetValue("isInitialPvp", out isInitialPvp)){
				item.IsInitialPvp = (bool)isInitialPvp;
			}
			LitJson.JsonData isInitialCrystal;
			if(jsonData.TryGetValue("isInitialCrystal", out isInitialCrystal)){
				item.IsInitialCrystal = (bool)isInitialCrystal;
			}
			LitJson.JsonData isInitialCoin;
			if(jsonData.TryGetValue("isInitialCoin", out isInitialCoin)){
				item.IsInitialCoin = (bool)isInitialCoin;
			}
			LitJson.JsonData isInitialSubItems;
			if(jsonData.TryGetValue("isInitialSubItems", out isInitialSubItems)){
				item.IsInitialSubItems = (bool)isInitialSubItems;
			}
			LitJson.JsonData isInitialSubQuest;
			if(jsonData.TryGetValue("isInitialSubQuest", out isInitialSubQuest)){
				item.IsInitialSubQuest = (bool)isInitialSubQuest;
			}
			LitJson.JsonData isInitialCreateRoom;
			if(jsonData.TryGetValue("isInitialCreateRoom", out isInitialCreateRoom)){
				item.IsInitialCreateRoom = (bool)isInitialCreateRoom;
			}
			LitJson.JsonData isInitialTemporaryLeave;
			if(jsonData.TryGetValue("isInitialTemporaryLeave", out isInitialTemporaryLeave)){
				item.IsInitialTemporaryLeave = (bool)isInitialTemporaryLeave;
			}
			LitJson.JsonData inventorySize;
			if(jsonData.TryGetValue("inventorySize", out inventorySize)){
				item.InventorySize = (int)inventorySize;
			}
			LitJson.JsonData maxCharacterSlot;
			if(jsonData.TryGetValue("maxCharacterSlot", out maxCharacterSlot)){
				item.MaxCharacterSlot = (int)maxCharacterSlot;
			}
			LitJson.JsonData invitationCode;
			if(jsonData.TryGetValue("invitationCode", out invitationCode)){
				// Unlike Name, the string keys for InvitationCode, NoahGuid, TnkId and Comment
				// have no else branch. They still end up null when absent, because the
				// parameterless constructor leaves them null.
				item.InvitationCode = (string)invitationCode;
			}
			LitJson.JsonData invitationSuccessCount;
			if(jsonData.TryGetValue("invitationSuccessCount", out invitationSuccessCount)){
				item.InvitationSuccessCount = (int)invitationSuccessCount;
			}
			LitJson.JsonData bonusFinishTime;
			if(jsonData.TryGetValue("bonusFinishTime", out bonusFinishTime)){
				item.BonusFinishTime = (int)bonusFinishTime;
			}
			LitJson.JsonData pushNotification;
			if(jsonData.TryGetValue("pushNotification", out pushNotification)){
				item.PushNotification = (bool)pushNotification;
			}
			LitJson.JsonData pvpBuffable;
			if(jsonData.TryGetValue("pvpBuffable", out pvpBuffable)){
				item.PvpBuffable = (bool)pvpBuffable;
			}
			LitJson.JsonData noahGuid;
			if(jsonData.TryGetValue("noahGuid", out noahGuid)){
				item.NoahGuid = (string)noahGuid;
			}
			LitJson.JsonData tnkId;
			if(jsonData.TryGetValue("tnkId", out tnkId)){
				item.TnkId = (string)tnkId;
			}
			LitJson.JsonData firstLottery;
			if(jsonData.TryGetValue("firstLottery", out firstLottery)){
				// Same handling as OfferToBeMaster: an absent key gives null, and a present key
				// goes through the int? cast.
				item.FirstLottery = (int?)firstLottery;
			}
			else{
				item.FirstLottery = null;
			}
			LitJson.JsonData reviewed;
			if(jsonData.TryGetValue("reviewed", out reviewed)){
				item.Reviewed = (bool)reviewed;
			}
			LitJson.JsonData lokAppInstalled;
			if(jsonData.TryGetValue("lokAppInstalled", out lokAppInstalled)){
				item.LokAppInstalled = (bool)lokAppInstalled;
			}
			LitJson.JsonData eventAssets;
			if(jsonData.TryGetValue("eventAssets", out eventAssets)){
				item.EventAssets = (bool)eventAssets;
			}
			LitJson.JsonData remainingRookieBonuses;
			if(jsonData.TryGetValue("remainingRookieBonuses", out remainingRookieBonuses)){
				item.RemainingRookieBonuses = (int)remainingRookieBonuses;
			}
			LitJson.JsonData comment;
			if(jsonData.TryGetValue("comment", out comment)){
				// With no comment key, Comment stays null here, even though the nineteen-argument
				// constructor would have made it an empty string.
				item.Comment = (string)comment;
			}
			LitJson.JsonData stamina;
			if(jsonData.TryGetValue("stamina", out stamina)){
				item.Stamina = (int)stamina;
			}
			LitJson.JsonData staminaUpdatedAt;
			if(jsonData.TryGetValue("staminaUpdatedAt", out staminaUpdatedAt)){
				// Stamina and StaminaUpdatedAt are read as separate plain ints; nothing in this
				// method checks one against the other.
				item.StaminaUpdatedAt = (int)staminaUpdatedAt;
			}
			// The record is returned even when none of the keys matched, so an empty object {}
			// gives a record of defaults, not null.
			return item;
		}
	}
}
