/*
 * Wraps a set of server endpoints as coroutines; each one builds a JsonData body from its
 * arguments, posts it to BaseUrl plus a fixed path, and turns the reply into a typed response
 * object. Every method follows the same sequence: fill args, drive PostTextFromWww while
 * forwarding each yielded step to its own caller, then branch on whether the error callback fired.
 * A transport error goes to the error handler with RESTART and the default message, and success is
 * not called. Otherwise the raw text, a builder lambda, success and error are handed to
 * ParseResponse. Nothing is sent until the caller iterates the returned IEnumerator, and optional
 * arguments that are null are left out of the body instead of being sent as null.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
	public partial class GWAPI : GWAPIInterface
	{
		/// <summary>
		/// ルーム作成
		/// </summary>
		/// <param name="questCode">クエスト番号</param>
		/// <param name="difficulty">クエスト難易度</param>
		/// <param name="slotType">スロットタイプ</param>
		/// <param name="inviteCharacterIds">招待キャラクターIDリスト</param>
		public IEnumerator CreateRoom(int questCode, int difficulty, int slotType, List<int?> inviteCharacterIds, bool helpquest, System.Action<CreateRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			// Relative endpoint path; it is joined to BaseUrl for the request and again for the
			// debug error text, so both show the same URL.
			var path = "/rooms/create";
			// Request body; keys use snake_case here, while the reply keys read in the builder
			// below use camelCase.
			var args = new JsonData();
			args["quest_code"] = questCode;
			args["difficulty"] = difficulty;
			args["slot_type"] = slotType;
			// A null list leaves the invite_character_ids key out of the body entirely; an empty
			// list is still sent through ToJson.
			if (inviteCharacterIds != null)
			{
				args["invite_character_ids"] = ToJson(inviteCharacterIds);
			}
			// The helpquest flag is written unconditionally, so the server receives it as either
			// true or false.
			args["helpquest"] = helpquest;

			// Both locals start null and are captured by the two lambdas passed below, which is
			// how PostTextFromWww hands back its result; after the loop, a non-null errorText is
			// the only failure signal checked here.
			string recivedText = null;
			string errorText = null;

			// Each value PostTextFromWww yields is passed straight up, so the request advances
			// only as fast as the caller drives this enumerator; the cancel check and progress
			// reporter are forwarded unchanged.
			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			// The fallback is chosen after the request finishes, so both the transport-error
			// branch and ParseResponse receive this instance's ErrorHandler when the caller passed
			// null.
			if (error == null) error = this.ErrorHandler;

			// The error check comes before parsing, so a failed request never reaches
			// ParseResponse even if recivedText was also set.
			if (errorText != null)
			{
				// Release builds pass only DefaultErrorMessage. Debug builds append a newline, the
				// full URL, a space, the serialized args, another newline and errorText. For
				// example, questCode 3 yields BaseUrl + "/rooms/create {\"quest_code\":3,...}" in
				// the middle line.
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				// Ends the coroutine here, so success is never called after a transport error.
				yield break;
			}

			// The first argument labels the call for ParseResponse, and the lambda maps the parsed
			// reply's roomInfo and characterInfo into a CreateRoomResponse; success and error are
			// passed on for ParseResponse to use.
			ParseResponse("CreateRoom", recivedText, jsonData =>
				{
					return new CreateRoomResponse
					{
						RoomInfo = RoomInfo.Create(jsonData.GetValueOrDefault("roomInfo")),
						CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo"))
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// ルーム作成（チャンネルから）
		/// </summary>
		/// <param name="questCode">クエスト番号</param>
		/// <param name="difficulty">クエスト難易度</param>
		/// <param name="partyCharacterIds">パーティキャラクターIDリスト</param>
		/// <param name="slotType">スロットタイプ</param>
		/// <param name="inviteCharacterIds">招待キャラクターIDリスト</param>
		public IEnumerator CreateRoomFromChannel(int questCode, int difficulty, List<int?> partyCharacterIds, int slotType, List<int?> inviteCharacterIds, bool helpquest, System.Action<CreateRoomFromChannelResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			// Same flow as CreateRoom, posted to a different path and with an extra party list.
			var path = "/rooms/create_from_channel";
			var args = new JsonData();
			args["quest_code"] = questCode;
			args["difficulty"] = difficulty;
			// Handled like the invite list: a null partyCharacterIds drops the key, while an empty
			// list is sent.
			if (partyCharacterIds != null)
			{
				args["party_character_ids"] = ToJson(partyCharacterIds);
			}
			args["slot_type"] = slotType;
			if (inviteCharacterIds != null)
			{
				args["invite_character_ids"] = ToJson(inviteCharacterIds);
			}
			args["helpquest"] = helpquest;

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// The builder reads the same two reply keys as CreateRoom but produces the separate
			// CreateRoomFromChannelResponse type.
			ParseResponse("CreateRoomFromChannel", recivedText, jsonData =>
				{
					return new CreateRoomFromChannelResponse
					{
						RoomInfo = RoomInfo.Create(jsonData.GetValueOrDefault("roomInfo")),
						CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo"))
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// DEBUG：デバッグメニューからスタック物を配る
		/// </summary>
		/// <param name="stackedItemCode">スタックアイテムコード</param>
		/// <param name="count">個数</param>
		public IEnumerator DebugDistributeStackedItem(int stackedItemCode, int count, System.Action<DebugDistributeStackedItemResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			// Debug endpoint taking a stacked item code and a count; both are sent as given with
			// no range check on the client.
			var path = "/debug/stacked_item/distribute";
			var args = new JsonData();
			args["stacked_item_code"] = stackedItemCode;
			args["count"] = count;

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// StackeItemInfos is filled from the reply key spelled stackeItemInfos; the key string
			// must match the reply exactly for the list to be read.
			ParseResponse("DebugDistributeStackedItem", recivedText, jsonData =>
				{
					return new DebugDistributeStackedItemResponse
					{
						UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
						StackeItemInfos = StackedItemInfo.CreateList(jsonData.GetValueOrDefault("stackeItemInfos"))
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// Posts an empty JsonData body, since the method takes no request arguments; in debug
		/// builds the error text still includes args.ToJson() for that empty body.
		/// </summary>
		public IEnumerator DebugJoinGuildBattleRoom(System.Action<DebugJoinGuildBattleRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/debug/guildbattle/join";
			var args = new JsonData();

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// Token is read with an explicit JsonData-to-string conversion, and Info is built from
			// the reply's info object.
			ParseResponse("DebugJoinGuildBattleRoom", recivedText, jsonData =>
				{
					return new DebugJoinGuildBattleRoomResponse
					{
						Token = (string)jsonData.GetValueOrDefault("token"),
						Info = RoomInfo.Create(jsonData.GetValueOrDefault("info"))
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// Identical to DebugJoinGuildBattleRoom except for the path and the response type, which
		/// carries the same Token and Info fields.
		/// </summary>
		public IEnumerator DebugJoinPvPRoom(System.Action<DebugJoinPvPRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/debug/pvp/join";
			var args = new JsonData();

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			ParseResponse("DebugJoinPvPRoom", recivedText, jsonData =>
				{
					return new DebugJoinPvPRoomResponse
					{
						Token = (string)jsonData.GetValueOrDefault("token"),
						Info = RoomInfo.Create(jsonData.GetValueOrDefault("info"))
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// DEBUG：デバッグログイン
		/// </summary>
		/// <param name="loginId">ログインID</param>
		/// <param name="deviceSystem">デバイスのOS</param>
		/// <param name="deviceModel">デバイスモデル</param>
		/// <param name="platform">プラットフォーム</param>
		public IEnumerator DebugLogin(string loginId, string deviceSystem, string deviceModel, int? platform, System.Action<DebugLoginResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/debug/login";
			var args = new JsonData();
			// login_id is written without a null check, unlike the three optional device fields
			// below.
			args["login_id"] = loginId;
			if (deviceSystem != null)
			{
				args["device_system"] = deviceSystem;
			}
			if (deviceModel != null)
			{
				args["device_model"] = deviceModel;
			}
			// platform is a nullable int; its Value is unwrapped only when present, so an absent
			// platform omits the key rather than sending null.
			if (platform != null)
			{
				args["platform"] = platform.Value;
			}

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// Builds a seven-field response: the token string, user info, the single transfer
			// guild and its master, plus parallel invitation guild and master lists and the
			// stacked item list.
			ParseResponse("DebugLogin", recivedText, jsonData =>
				{
					return new DebugLoginResponse
					{
						Token = (string)jsonData.GetValueOrDefault("token"),
						UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
						TransferGuildInfo = GuildInfo.Create(jsonData.GetValueOrDefault("transferGuildInfo")),
						TransferGuildMasterInfo = MemberInfo.Create(jsonData.GetValueOrDefault("transferGuildMasterInfo")),
						InvitationGuildInfos = GuildInfo.CreateList(jsonData.GetValueOrDefault("invitationGuildInfos")),
						InvitationGuildMasterInfos = MemberInfo.CreateList(jsonData.GetValueOrDefault("invitationGuildMasterInfos")),
						StackeItemInfos = StackedItemInfo.CreateList(jsonData.GetValueOrDefault("stackeItemInfos"))
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// DEBUG：プレイヤー名の更新
		/// </summary>
		/// <param name="name">プレイヤー名</param>
		public IEnumerator DebugUpdateUser(string name, System.Action<DebugUpdateUserResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/debug/user/update";
			var args = new JsonData();
			// When name is null the body stays an empty object, and the request is still posted.
			if (name != null)
			{
				args["name"] = name;
			}

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			ParseResponse("DebugUpdateUser", recivedText, jsonData =>
				{
					return new DebugUpdateUserResponse
					{
						UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo"))
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// 掲示板の削除
		/// </summary>
		/// <param name="boardId">掲示板ID</param>
		public IEnumerator DeleteBoard(string boardId, System.Action<DeleteBoardResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/guilds/delete_board";
			var args = new JsonData();
			// board_id is written as given; no client-side check is made on the string.
			args["board_id"] = boardId;

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// The builder ignores jsonData and returns an empty DeleteBoardResponse; the reply
			// still goes through ParseResponse together with the success and error callbacks.
			ParseResponse("DeleteBoard", recivedText, jsonData =>
				{
					return new DeleteBoardResponse
					{
					};
				},
				success,
				error
								   );
		}

		/// <param name="friendId">フレンドID</param>
		public IEnumerator DeleteOutgoingFriendRequest(int friendId, System.Action<DeleteOutgoingFriendRequestResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/friends/delete_outgoing_request";
			var args = new JsonData();
			// The friend id is sent unchanged as friend_id in the body.
			args["friend_id"] = friendId;

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// Like DeleteBoard, the response object has no fields, so success only learns that the
			// call went through ParseResponse.
			ParseResponse("DeleteOutgoingFriendRequest", recivedText, jsonData =>
				{
					return new DeleteOutgoingFriendRequestResponse
					{
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// プレフィックス削除
		/// </summary>
		/// <param name="baseItemId">基部アイテムID</param>
		/// <param name="prefixSlot">プレフィックス接尾辞の枠</param>
		public IEnumerator DeletePrefix(int baseItemId, int prefixSlot, System.Action<DeletePrefixResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/prefix/delete";
			var args = new JsonData();
			// base_item_id selects the item and prefix_slot the slot to clear; both are sent as
			// plain ints.
			args["base_item_id"] = baseItemId;
			args["prefix_slot"] = prefixSlot;

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// The reply's itemInfo is mapped into the response's ItemInfo field.
			ParseResponse("DeletePrefix", recivedText, jsonData =>
				{
					return new DeletePrefixResponse
					{
						ItemInfo = ItemInfo.Create(jsonData.GetValueOrDefault("itemInfo"))
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// 抽選
		/// </summary>
		/// <param name="code">抽選コード</param>
		/// <param name="count">抽選回数</param>
		public IEnumerator DrawLot(int code, int count, System.Action<DrawLotResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/lot/draw";
			var args = new JsonData();
			// code picks what to draw and count how many draws; both are sent unchanged.
			args["code"] = code;
			args["count"] = count;

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// The builder maps the reply's objects and lists through their Create and CreateList
			// helpers. The numeric fields, including drewAt, are read with explicit int
			// conversions from JsonData.
			ParseResponse("DrawLot", recivedText, jsonData =>
				{
					return new DrawLotResponse
					{
						UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
						CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo")),
						LotResult = LotResult.CreateList(jsonData.GetValueOrDefault("lotResult")),
						ItemInfos = ItemInfo.CreateList(jsonData.GetValueOrDefault("itemInfos")),
						PresentItemInfos = ItemInfo.CreateList(jsonData.GetValueOrDefault("presentItemInfos")),
						StackedItemInfos = StackedItemInfo.CreateList(jsonData.GetValueOrDefault("stackedItemInfos")),
						TutorialProgressions = TutorialProgression.CreateList(jsonData.GetValueOrDefault("tutorialProgressions")),
						LotteryProbabilityUpCoefficient = (int)jsonData.GetValueOrDefault("lotteryProbabilityUpCoefficient"),
						NormalGold = (int)jsonData.GetValueOrDefault("normalGold"),
						RareGold = (int)jsonData.GetValueOrDefault("rareGold"),
						DrewAt = (int)jsonData.GetValueOrDefault("drewAt")
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// エンハンス
		/// </summary>
		/// <param name="baseItemId">基部アイテムID</param>
		/// <param name="materialItemIds">素材アイテムIDリスト</param>
		public IEnumerator Enhance(int baseItemId, List<int> materialItemIds, System.Action<EnhanceResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/enhance/execute";
			var args = new JsonData();
			args["base_item_id"] = baseItemId;
			// The material list is written unconditionally through ToJson, with no null branch as
			// in the optional lists above.
			args["material_item_ids"] = ToJson(materialItemIds);

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// The reply carries the updated item, the gold paid as an int, and goodness read as a
			// string.
			ParseResponse("Enhance", recivedText, jsonData =>
				{
					return new EnhanceResponse
					{
						ItemInfo = ItemInfo.Create(jsonData.GetValueOrDefault("itemInfo")),
						PaymentGold = (int)jsonData.GetValueOrDefault("paymentGold"),
						Goodness = (string)jsonData.GetValueOrDefault("goodness")
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// インベントリのコスチュームアイテムを装備
		/// </summary>
		/// <param name="itemId">アイテムID</param>
		/// <param name="equipSlot">装備枠</param>
		public IEnumerator EquipCostumeItem(int itemId, int equipSlot, System.Action<EquipCostumeItemResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			// Takes the same arguments as EquipItem below; only the path differs, which separates
			// costume equipping from normal equipping.
			var path = "/inventory/equip_costume";
			var args = new JsonData();
			args["item_id"] = itemId;
			args["equip_slot"] = equipSlot;

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// Only the reply's characterInfo is read, so the caller gets the character state after
			// equipping.
			ParseResponse("EquipCostumeItem", recivedText, jsonData =>
				{
					return new EquipCostumeItemResponse
					{
						CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo"))
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// インベントリのアイテムを装備
		/// </summary>
		/// <param name="itemId">アイテムID</param>
		/// <param name="equipSlot">装備枠</param>
		public IEnumerator EquipItem(int itemId, int equipSlot, System.Action<EquipItemResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/inventory/equip";
			var args = new JsonData();
			args["item_id"] = itemId;
			args["equip_slot"] = equipSlot;

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// Same mapping as EquipCostumeItem: only characterInfo is taken from the reply.
			ParseResponse("EquipItem", recivedText, jsonData =>
				{
					return new EquipItemResponse
					{
						CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo"))
					};
				},
				success,
				error
								   );
		}

		/// <summary>
		/// イベント情報
		/// </summary>
		/// <param name="param">汎用パラメータ</param>
		public IEnumerator Event(string param, System.Action<EventResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
		{
			var path = "/common/event";
			var args = new JsonData();
			// param is a single free-form string written unconditionally, so a null value is still
			// assigned to the key.
			args["param"] = param;

			string recivedText = null;
			string errorText = null;

			foreach (var w in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, (x) => { recivedText = x; }, (x) => { errorText = x; }))
			{
				yield return w;
			}

			if (error == null) error = this.ErrorHandler;

			if (errorText != null)
			{
				error(RESTART, this.DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
				yield break;
			}

			// The builder returns an empty EventResponse and ignores jsonData, so success receives
			// no data from the reply.
			ParseResponse("Event", recivedText, jsonData =>
				{
					return new EventResponse
					{
					};
				},
				success,
				error
								   );
		}
	}
}
