/*
 * Wraps a set of server endpoints as Unity-style coroutines, each of which posts one JSON request
 * and hands a typed response to a callback. Every method follows the same sequence: build a
 * JsonData argument object from its parameters, and drive PostTextFromWww to its end by
 * re-yielding its steps. It then falls back to ErrorHandler when no error callback was given.
 * Last, it either reports a transport failure with the RESTART code or passes the reply text to
 * ParseResponse, along with a lambda that maps camelCase JSON keys onto the response object.
 * Results and failures come back only through the success and error callbacks, never as return
 * values, so the caller must run the enumerator to its end to get either.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
	public partial class GWAPI : GWAPIInterface
	{
		#region	Methods
		
		/// <summary>
		/// Posts the received mail ids and, on success, builds a response from six reply keys
		/// covering mail, items, stacked items, user, error message and tutorial progress. The
		/// throwIfCancelRequested and reportProgress delegates go straight to PostTextFromWww, so
		/// cancellation and progress behave however that method handles them.
		/// </summary>
		public IEnumerator ReceivePresents(List<int> receivedMailIds, Action<ReceivePresentsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			// The path is joined to BaseUrl both for the request and again in the debug error
			// message, so this one constant keeps the two in step.
			const string	path				= "/mails/receive_presents";
			
			// A new argument object per call, so nothing from an earlier request carries over.
			var				args				= new JsonData();
			// ToJson<int> turns the list into a JsonData value placed under a snake_case key;
			// request keys here are snake_case while the reply keys read below are camelCase.
			args["received_mail_ids"]			= ToJson<int>(receivedMailIds);
			
			// Both start null and are filled only through the two callbacks given to
			// PostTextFromWww; the branch below looks only at errorText, so a non-null errorText
			// wins even if text was also set.
			string			text				= null;
			string			errorText			= null;
			// Re-yielding each step of the inner enumerator lets the caller's coroutine runner
			// advance the request frame by frame; nothing after this loop runs until that
			// enumerator is exhausted.
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			// The fallback is picked after the transfer, and the same handler is later given to
			// ParseResponse, so a null error argument reaches neither failure path.
			if (error == null)
				error							= ErrorHandler;
			
			// Transport failures always use RESTART and a null third argument. In debug builds
			// (Debug.isDebugBuild, true in the Unity editor and development builds) the message
			// also gets the URL, the serialized body and the raw error, e.g. DefaultErrorMessage +
			// "\n" + BaseUrl + "/mails/receive_presents {\"received_mail_ids\":[3,7]}\n" +
			// errorText; other builds show only DefaultErrorMessage.
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("ReceivePresents", text,
							  jsonData =>
							  new ReceivePresentsResponse
							  {
				#pragma warning disable 0612
								ReceivedMailInfos			= ReceivedMailInfo.CreateList(jsonData.GetValueOrDefault("receivedMailInfos")),
								ItemInfos					= ItemInfo.CreateList(jsonData.GetValueOrDefault("itemInfos")),
				#pragma warning restore 0612
								StackedItemInfos			= StackedItemInfo.CreateList(jsonData.GetValueOrDefault("stackedItemInfos")),
								UserInfo					= UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
								ErrorMessage				= (string)jsonData.GetValueOrDefault("errorMessage"),
								TutorialProgressions		= TutorialProgression.CreateList(jsonData.GetValueOrDefault("tutorialProgressions")),
							  }, success, error);
		}

		/// <summary>
		/// Posts an empty argument object and splits the reply into guild entries and a separate
		/// masterInfos list, which is decoded with MemberInfo.CreateList, the same factory
		/// RecommendedUsers uses.
		/// </summary>
		public IEnumerator RecommendedGuilds(Action<RecommendedGuildsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/guilds/recommended";
			
			var				args				= new JsonData();
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RecommendedGuilds", text,
							  jsonData =>
							  new RecommendedGuildsResponse
							  {
								GuildInfos					= GuildInfo.CreateList(jsonData.GetValueOrDefault("guildInfos")),
								MasterInfos					= MemberInfo.CreateList(jsonData.GetValueOrDefault("masterInfos")),
							  }, success, error);
		}

		/// <summary>
		/// Same flow as RecommendedGuilds with an empty request; only memberInfos is read, with the
		/// obsolete-member warning suppressed around that assignment as in ReceivePresents.
		/// </summary>
		public IEnumerator RecommendedUsers(Action<RecommendedUsersResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/users/recommended";
			
			var				args				= new JsonData();
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RecommendedUsers", text,
							  jsonData =>
							  new RecommendedUsersResponse
							  {
				#pragma warning disable 0612
								MemberInfos					= MemberInfo.CreateList(jsonData.GetValueOrDefault("memberInfos")),
				#pragma warning restore 0612
							  }, success, error);
		}

		/// <summary>
		/// Sends one id under friend_id. No property of the response is filled, so success receives
		/// an empty object and only signals that ParseResponse took its success path.
		/// </summary>
		public IEnumerator RefuseIncomingFriendRequest(int friendId, Action<RefuseIncomingFriendRequestResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/friends/refuse_incoming_request";
			
			var				args				= new JsonData();
			args["friend_id"]					= friendId;
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RefuseIncomingFriendRequest", text,
							  jsonData =>
							  new RefuseIncomingFriendRequestResponse
							  {
							  }, success, error);
		}

		/// <summary>
		/// Sends job_code; as with RefuseIncomingFriendRequest, the reply maps to an object with
		/// nothing assigned from the JSON.
		/// </summary>
		public IEnumerator RegisterAsSwitchableJob(int jobCode, Action<RegisterAsSwitchableJobResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/characters/register_as_switchable_job";
			
			var				args				= new JsonData();
			args["job_code"]					= jobCode;
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RegisterAsSwitchableJob", text,
							  jsonData =>
							  new RegisterAsSwitchableJobResponse
							  {
							  }, success, error);
		}

		/// <summary>
		/// The only method here that posts to BaseSecureUrl instead of BaseUrl; it sends no
		/// arguments and reads back a single accountToken string.
		/// </summary>
		public IEnumerator RegisterUser(Action<RegisterUserResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/users/register";
			
			var				args				= new JsonData();
			
			string			text				= null;
			string			errorText			= null;
			// The debug message on the error path rebuilds the address from BaseSecureUrl on its
			// own, so a change to this URL must be made there as well.
			foreach (var _ in PostTextFromWww(BaseSecureUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseSecureUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RegisterUser", text,
							  jsonData =>
							  new RegisterUserResponse
							  {
								AccountToken				= (string)jsonData.GetValueOrDefault("accountToken"),
							  }, success, error);
		}

		/// <summary>
		/// Identifies the merger by notification_id rather than by a guild id, and reads nothing
		/// from the reply.
		/// </summary>
		public IEnumerator RejectGuildMerger(int notificationId, Action<RejectGuildMergerResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/guilds/reject_guild_merger";
			
			var				args				= new JsonData();
			args["notification_id"]				= notificationId;
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RejectGuildMerger", text,
							  jsonData =>
							  new RejectGuildMergerResponse
							  {
							  }, success, error);
		}

		/// <summary>
		/// Sends the guild id under guild_id; success receives a response object with no fields
		/// set.
		/// </summary>
		public IEnumerator RejectInvitation(int guildId, Action<RejectInvitationResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/guilds/reject_invitation";
			
			var				args				= new JsonData();
			args["guild_id"]					= guildId;
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RejectInvitation", text,
							  jsonData =>
							  new RejectInvitationResponse
							  {
							  }, success, error);
		}

		/// <summary>
		/// Posts with no arguments and reads back userInfo through UserInfo.Create, the same
		/// factory ReceivePresents uses for that key.
		/// </summary>
		public IEnumerator RejectOffer(Action<RejectOfferResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/guilds/reject_offer";
			
			var				args				= new JsonData();
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RejectOffer", text,
							  jsonData =>
							  new RejectOfferResponse
							  {
								UserInfo					= UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
							  }, success, error);
		}

		/// <summary>
		/// Sends user_id; the reply fills no properties, so success acts only as a completion
		/// signal.
		/// </summary>
		public IEnumerator RejectTransfer(int userId, Action<RejectTransferResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/guilds/reject_transfer";
			
			var				args				= new JsonData();
			args["user_id"]						= userId;
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RejectTransfer", text,
							  jsonData =>
							  new RejectTransferResponse
							  {
							  }, success, error);
		}

		/// <summary>
		/// Sends character_id and reads back one characterInfo, decoded with CharacterInfo.Create
		/// as ResetSkill also does.
		/// </summary>
		public IEnumerator RemoveCharacter(int characterId, Action<RemoveCharacterResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/characters/remove";
			
			var				args				= new JsonData();
			args["character_id"]				= characterId;
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RemoveCharacter", text,
							  jsonData =>
							  new RemoveCharacterResponse
							  {
								CharacterInfo				= CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo")),
							  }, success, error);
		}

		/// <summary>
		/// Sends a category and a list of mail ids in one request; the reply's receivedMailInfos,
		/// the same key ReceivePresents reads, becomes the result list.
		/// </summary>
		public IEnumerator RemoveReceivedMails(int mailCategory, List<int> receivedMailIds, Action<RemoveReceivedMailsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/mails/remove_received_mails";
			
			var				args				= new JsonData();
			// The category is passed through as a plain int; no range check is made here, so any
			// value reaches the server unchanged.
			args["mail_category"]				= mailCategory;
			args["received_mail_ids"]			= ToJson<int>(receivedMailIds);
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RemoveReceivedMails", text,
							  jsonData =>
							  new RemoveReceivedMailsResponse
							  {
								ReceivedMailInfos			= ReceivedMailInfo.CreateList(jsonData.GetValueOrDefault("receivedMailInfos")),
							  }, success, error);
		}

		/// <summary>
		/// Sent-mail counterpart of RemoveReceivedMails: ids go under sent_mail_ids, and the
		/// reply's sentMailInfos becomes the result list.
		/// </summary>
		public IEnumerator RemoveSentMails(List<int> sentMailIds, Action<RemoveSentMailsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/mails/remove_sent_mails";
			
			var				args				= new JsonData();
			args["sent_mail_ids"]				= ToJson<int>(sentMailIds);
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RemoveSentMails", text,
							  jsonData =>
							  new RemoveSentMailsResponse
							  {
								SentMailInfos				= SentMailInfo.CreateList(jsonData.GetValueOrDefault("sentMailInfos")),
							  }, success, error);
		}

		/// <summary>
		/// Posts an empty request to the npcrental path and decodes friendInfos, again inside the
		/// obsolete-member warning suppression.
		/// </summary>
		public IEnumerator RentableFriends(Action<RentableFriendsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/npcrental/rentable_friends";
			
			var				args				= new JsonData();
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RentableFriends", text,
							  jsonData =>
							  new RentableFriendsResponse
							  {
				#pragma warning disable 0612
								FriendInfos					= FriendInfo.CreateList(jsonData.GetValueOrDefault("friendInfos")),
				#pragma warning restore 0612
							  }, success, error);
		}

		/// <summary>
		/// Reads two numbers with explicit int casts on the JsonData values, which is LitJson's
		/// explicit conversion, so each reply value must be a JSON integer for the cast to succeed.
		/// </summary>
		public IEnumerator RentedStatus(Action<RentedStatusResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/npcrental/rented_status";
			
			var				args				= new JsonData();
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RentedStatus", text,
							  jsonData =>
							  new RentedStatusResponse
							  {
								RentalCount					= (int)jsonData.GetValueOrDefault("rentalCount"),
								RarePoint					= (int)jsonData.GetValueOrDefault("rarePoint"),
							  }, success, error);
		}

		/// <summary>
		/// Posts with no arguments and reads three keys: characterInfo, skillInfos as a list, and
		/// stackedItemInfo as a single entry through Create rather than the CreateList used in
		/// ReceivePresents.
		/// </summary>
		public IEnumerator ResetSkill(Action<ResetSkillResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/characters/reset_skill";
			
			var				args				= new JsonData();
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("ResetSkill", text,
							  jsonData =>
							  new ResetSkillResponse
							  {
								CharacterInfo				= CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo")),
								SkillInfos					= SkillInfo.CreateList(jsonData.GetValueOrDefault("skillInfos")),
								StackedItemInfo				= StackedItemInfo.Create(jsonData.GetValueOrDefault("stackedItemInfo")),
							  }, success, error);
		}

		/// <summary>
		/// Sends master_achievement_code and reads nothing from the reply, so the response object
		/// carries no data and success serves only as a completion signal.
		/// </summary>
		public IEnumerator RewardAchievement(int masterAchievementCode, Action<RewardAchievementResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			const string	path				= "/users/reward_achievement";
			
			var				args				= new JsonData();
			args["master_achievement_code"]		= masterAchievementCode;
			
			string			text				= null;
			string			errorText			= null;
			foreach (var _ in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
				yield return _;
			
			if (error == null)
				error							= ErrorHandler;
			
			if (errorText != null)
				error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
			else
				ParseResponse("RewardAchievement", text,
							  jsonData =>
							  new RewardAchievementResponse
							  {
							  }, success, error);
		}

		#endregion
	}
}
