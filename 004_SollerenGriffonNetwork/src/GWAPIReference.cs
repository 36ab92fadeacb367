/*
 * Wraps server endpoints as coroutines: each public method builds a LitJson argument object, posts
 * it through PostTextFromWww, and re-yields every step so the caller's coroutine runner drives the
 * request. The helper's two callbacks write into local text and errorText, and those two locals
 * are the only state carried from the download into result handling; neither is read until the
 * loop ends. A non-null errorText sends the caller's handler, or ErrorHandler when none was given,
 * a RESTART error. Otherwise the raw text goes to ParseResponse with a lambda that maps the
 * decoded JSON onto the method's response type. UpdateTicketToken is the only method here that
 * posts to BaseSecureUrl instead of BaseUrl.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace Solleren.Griffon.Network
{
	public partial class GWAPI : GWAPIInterface
	{
		/// <summary>
		/// Posts an empty argument object; the response factory ignores the parsed JSON and returns
		/// a response with no fields set.
		/// </summary>
		public IEnumerator StopRecruitingMember(Action<StopRecruitingMemberResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			// The path is kept in a local because it is used twice: once to build the request URL
			// and once in the debug error message, so both always show the same endpoint.
			string path = "/guilds/stop_recruiting_member";
			JsonData args = new JsonData();
			// Both start null and only the callbacks passed to PostTextFromWww change them.
			// Success is judged only by errorText staying null, so a request that sets neither
			// value still reaches ParseResponse, with null text.
			string text = null;
			string errorText = null;
			// Each step PostTextFromWww produces is yielded up unchanged, so the enclosing
			// coroutine pauses exactly as long as the request does. The cancellation and progress
			// callbacks are handed straight through without being wrapped.
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			// The fallback is resolved after the request finishes, so a null handler picks up
			// whatever ErrorHandler holds at that moment, not its value when the coroutine
			// started. The same resolved handler is then passed to ParseResponse.
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				// In a debug build the message is DefaultErrorMessage, then a newline, the full
				// URL, a space, the request JSON, another newline and the raw error text. In other
				// builds it is DefaultErrorMessage alone. The last argument is always null.
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				// The first argument is the method's name, passed as a plain string to
				// ParseResponse. The factory lambda receives the parsed JSON but reads nothing
				// from it here.
				this.ParseResponse<StopRecruitingMemberResponse>("StopRecruitingMember", text, jsonData => new StopRecruitingMemberResponse(), success, error);
			}
		}
		/// <summary>
		/// Registers a registration id with the common endpoint; the response carries no fields.
		/// </summary>
		public IEnumerator UpdateAndroidRegistrationId(string registrationId, Action<UpdateAndroidRegistrationIdResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/common/update_android_registration_id";
			JsonData args = new JsonData();
			// A null id leaves the registration_id key out of the request entirely, rather than
			// sending it with a null value.
			if (registrationId != null)
			{
				args["registration_id"] = registrationId;
			}
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<UpdateAndroidRegistrationIdResponse>("UpdateAndroidRegistrationId", text, jsonData => new UpdateAndroidRegistrationIdResponse(), success, error);
			}
		}
		public IEnumerator UpdateCaRewardUUID(string uuid, Action<UpdateCaRewardUUIDResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/common/update_ca_reward_uuid";
			JsonData args = new JsonData();
			// Unlike registrationId above, uuid is written without a null check.
			args["uuid"] = uuid;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<UpdateCaRewardUUIDResponse>("UpdateCaRewardUUID", text, jsonData => new UpdateCaRewardUUIDResponse(), success, error);
			}
		}
		public IEnumerator UpdateTicketToken(string token, Action<UpdateTicketTokenResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/common/update_ticket_token";
			JsonData args = new JsonData();
			args["token"] = token;
			string text = null;
			string errorText = null;
			// BaseSecureUrl is used here and again in the debug message below, so the reported URL
			// matches the one actually posted to.
			foreach (object step in this.PostTextFromWww(this.BaseSecureUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseSecureUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<UpdateTicketTokenResponse>("UpdateTicketToken", text, jsonData => new UpdateTicketTokenResponse(), success, error);
			}
		}
		/// <summary>
		/// Sends a three-part version and reads back the same three numbers plus a flag stored in
		/// E.
		/// </summary>
		public IEnumerator Version(int major, int minor, int revision, Action<VersionResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/common/version";
			JsonData args = new JsonData();
			// All three parts are always sent as JSON numbers; none of them is optional.
			args["major"] = major;
			args["minor"] = minor;
			args["revision"] = revision;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				// Each property is filled from the lower-case key of the same name, and key e
				// becomes the bool E. The values are cast directly, so a key whose JSON type
				// differs from the cast target is not converted.
				this.ParseResponse<VersionResponse>("Version", text, jsonData => new VersionResponse
				{
					Major = (int)jsonData.GetValueOrDefault("major"),
					Minor = (int)jsonData.GetValueOrDefault("minor"),
					Revision = (int)jsonData.GetValueOrDefault("revision"),
					E = (bool)jsonData.GetValueOrDefault("e")
				}, success, error);
			}
		}
		public IEnumerator AcceptGuildMerger(int notificationId, Action<AcceptGuildMergerResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/guilds/accept_guild_merger";
			JsonData args = new JsonData();
			// The notification id is the only argument sent; the response has no fields.
			args["notification_id"] = notificationId;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<AcceptGuildMergerResponse>("AcceptGuildMerger", text, jsonData => new AcceptGuildMergerResponse(), success, error);
			}
		}
		public IEnumerator AcceptIncomingFriendRequest(int friendId, Action<AcceptIncomingFriendRequestResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/friends/accept_incoming_request";
			JsonData args = new JsonData();
			// Posts friend_id to the friends endpoint; the response factory sets nothing.
			args["friend_id"] = friendId;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<AcceptIncomingFriendRequestResponse>("AcceptIncomingFriendRequest", text, jsonData => new AcceptIncomingFriendRequestResponse(), success, error);
			}
		}
		public IEnumerator AcceptInvitation(int guildId, Action<AcceptInvitationResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/guilds/accept_invitation";
			JsonData args = new JsonData();
			args["guild_id"] = guildId;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				// Three nested objects are built by their own Create methods from the keys
				// userInfo, guildInfo and masterInfo. The master is parsed with MemberInfo, not
				// UserInfo.
				this.ParseResponse<AcceptInvitationResponse>("AcceptInvitation", text, jsonData => new AcceptInvitationResponse
				{
					UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
					GuildInfo = GuildInfo.Create(jsonData.GetValueOrDefault("guildInfo")),
					MasterInfo = MemberInfo.Create(jsonData.GetValueOrDefault("masterInfo"))
				}, success, error);
			}
		}
		/// <summary>
		/// Takes no request arguments, but returns the same three nested objects as
		/// AcceptInvitation.
		/// </summary>
		public IEnumerator AcceptOffer(Action<AcceptOfferResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/guilds/accept_offer";
			JsonData args = new JsonData();
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<AcceptOfferResponse>("AcceptOffer", text, jsonData => new AcceptOfferResponse
				{
					UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
					GuildInfo = GuildInfo.Create(jsonData.GetValueOrDefault("guildInfo")),
					MasterInfo = MemberInfo.Create(jsonData.GetValueOrDefault("masterInfo"))
				}, success, error);
			}
		}
		public IEnumerator AcceptQuest(int? questCode, int difficulty, Action<AcceptQuestResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/quests/accept";
			JsonData args = new JsonData();
			// When questCode is null the quest_code key is omitted, while difficulty is always
			// written. For example, questCode null and difficulty 2 produce a request holding only
			// difficulty.
			if (questCode.HasValue)
			{
				args["quest_code"] = questCode.Value;
			}
			args["difficulty"] = difficulty;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<AcceptQuestResponse>("AcceptQuest", text, jsonData => new AcceptQuestResponse(), success, error);
			}
		}
		public IEnumerator AcceptTransfer(int userId, Action<AcceptTransferResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/guilds/accept_transfer";
			JsonData args = new JsonData();
			args["user_id"] = userId;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				// Only the guild and the joined member are read from the response; the key for the
				// member is joinedMemberInfo.
				this.ParseResponse<AcceptTransferResponse>("AcceptTransfer", text, jsonData => new AcceptTransferResponse
				{
					GuildInfo = GuildInfo.Create(jsonData.GetValueOrDefault("guildInfo")),
					JoinedMemberInfo = MemberInfo.Create(jsonData.GetValueOrDefault("joinedMemberInfo"))
				}, success, error);
			}
		}
		public IEnumerator AnswerEnquete(int? enqueteAge, int? enqueteStyle, int? enqueteTime, Action<AnswerEnqueteResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/users/answer_enquete";
			JsonData args = new JsonData();
			// Each of the three answers is omitted independently when it has no value. For
			// example, age 3, style null and time 1 produce enquete_age and enquete_time only. All
			// three null leaves the argument object empty.
			if (enqueteAge.HasValue)
			{
				args["enquete_age"] = enqueteAge.Value;
			}
			if (enqueteStyle.HasValue)
			{
				args["enquete_style"] = enqueteStyle.Value;
			}
			if (enqueteTime.HasValue)
			{
				args["enquete_time"] = enqueteTime.Value;
			}
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<AnswerEnqueteResponse>("AnswerEnquete", text, jsonData => new AnswerEnqueteResponse(), success, error);
			}
		}
		public IEnumerator ApplyGuildMerger(int guildId, int notificationId, Action<ApplyGuildMergerResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/guilds/apply_guild_merger";
			JsonData args = new JsonData();
			// Both ids are always sent together; the response carries only the guild, built by
			// GuildInfo.Create.
			args["guild_id"] = guildId;
			args["notification_id"] = notificationId;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<ApplyGuildMergerResponse>("ApplyGuildMerger", text, jsonData => new ApplyGuildMergerResponse
				{
					GuildInfo = GuildInfo.Create(jsonData.GetValueOrDefault("guildInfo"))
				}, success, error);
			}
		}
		public IEnumerator ApplyTransfer(int guildId, Action<ApplyTransferResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/guilds/apply_transfer";
			JsonData args = new JsonData();
			// Sends guild_id and discards the response body, since the factory sets no fields.
			args["guild_id"] = guildId;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<ApplyTransferResponse>("ApplyTransfer", text, jsonData => new ApplyTransferResponse(), success, error);
			}
		}
		public IEnumerator AppointSuccessor(int userId, Action<AppointSuccessorResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			// The endpoint path is /guilds/appoint, while the method name and the label passed to
			// ParseResponse are AppointSuccessor.
			string path = "/guilds/appoint";
			JsonData args = new JsonData();
			args["user_id"] = userId;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<AppointSuccessorResponse>("AppointSuccessor", text, jsonData => new AppointSuccessorResponse(), success, error);
			}
		}
		public IEnumerator BanishMember(int userId, Action<BanishMemberResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/guilds/banish";
			JsonData args = new JsonData();
			// The banished member is identified by user_id. The response returns the guild and a
			// member list.
			args["user_id"] = userId;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				this.ParseResponse<BanishMemberResponse>("BanishMember", text, jsonData => new BanishMemberResponse
				{
					GuildInfo = GuildInfo.Create(jsonData.GetValueOrDefault("guildInfo")),
					MemberInfos = MemberInfo.CreateList(jsonData.GetValueOrDefault("memberInfos"))
				}, success, error);
			}
		}
		public IEnumerator BuyItem(int code, int count, Action<BuyItemResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			string path = "/shop/buy_item";
			JsonData args = new JsonData();
			// code and count are both required, so the request always carries exactly these two
			// keys.
			args["code"] = code;
			args["count"] = count;
			string text = null;
			string errorText = null;
			foreach (object step in this.PostTextFromWww(this.BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
			{
				yield return step;
			}
			if (error == null)
			{
				error = this.ErrorHandler;
			}
			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + this.BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			}
			else
			{
				// The response key stackeItemInfos is matched literally, so the string here must
				// match what the server sends. Each nested part is parsed by its own Create or
				// CreateList helper.
				this.ParseResponse<BuyItemResponse>("BuyItem", text, jsonData => new BuyItemResponse
				{
					UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
					StackeItemInfos = StackedItemInfo.CreateList(jsonData.GetValueOrDefault("stackeItemInfos")),
					StockInfo = StockInfo.Create(jsonData.GetValueOrDefault("stockInfo"))
				}, success, error);
			}
		}
	}
}
