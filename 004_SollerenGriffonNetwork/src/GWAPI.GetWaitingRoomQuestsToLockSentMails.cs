/*
 * Wraps one server endpoint per method as a coroutine. Each method builds a LitJson object of
 * request fields, posts it to BaseUrl plus a fixed path through PostTextFromWww, and then hands
 * the reply either to the error handler or to ParseResponse. Optional arguments are added only
 * when non-null, so the server sees an absent key rather than a null. The request helper reports
 * its outcome by writing into two local strings through callbacks, and each method reads them only
 * after every step has been yielded. Nothing is sent until the caller starts iterating the
 * returned enumerator, for example as a Unity coroutine.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network  {

public partial class GWAPI : GWAPIInterface
{
	/// <summary>
	/// Every filter is optional. For example, areaId 3 with kind, questCodes and difficulties all
	/// null sends an object holding only area_id 3. The reply's questInfos value is turned into a
	/// list by QuestInfo.CreateList.
	/// </summary>
	public System.Collections.IEnumerator GetWaitingRoomQuests (System.Nullable<System.Int32> areaId, System.Nullable<System.Int32> kind, List<System.Nullable<System.Int32>> questCodes, List<System.Nullable<System.Int32>> difficulties, Action<GetWaitingRoomQuestsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		// The path is appended to BaseUrl for the request and appears again in debug error text,
		// so both uses stay in step.
		var path = "/quests/infos_for_waiting_room";
		var args = new JsonData ();
		// The outer check guarantees a value, so unwrapping the nullable with the Int32 cast
		// cannot throw here.
		if(areaId != null)
			args ["area_id"] = (System.Nullable<System.Int32>)areaId  == null ? null : (JsonData)(System.Int32)((System.Nullable<System.Int32>)areaId);
		if(kind != null)
			args ["kind"] = (System.Nullable<System.Int32>)kind  == null ? null : (JsonData)(System.Int32)((System.Nullable<System.Int32>)kind);
		// Lists are converted whole by ToJson. An empty list is still sent; only a null list is
		// left out.
		if(questCodes != null)
			args ["quest_codes"] = ToJson (questCodes);
		if(difficulties != null)
			args ["difficulties"] = ToJson (difficulties);
	
		// The callbacks passed below fill these locals. A non-null errorText selects the failure
		// branch whatever responseText holds.
		string responseText = null;
		string errorText = null;
		// Each step is yielded back out so the caller's scheduler drives the request. The
		// cancellation and progress delegates pass through unchanged, and the locals are read only
		// after the loop has finished.
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		// The fallback is applied after the request, so both the transport-failure branch and
		// ParseResponse receive a non-null handler even when the caller passed null.
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			// In a debug build the message gains the full URL, the request JSON and the raw error
			// text on extra lines. In other builds only DefaultErrorMessage is passed, keeping
			// request details out of release messages.
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			// The string names the call for ParseResponse, and the lambda maps the parsed JSON
			// object to the typed response. The success and error handlers are passed on to it.
			ParseResponse <GetWaitingRoomQuestsResponse> ("GetWaitingRoomQuests", responseText, jsonData => new GetWaitingRoomQuestsResponse {
				QuestInfos = QuestInfo.CreateList(JsonDataExtension.GetValueOrDefault(jsonData, "questInfos")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// The item ids and the slot are always sent; only auxiliaryItemCode is optional. Besides the
	/// item info, the reply is read for paymentGold as an Int32 and goodness as a string, using
	/// LitJson's explicit conversions.
	/// </summary>
	public System.Collections.IEnumerator GrantPrefix (System.Int32 baseItemId, System.Int32 materialItemId, System.Int32 prefixSlot, System.Nullable<System.Int32> auxiliaryItemCode, Action<GrantPrefixResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/prefix/grant";
		var args = new JsonData ();
		// Required Int32 arguments are converted directly with no null test, since a non-nullable
		// Int32 always has a value.
		args ["base_item_id"] = (JsonData)(System.Int32)(baseItemId);
		args ["material_item_id"] = (JsonData)(System.Int32)(materialItemId);
		args ["prefix_slot"] = (JsonData)(System.Int32)(prefixSlot);
		// A null auxiliaryItemCode leaves auxiliary_item_code out of the request entirely, rather
		// than sending it as JSON null.
		if(auxiliaryItemCode != null)
			args ["auxiliary_item_code"] = (System.Nullable<System.Int32>)auxiliaryItemCode  == null ? null : (JsonData)(System.Int32)((System.Nullable<System.Int32>)auxiliaryItemCode);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <GrantPrefixResponse> ("GrantPrefix", responseText, jsonData => new GrantPrefixResponse {
				ItemInfo = ItemInfo.Create(jsonData.GetValueOrDefault("itemInfo")),
				PaymentGold = (System.Int32)(JsonDataExtension.GetValueOrDefault(jsonData, "paymentGold")),
				Goodness = (System.String)(JsonDataExtension.GetValueOrDefault(jsonData, "goodness")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// room_id and slot_type are always sent. invite_character_ids is sent only for a non-null
	/// list, and because its elements are nullable, ToJson determines how any null entries are
	/// written. The reply supplies a RoomInfo.
	/// </summary>
	public System.Collections.IEnumerator InviteCharactersToRoom (System.Int32 roomId, System.Int32 slotType, List<System.Nullable<System.Int32>> inviteCharacterIds, Action<InviteCharactersToRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/rooms/invite";
		var args = new JsonData ();
		args ["room_id"] = (JsonData)(System.Int32)(roomId);
		args ["slot_type"] = (JsonData)(System.Int32)(slotType);
		if(inviteCharacterIds != null)
			args ["invite_character_ids"] = ToJson (inviteCharacterIds);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <InviteCharactersToRoomResponse> ("InviteCharactersToRoom", responseText, jsonData => new InviteCharactersToRoomResponse {
				RoomInfo = RoomInfo.Create(jsonData.GetValueOrDefault("roomInfo")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// Sends only room_id and reads a RoomInfo from the roomInfo key of the reply.
	/// </summary>
	public System.Collections.IEnumerator JoinGuildBattleRoom (System.Int32 roomId, Action<JoinGuildBattleRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/guildbattle/join";
		var args = new JsonData ();
		args ["room_id"] = (JsonData)(System.Int32)(roomId);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <JoinGuildBattleRoomResponse> ("JoinGuildBattleRoom", responseText, jsonData => new JoinGuildBattleRoomResponse {
				RoomInfo = RoomInfo.Create(jsonData.GetValueOrDefault("roomInfo")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// Unlike the other room calls in this file, the reply is also read for roomMemberInfos, which
	/// RoomMemberInfo.CreateList builds into a list alongside the RoomInfo.
	/// </summary>
	public System.Collections.IEnumerator JoinMockBattleRoom (System.Int32 roomId, Action<JoinMockBattleRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/mockbattle/join";
		var args = new JsonData ();
		args ["room_id"] = (JsonData)(System.Int32)(roomId);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <JoinMockBattleRoomResponse> ("JoinMockBattleRoom", responseText, jsonData => new JoinMockBattleRoomResponse {
				RoomInfo = RoomInfo.Create(jsonData.GetValueOrDefault("roomInfo")),
				RoomMemberInfos = RoomMemberInfo.CreateList(JsonDataExtension.GetValueOrDefault(jsonData, "roomMemberInfos")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// Has the same request and reply shape as JoinGuildBattleRoom and JoinPvPRoom; it differs from
	/// them only in its path and response type.
	/// </summary>
	public System.Collections.IEnumerator JoinNpcBattleRoom (System.Int32 roomId, Action<JoinNpcBattleRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/npcbattle/join";
		var args = new JsonData ();
		args ["room_id"] = (JsonData)(System.Int32)(roomId);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <JoinNpcBattleRoomResponse> ("JoinNpcBattleRoom", responseText, jsonData => new JoinNpcBattleRoomResponse {
				RoomInfo = RoomInfo.Create(jsonData.GetValueOrDefault("roomInfo")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// Posts room_id to the pvp path and reads back a single RoomInfo, just as the guild battle and
	/// NPC battle joins do.
	/// </summary>
	public System.Collections.IEnumerator JoinPvPRoom (System.Int32 roomId, Action<JoinPvPRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/pvp/join";
		var args = new JsonData ();
		args ["room_id"] = (JsonData)(System.Int32)(roomId);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <JoinPvPRoomResponse> ("JoinPvPRoom", responseText, jsonData => new JoinPvPRoomResponse {
				RoomInfo = RoomInfo.Create(jsonData.GetValueOrDefault("roomInfo")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// The only field sent is notification_id, not a room id, so the room is identified through the
	/// notification the caller passes.
	/// </summary>
	public System.Collections.IEnumerator JoinRoom (System.Int32 notificationId, Action<JoinRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/rooms/join";
		var args = new JsonData ();
		args ["notification_id"] = (JsonData)(System.Int32)(notificationId);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <JoinRoomResponse> ("JoinRoom", responseText, jsonData => new JoinRoomResponse {
				RoomInfo = RoomInfo.Create(jsonData.GetValueOrDefault("roomInfo")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// Both values are always sent. For example, kind 2 and number 5 post an object holding kind 2
	/// and number 5 to BaseUrl followed by /chat/join_to_channel.
	/// </summary>
	public System.Collections.IEnumerator JoinToChannel (System.Int32 kind, System.Int32 number, Action<JoinToChannelResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/chat/join_to_channel";
		var args = new JsonData ();
		args ["kind"] = (JsonData)(System.Int32)(kind);
		args ["number"] = (JsonData)(System.Int32)(number);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <JoinToChannelResponse> ("JoinToChannel", responseText, jsonData => new JoinToChannelResponse {
				ChannelInfo = ChannelInfo.Create(jsonData.GetValueOrDefault("channelInfo")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// Takes no request fields; the guild and lobby channel joins differ only in their path and
	/// response type, and both read back a ChannelInfo.
	/// </summary>
	public System.Collections.IEnumerator JoinToGuildChannel (Action<JoinToGuildChannelResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/chat/join_to_guild_channel";
		// No keys are added. The empty object is still passed to PostTextFromWww and printed in
		// debug error messages.
		var args = new JsonData ();
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <JoinToGuildChannelResponse> ("JoinToGuildChannel", responseText, jsonData => new JoinToGuildChannelResponse {
				ChannelInfo = ChannelInfo.Create(jsonData.GetValueOrDefault("channelInfo")),
			}, success, error);
		}
	}
	
	public System.Collections.IEnumerator JoinToLobbyChannel (Action<JoinToLobbyChannelResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/chat/join_to_lobby_channel";
		var args = new JsonData ();
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <JoinToLobbyChannelResponse> ("JoinToLobbyChannel", responseText, jsonData => new JoinToLobbyChannelResponse {
				ChannelInfo = ChannelInfo.Create(jsonData.GetValueOrDefault("channelInfo")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// Both values are always sent. The reply is read for a SkillInfo and a CharacterInfo, so one
	/// response carries both the skill and the character data.
	/// </summary>
	public System.Collections.IEnumerator LearnSkill (System.Int32 skillCode, System.Int32 skillLevel, Action<LearnSkillResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/skills/learn";
		var args = new JsonData ();
		args ["skill_code"] = (JsonData)(System.Int32)(skillCode);
		args ["skill_level"] = (JsonData)(System.Int32)(skillLevel);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <LearnSkillResponse> ("LearnSkill", responseText, jsonData => new LearnSkillResponse {
				SkillInfo = SkillInfo.Create(jsonData.GetValueOrDefault("skillInfo")),
				CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// No fields are sent; the reply is read for a UserInfo under the userInfo key.
	/// </summary>
	public System.Collections.IEnumerator LeaveGuild (Action<LeaveGuildResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/guilds/leave";
		var args = new JsonData ();
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <LeaveGuildResponse> ("LeaveGuild", responseText, jsonData => new LeaveGuildResponse {
				UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// locked is sent as a JSON boolean, so the same call handles both true and false.
	/// </summary>
	public System.Collections.IEnumerator LockInventory (System.Int32 itemId, System.Boolean locked, Action<LockInventoryResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/inventory/lock";
		var args = new JsonData ();
		args ["item_id"] = (JsonData)(System.Int32)(itemId);
		// The Boolean cast selects LitJson's boolean conversion, so the value goes out as true or
		// false rather than as a number.
		args ["locked"] = (JsonData)(System.Boolean)(locked);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			// The factory sets no properties, so the object handed on carries no data read from
			// the reply.
			ParseResponse <LockInventoryResponse> ("LockInventory", responseText, jsonData => new LockInventoryResponse {
			}, success, error);
		}
	}
	
	/// <summary>
	/// Unlike the optional lists earlier in this file, receivedMailIds is converted without a null
	/// check, and its elements are non-nullable Int32. The reply's receivedMailInfos become a list
	/// through ReceivedMailInfo.CreateList.
	/// </summary>
	public System.Collections.IEnumerator LockReceivedMails (List<System.Int32> receivedMailIds, Action<LockReceivedMailsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/mails/lock_received_mails";
		var args = new JsonData ();
		args ["received_mail_ids"] = ToJson (receivedMailIds);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			ParseResponse <LockReceivedMailsResponse> ("LockReceivedMails", responseText, jsonData => new LockReceivedMailsResponse {
				ReceivedMailInfos = ReceivedMailInfo.CreateList(jsonData.GetValueOrDefault("receivedMailInfos")),
			}, success, error);
		}
	}
	
	/// <summary>
	/// Follows the same steps as LockReceivedMails for sent mail. The id list goes under
	/// sent_mail_ids, and the reply's sentMailInfos become SentMailInfo objects.
	/// </summary>
	public System.Collections.IEnumerator LockSentMails (List<System.Int32> sentMailIds, Action<LockSentMailsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, Action<System.Single> reportProgress)
	{
		var path = "/mails/lock_sent_mails";
		var args = new JsonData ();
		args ["sent_mail_ids"] = ToJson (sentMailIds);
	
		string responseText = null;
		string errorText = null;
		foreach (var step in PostTextFromWww (BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => responseText = x, x => errorText = x))
			yield return step;
		if (error == null)
			error = ErrorHandler;
		
		if (errorText != null) {
			error (RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson () + "\n" + errorText : string.Empty), null);
		} else {
			// The key read here, sentMailInfos, must match the name the server uses in its reply.
			// ParseResponse receives the key's value through the lambda and never sees the key
			// name itself.
			ParseResponse <LockSentMailsResponse> ("LockSentMails", responseText, jsonData => new LockSentMailsResponse {
				SentMailInfos = SentMailInfo.CreateList(jsonData.GetValueOrDefault("sentMailInfos")),
			}, success, error);
		}
	}
}

}
