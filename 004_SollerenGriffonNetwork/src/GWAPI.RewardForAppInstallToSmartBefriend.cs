/*
 * Wraps a set of server endpoints as coroutine methods on the partial GWAPI class, one method per
 * endpoint, all following the same sequence. Each method builds a LitJson object of arguments,
 * adding optional ones only when a value is supplied. It then steps through PostTextFromWww
 * against BaseUrl plus a fixed path with authorization on, re-yielding every item so that the
 * caller's coroutine runner drives the request. Results reach the caller only through callbacks: a
 * transport error goes to the caller's handler, or to ErrorHandler, with GWAPI.RESTART, and
 * otherwise the text goes to ParseResponse with a factory that maps the parsed JSON to a typed
 * response. No state is kept between calls except the GWAPI members that each method reads.
 */
namespace Solleren.Griffon.Network
{
	public partial class GWAPI : GWAPIInterface
	{
		/// <summary>
		/// Posts with no arguments. args stays empty but is still passed to the request and, in
		/// debug builds, printed into the error text, like in every other method here.
		/// </summary>
		public System.Collections.IEnumerator RewardForAppInstall(System.Action<RewardForAppInstallResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/common/reward_for_app_install";
			{
				var args = new LitJson.JsonData();
				string text = null;
				string errorText = null;
				// Iterating PostTextFromWww and re-yielding each item suspends this coroutine for
				// as long as the request runs. Only after the loop ends have the success and error
				// lambdas had their chance to fill text or errorText, so every check below must
				// come after the loop.
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				// The fallback is applied after the request has finished. A null handler passed in
				// is replaced by the instance ErrorHandler, both for the transport error below and
				// for the handler given to ParseResponse.
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					// A transport error is always reported with GWAPI.RESTART and a null third
					// argument. Release builds get only DefaultErrorMessage. Debug builds append a
					// newline, the full URL, a space, the JSON of args, another newline and the
					// raw error text.
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					// Leaving here means ParseResponse is never reached, so a failed request hands
					// nothing to success from this call.
					yield break;
				}
				// The first argument matches the method name. The factory reads no field from
				// jsonData, so the response object it builds has no properties set.
				ParseResponse("RewardForAppInstall", text, jsonData => new RewardForAppInstallResponse
				{
				}, success, error);
			}
		}
		/// <summary>
		/// Looks up players by invitation code. invitationCode is written into args with no null
		/// check, unlike the optional strings in SearchGuilds.
		/// </summary>
		public System.Collections.IEnumerator SearchForFriends(string invitationCode, System.Action<SearchForFriendsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/friends/search";
			{
				var args = new LitJson.JsonData();
				args["invitation_code"] = invitationCode;
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// friendInfos is read through GetValueOrDefault rather than the indexer, and the
				// result goes straight to FriendInfo.CreateList.
				ParseResponse("SearchForFriends", text, jsonData => new SearchForFriendsResponse
				{
					FriendInfos = FriendInfo.CreateList(jsonData.GetValueOrDefault("friendInfos")),
				}, success, error);
			}
		}
		/// <summary>
		/// The three enquete values are required ints and are always sent. rank and name act as
		/// optional filters.
		/// </summary>
		public System.Collections.IEnumerator SearchGuilds(int enqueteAge, int enqueteStyle, int enqueteTime, int? rank, string name, System.Action<SearchGuildsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/guilds/search";
			{
				var args = new LitJson.JsonData();
				args["enquete_age"] = enqueteAge;
				args["enquete_style"] = enqueteStyle;
				args["enquete_time"] = enqueteTime;
				// rank and name become keys only when they are given, so a missing value leaves
				// the key out of the body instead of sending it empty. For example, (1, 2, 3,
				// null, "abc") yields enquete_age 1, enquete_style 2, enquete_time 3 and name
				// "abc", with no rank key.
				if (rank.HasValue)
				{
					args["rank"] = rank.Value;
				}
				if (name != null)
				{
					args["name"] = name;
				}
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// Two separate lists are read from one response: guildInfos through
				// GuildInfo.CreateList, and masterInfos through MemberInfo.CreateList.
				ParseResponse("SearchGuilds", text, jsonData => new SearchGuildsResponse
				{
					GuildInfos = GuildInfo.CreateList(jsonData.GetValueOrDefault("guildInfos")), 
					MasterInfos = MemberInfo.CreateList(jsonData.GetValueOrDefault("masterInfos")), 
				}, success, error);
			}
		}
		/// <summary>
		/// Filters rooms by quest codes, room states and optionally difficulties. The difficulties
		/// list holds int?, so single entries may be null.
		/// </summary>
		public System.Collections.IEnumerator SearchRooms(System.Collections.Generic.List<int> questCodes, System.Collections.Generic.List<int> roomStates, System.Collections.Generic.List<int?> difficulties, System.Action<SearchRoomsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			// Unlike the other paths here, this one ends with a slash. It is appended to BaseUrl
			// exactly as written.
			var path = "/rooms/search/";
			{
				var args = new LitJson.JsonData();
				// questCodes and roomStates go through ToJson with no null check, so both keys are
				// always present. difficulties is added only when the list itself is non-null.
				args["quest_codes"] = ToJson(questCodes);
				args["room_states"] = ToJson(roomStates);
				if (difficulties != null)
				{
					args["difficulties"] = ToJson(difficulties);
				}
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// Several rooms come back under roomInfos and are built with RoomInfo.CreateList.
				ParseResponse("SearchRooms", text, jsonData => new SearchRoomsResponse
				{
					RoomInfos = RoomInfo.CreateList(jsonData.GetValueOrDefault("roomInfos")), 
				}, success, error);
			}
		}
		/// <summary>
		/// Finds a room from a token string. roomToken is written into args with no null check.
		/// </summary>
		public System.Collections.IEnumerator SearchRoomsByToken(string roomToken, System.Action<SearchRoomsByTokenResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/rooms/search_rooms_by_token";
			{
				var args = new LitJson.JsonData();
				args["room_token"] = roomToken;
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// Unlike SearchRooms, this response carries a single room under roomInfo, built
				// with RoomInfo.Create rather than CreateList.
				ParseResponse("SearchRoomsByToken", text, jsonData => new SearchRoomsByTokenResponse
				{
					RoomInfo = RoomInfo.Create(jsonData.GetValueOrDefault("roomInfo")), 
				}, success, error);
			}
		}
		/// <summary>
		/// Searches users by name. Matches come back as MemberInfo entries, the same type used for
		/// guild masters and mail recipients.
		/// </summary>
		public System.Collections.IEnumerator SearchUsers(string name, System.Action<SearchUsersResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/users/search";
			{
				var args = new LitJson.JsonData();
				// name is assigned even when it is null, unlike the null-guarded name key in
				// SearchGuilds.
				args["name"] = name;
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				ParseResponse("SearchUsers", text, jsonData => new SearchUsersResponse
				{
					MemberInfos = MemberInfo.CreateList(jsonData.GetValueOrDefault("memberInfos")), 
				}, success, error);
			}
		}
		/// <summary>
		/// Sends only character_id. The caller learns of success or failure, but gets no data back.
		/// </summary>
		public System.Collections.IEnumerator SelectCharacter(int characterId, System.Action<SelectCharacterResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/characters/select";
			{
				var args = new LitJson.JsonData();
				args["character_id"] = characterId;
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// The factory sets no property, so the response object has no fields filled in.
				ParseResponse("SelectCharacter", text, jsonData => new SelectCharacterResponse
				{
				}, success, error);
			}
		}
		/// <summary>
		/// Both drewAt and rarity are required ints and are always written to args.
		/// </summary>
		public System.Collections.IEnumerator SellDrewItems(int drewAt, int rarity, System.Action<SellDrewItemsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/lot/sell_drew_items";
			{
				var args = new LitJson.JsonData();
				args["drew_at"] = drewAt;
				args["rarity"] = rarity;
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// goldIncome is cast to int from GetValueOrDefault. deletedItemIds is checked with
				// ContainsKey first, and when the key is absent the property is null rather than
				// an empty list. When it is present, the node is turned back into JSON text and
				// mapped by LitJson.JsonMapper into a List<int?>, so JSON null entries become null
				// elements: [3, null, 7] gives 3, null, 7.
				ParseResponse("SellDrewItems", text, jsonData => new SellDrewItemsResponse
				{
					GoldIncome = (int)jsonData.GetValueOrDefault("goldIncome"), 
					DeletedItemIds = jsonData.ContainsKey("deletedItemIds") ? LitJson.JsonMapper.ToObject<System.Collections.Generic.List<int?>>(jsonData["deletedItemIds"].ToJson()) : null, 
				}, success, error);
			}
		}
		/// <summary>
		/// Sells the listed inventory items in one request and gets back a single total.
		/// </summary>
		public System.Collections.IEnumerator SellInventory(System.Collections.Generic.List<int> itemIds, System.Action<SellInventoryResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/inventory/sell";
			{
				var args = new LitJson.JsonData();
				// itemIds is serialised with no null check, so the item_ids key is always present.
				args["item_ids"] = ToJson(itemIds);
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// salePrice is the only value read back, cast to int.
				ParseResponse("SellInventory", text, jsonData => new SellInventoryResponse
				{
					SalePrice = (int)jsonData.GetValueOrDefault("salePrice"), 
				}, success, error);
			}
		}
		/// <summary>
		/// Sends friend_id to the request path. SmartBefriend sends the same key to a different
		/// path.
		/// </summary>
		public System.Collections.IEnumerator SendFriendRequest(int friendId, System.Action<SendFriendRequestResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/friends/request";
			{
				var args = new LitJson.JsonData();
				args["friend_id"] = friendId;
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// The factory sets no property, so the response object has no fields filled in.
				ParseResponse("SendFriendRequest", text, jsonData => new SendFriendRequestResponse
				{
				}, success, error);
			}
		}
		/// <summary>
		/// Sends user_id to the guild invitation path and gets no data back.
		/// </summary>
		public System.Collections.IEnumerator SendInvitation(int userId, System.Action<SendInvitationResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/guilds/send_invitation";
			{
				var args = new LitJson.JsonData();
				args["user_id"] = userId;
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				ParseResponse("SendInvitation", text, jsonData => new SendInvitationResponse
				{
				}, success, error);
			}
		}
		/// <summary>
		/// receiverUserIds is the only required collection. Every other parameter is a nullable
		/// value or a string that may be left out.
		/// </summary>
		public System.Collections.IEnumerator SendMail(System.Collections.Generic.List<int> receiverUserIds, string subject, string content, int? presentItemId, int? presentStackedItemCode, int? presentStackedItemCount, int? presentCp, int? presentGold, int? replyTo, System.Action<SendMailResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/mails/send";
			{
				var args = new LitJson.JsonData();
				// receiver_user_ids is always sent, with no null check on the list.
				args["receiver_user_ids"] = ToJson(receiverUserIds);
				// Each optional field becomes a key only when it is non-null or HasValue. For
				// example, SendMail([5], "Hi", null, null, null, null, null, 100, null) sends
				// receiver_user_ids [5], subject "Hi" and present_gold 100, and nothing else.
				if (subject != null)
				{
					args["subject"] = subject;
				}
				if (content != null)
				{
					args["content"] = content;
				}
				if (presentItemId.HasValue)
				{
					args["present_item_id"] = presentItemId.Value;
				}
				if (presentStackedItemCode.HasValue)
				{
					args["present_stacked_item_code"] = presentStackedItemCode.Value;
				}
				if (presentStackedItemCount.HasValue)
				{
					args["present_stacked_item_count"] = presentStackedItemCount.Value;
				}
				if (presentCp.HasValue)
				{
					args["present_cp"] = presentCp.Value;
				}
				if (presentGold.HasValue)
				{
					args["present_gold"] = presentGold.Value;
				}
				// reply_to is optional here, unlike in SendMailToAdministration, where it is
				// always sent.
				if (replyTo.HasValue)
				{
					args["reply_to"] = replyTo.Value;
				}
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// Three parts are read independently: one SentMailInfo, a MemberInfo list and one
				// ReceivedMailInfo.
				ParseResponse("SendMail", text, jsonData => new SendMailResponse
				{
					SentMailInfo = SentMailInfo.Create(jsonData.GetValueOrDefault("sentMailInfo")), 
					MemberInfos = MemberInfo.CreateList(jsonData.GetValueOrDefault("memberInfos")), 
					ReceivedMailInfo = ReceivedMailInfo.Create(jsonData.GetValueOrDefault("receivedMailInfo")), 
				}, success, error);
			}
		}
		/// <summary>
		/// subject and content are optional, but replyTo is a plain int. The reply_to key is
		/// therefore always present, even when the caller passes 0.
		/// </summary>
		public System.Collections.IEnumerator SendMailToAdministration(string subject, string content, int replyTo, System.Action<SendMailToAdministrationResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/mails/send_to_admin";
			{
				var args = new LitJson.JsonData();
				if (subject != null)
				{
					args["subject"] = subject;
				}
				if (content != null)
				{
					args["content"] = content;
				}
				// Written unconditionally, because replyTo cannot be null.
				args["reply_to"] = replyTo;
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// Reads one SentMailInfo and one ReceivedMailInfo, but no member list, unlike
				// SendMail.
				ParseResponse("SendMailToAdministration", text, jsonData => new SendMailToAdministrationResponse
				{
					SentMailInfo = SentMailInfo.Create(jsonData.GetValueOrDefault("sentMailInfo")), 
					ReceivedMailInfo = ReceivedMailInfo.Create(jsonData.GetValueOrDefault("receivedMailInfo")), 
				}, success, error);
			}
		}
		/// <summary>
		/// All three avatar values are required ints and are always sent.
		/// </summary>
		public System.Collections.IEnumerator SetAvatarItems(int hairstyle, int haircolor, int face, System.Action<SetAvatarItemsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/characters/set_avatar_items";
			{
				var args = new LitJson.JsonData();
				args["hairstyle"] = hairstyle;
				args["haircolor"] = haircolor;
				args["face"] = face;
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// Both the user and the character are rebuilt from the response, so the caller can
				// refresh both from one reply.
				ParseResponse("SetAvatarItems", text, jsonData => new SetAvatarItemsResponse
				{
					UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")), 
					CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo")), 
				}, success, error);
			}
		}
		/// <summary>
		/// passiveSkills holds int?, so single slots may be null inside the list.
		/// </summary>
		public System.Collections.IEnumerator SetPassiveSkills(System.Collections.Generic.List<int?> passiveSkills, System.Action<SetPassiveSkillsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/characters/set_passive_skills";
			{
				var args = new LitJson.JsonData();
				// When the whole list is null, no passive_skills key is added and the body carries
				// no fields at all.
				if (passiveSkills != null)
				{
					args["passive_skills"] = ToJson(passiveSkills);
				}
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// Only the updated character is read back, through CharacterInfo.Create.
				ParseResponse("SetPassiveSkills", text, jsonData => new SetPassiveSkillsResponse
				{
					CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo")), 
				}, success, error);
			}
		}
		/// <summary>
		/// Sends the same friend_id key as SendFriendRequest, but to the smart_befriend path.
		/// </summary>
		public System.Collections.IEnumerator SmartBefriend(int friendId, System.Action<SmartBefriendResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/friends/smart_befriend";
			{
				var args = new LitJson.JsonData();
				args["friend_id"] = friendId;
				string text = null;
				string errorText = null;
				foreach (var item in PostTextFromWww(BaseUrl + path, authorization: true, args: args, throwIfCancelRequested: throwIfCancelRequested, reportProgress: reportProgress, success: x => text = x, error: x => errorText = x)) yield return item;
				error = error ?? ErrorHandler;
				if (errorText != null)
				{
					error(GWAPI.RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
					yield break;
				}
				// The factory sets no property, so the caller gets back a response with no fields
				// filled in.
				ParseResponse("SmartBefriend", text, jsonData => new SmartBefriendResponse
				{
				}, success, error);
			}
		}
	}
}
