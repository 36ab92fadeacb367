/*
 * Routes every call of GWAPIInterface in this part of the class either to a replacement handler
 * field named after the call (EvolutionLogic, ExchangeItemLogic and so on) or to the method of the
 * same name on the wrapped _api object. If the replacement field is set when the method runs, the
 * arguments and callbacks are packed into a new request object of the matching type, and the
 * replacement's enumerator is returned. Otherwise every argument goes to _api in its original
 * order. On both paths a null error callback is swapped for the shared ErrorHandler, so callers
 * may omit their own. None of these methods contains a yield, so choosing a path and building the
 * request happen at once, and the caller drives whatever enumerator comes back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network
{
	public partial class GWAPIDummyServer : GWAPIInterface
	{
		/// <summary>
		/// Because there is no yield here, EvolutionLogic is checked at the moment of the call, not
		/// when iteration starts. Setting or clearing EvolutionLogic after this returns does not
		/// change the enumerator already handed out.
		/// </summary>
		public IEnumerator Evolution(int baseItemId, int materialItemId, System.Action<EvolutionResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			// A non-null replacement takes over this invocation entirely, and _api.Evolution is
			// not called at all.
			if (EvolutionLogic != null)
			{
				// The request holds the two item ids and the two callbacks only.
				// throwIfCancelRequested and reportProgress are not placed in it, so a replacement
				// handler cannot reach them through this request.
				return EvolutionLogic(new EvolutionRequest {
					BaseItemId = baseItemId,
					MaterialItemId = materialItemId,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			// Fallback path: the six arguments keep their order, with error replaced by
			// ErrorHandler when null. If both are null, null is passed on.
			return _api.Evolution(baseItemId, materialItemId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// code is copied into ExchangeItemRequest.Code as given. Zero or negative values are not
		/// checked on either path.
		/// </summary>
		public IEnumerator ExchangeItem(int code, System.Action<ExchangeItemResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (ExchangeItemLogic != null)
			{
				return ExchangeItemLogic(new ExchangeItemRequest {
					Code = code,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			// The enumerator from _api is returned as is, so an exception thrown by
			// _api.ExchangeItem before it returns reaches the caller of this method directly.
			return _api.ExchangeItem(code, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// Both ints pass through untouched. For example, baseItemId 10 and crystalCount 3 become
		/// BaseItemId = 10 and CrystalCount = 3 in the request, or the first two arguments of the
		/// _api call.
		/// </summary>
		public IEnumerator ExecuteCrystal(int baseItemId, int crystalCount, System.Action<ExecuteCrystalResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (ExecuteCrystalLogic != null)
			{
				return ExecuteCrystalLogic(new ExecuteCrystalRequest {
					BaseItemId = baseItemId,
					CrystalCount = crystalCount,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.ExecuteCrystal(baseItemId, crystalCount, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// There are no call-specific arguments, so the request for ExitRoomLogic carries only
		/// Success and Error.
		/// </summary>
		public IEnumerator ExitRoom(System.Action<ExitRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (ExitRoomLogic != null)
			{
				return ExitRoomLogic(new ExitRoomRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.ExitRoom(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// characterIds is not checked. A null list, or an empty one, reaches the request or _api
		/// unchanged, and so does a list holding duplicates.
		/// </summary>
		public IEnumerator GetAcceptableQuests(int areaCode, int difficulty, List<int> characterIds, System.Action<GetAcceptableQuestsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetAcceptableQuestsLogic != null)
			{
				// AreaCode and Difficulty are required ints here, unlike the optional codes used
				// elsewhere in this class.
				return GetAcceptableQuestsLogic(new GetAcceptableQuestsRequest {
					AreaCode = areaCode,
					Difficulty = difficulty,
					CharacterIds = characterIds,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetAcceptableQuests(areaCode, difficulty, characterIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is a parameterless read. Which path runs decides only where the returned enumerator
		/// comes from.
		/// </summary>
		public IEnumerator GetAchievements(System.Action<GetAchievementsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetAchievementsLogic != null)
			{
				return GetAchievementsLogic(new GetAchievementsRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetAchievements(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// success is not checked for null either. A null success goes into the request or to _api
		/// as it is.
		/// </summary>
		public IEnumerator GetAvatarItems(System.Action<GetAvatarItemsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetAvatarItemsLogic != null)
			{
				return GetAvatarItemsLogic(new GetAvatarItemsRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetAvatarItems(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// ErrorHandler is read when this method runs, so a later change to ErrorHandler does not
		/// affect the error callback already captured for this call.
		/// </summary>
		public IEnumerator GetBoardList(System.Action<GetBoardListResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetBoardListLogic != null)
			{
				return GetBoardListLogic(new GetBoardListRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetBoardList(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// campaignCode is int?. Null stays distinct from every real code and is forwarded as null,
		/// not turned into 0.
		/// </summary>
		public IEnumerator GetCampaignRanking(int? campaignCode, System.Action<GetCampaignRankingResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetCampaignRankingLogic != null)
			{
				return GetCampaignRankingLogic(new GetCampaignRankingRequest {
					CampaignCode = campaignCode,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetCampaignRanking(campaignCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// kind is optional. What a null kind selects is decided by whichever side handles the
		/// call.
		/// </summary>
		public IEnumerator GetChannelList(int? kind, System.Action<GetChannelListResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetChannelListLogic != null)
			{
				return GetChannelListLogic(new GetChannelListRequest {
					Kind = kind,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetChannelList(kind, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// Both ids are optional and independent. Any mix, including both null, is passed on
		/// without requiring at least one of them.
		/// </summary>
		public IEnumerator GetCharacterInfos(int? characterId, int? userId, System.Action<GetCharacterInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetCharacterInfosLogic != null)
			{
				// CharacterId and UserId are set separately, so the request keeps which of the two
				// was supplied.
				return GetCharacterInfosLogic(new GetCharacterInfosRequest {
					CharacterId = characterId,
					UserId = userId,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetCharacterInfos(characterId, userId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// boardId is a required int, so every request built here has a BoardId value, with 0
		/// possible.
		/// </summary>
		public IEnumerator GetCommentList(int boardId, System.Action<GetCommentListResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetCommentListLogic != null)
			{
				return GetCommentListLogic(new GetCommentListRequest {
					BoardId = boardId,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetCommentList(boardId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This follows the same parameterless pattern. The request is a fresh object on every
		/// call, so a replacement that keeps or edits it does not affect other calls.
		/// </summary>
		public IEnumerator GetEventMonsterInfo(System.Action<GetEventMonsterInfoResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetEventMonsterInfoLogic != null)
			{
				return GetEventMonsterInfoLogic(new GetEventMonsterInfoRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetEventMonsterInfo(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// campaignCode is optional here too and is forwarded as null when absent.
		/// </summary>
		public IEnumerator GetEventQuestStatus(int? campaignCode, System.Action<GetEventQuestStatusResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetEventQuestStatusLogic != null)
			{
				return GetEventQuestStatusLogic(new GetEventQuestStatusRequest {
					CampaignCode = campaignCode,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetEventQuestStatus(campaignCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// exchangeCode is required. GetExchangeStockInfos below takes the same argument in the
		/// same way.
		/// </summary>
		public IEnumerator GetExchangeHistory(int exchangeCode, System.Action<GetExchangeHistoryResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetExchangeHistoryLogic != null)
			{
				return GetExchangeHistoryLogic(new GetExchangeHistoryRequest {
					ExchangeCode = exchangeCode,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetExchangeHistory(exchangeCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		public IEnumerator GetExchangeStockInfos(int exchangeCode, System.Action<GetExchangeStockInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetExchangeStockInfosLogic != null)
			{
				return GetExchangeStockInfosLogic(new GetExchangeStockInfosRequest {
					ExchangeCode = exchangeCode,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetExchangeStockInfos(exchangeCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// feedKind is a list of nullable ints, so the list or any element may be null. Neither is
		/// inspected before the list is handed on.
		/// </summary>
		public IEnumerator GetFeedInfos(List<int?> feedKind, System.Action<GetFeedInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetFeedInfosLogic != null)
			{
				return GetFeedInfosLogic(new GetFeedInfosRequest {
					FeedKind = feedKind,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetFeedInfos(feedKind, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// The wrapped _api is used whenever GetFriendListLogic is null, so leaving a replacement
		/// field unset keeps the underlying behaviour for that call alone.
		/// </summary>
		public IEnumerator GetFriendList(System.Action<GetFriendListResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetFriendListLogic != null)
			{
				return GetFriendListLogic(new GetFriendListRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetFriendList(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// Each call has its own replacement field, so replacing this one does not redirect any
		/// other method in the class.
		/// </summary>
		public IEnumerator GetGuildBattleRoomInfos(System.Action<GetGuildBattleRoomInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetGuildBattleRoomInfosLogic != null)
			{
				return GetGuildBattleRoomInfosLogic(new GetGuildBattleRoomInfosRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetGuildBattleRoomInfos(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// guildBattleCode is optional and is passed through as null when not given.
		/// </summary>
		public IEnumerator GetGuildBattleStatus(int? guildBattleCode, System.Action<GetGuildBattleStatusResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetGuildBattleStatusLogic != null)
			{
				return GetGuildBattleStatusLogic(new GetGuildBattleStatusRequest {
					GuildBattleCode = guildBattleCode,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetGuildBattleStatus(guildBattleCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// guildId is optional. A null is forwarded as null, and what that selects is left to the
		/// handler or _api.
		/// </summary>
		public IEnumerator GetGuildInfo(int? guildId, System.Action<GetGuildInfoResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetGuildInfoLogic != null)
			{
				return GetGuildInfoLogic(new GetGuildInfoRequest {
					GuildId = guildId,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetGuildInfo(guildId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is a parameterless read, dispatched like the others.
		/// </summary>
		public IEnumerator GetGuildInfoToMerge(System.Action<GetGuildInfoToMergeResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetGuildInfoToMergeLogic != null)
			{
				return GetGuildInfoToMergeLogic(new GetGuildInfoToMergeRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetGuildInfoToMerge(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This combines an optional questCode with a required difficulty. A call with questCode
		/// null and difficulty 2 produces QuestCode = null and Difficulty = 2.
		/// </summary>
		public IEnumerator GetGuildMembers(int? questCode, int difficulty, System.Action<GetGuildMembersResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetGuildMembersLogic != null)
			{
				return GetGuildMembersLogic(new GetGuildMembersRequest {
					QuestCode = questCode,
					Difficulty = difficulty,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetGuildMembers(questCode, difficulty, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// Five int parameters share one type, so swapping two of them compiles without warning.
		/// Call sites must keep the order rankingType, rankingTerm, target, page, focus.
		/// </summary>
		public IEnumerator GetGuildRanking(int rankingType, int rankingTerm, int target, int page, int focus, System.Action<GetGuildRankingResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetGuildRankingLogic != null)
			{
				// Here the values map by property name, so their order in this initializer does
				// not matter.
				return GetGuildRankingLogic(new GetGuildRankingRequest {
					RankingType = rankingType,
					RankingTerm = rankingTerm,
					Target = target,
					Page = page,
					Focus = focus,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			// Here the values map by position and follow the parameter order ahead of the
			// callbacks. This call must be kept in step with the parameter list.
			return _api.GetGuildRanking(rankingType, rankingTerm, target, page, focus, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is a parameterless check, dispatched like the others.
		/// </summary>
		public IEnumerator GetHelpableRoomExistence(System.Action<GetHelpableRoomExistenceResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetHelpableRoomExistenceLogic != null)
			{
				return GetHelpableRoomExistenceLogic(new GetHelpableRoomExistenceRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetHelpableRoomExistence(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// The incoming and outgoing friend request reads are separate methods with separate
		/// replacement fields, so each can be replaced without the other.
		/// </summary>
		public IEnumerator GetIncomingFriendRequests(System.Action<GetIncomingFriendRequestsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetIncomingFriendRequestsLogic != null)
			{
				return GetIncomingFriendRequestsLogic(new GetIncomingFriendRequestsRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetIncomingFriendRequests(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// A replacement receives GetInventoryRequest with only the two callbacks.
		/// </summary>
		public IEnumerator GetInventory(System.Action<GetInventoryResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetInventoryLogic != null)
			{
				return GetInventoryLogic(new GetInventoryRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetInventory(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is a parameterless read, dispatched like the others.
		/// </summary>
		public IEnumerator GetInvitationStatus(System.Action<GetInvitationStatusResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetInvitationStatusLogic != null)
			{
				return GetInvitationStatusLogic(new GetInvitationStatusRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetInvitationStatus(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is a parameterless read, dispatched like the others.
		/// </summary>
		public IEnumerator GetLoginAnnouncementInfos(System.Action<GetLoginAnnouncementInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetLoginAnnouncementInfosLogic != null)
			{
				return GetLoginAnnouncementInfosLogic(new GetLoginAnnouncementInfosRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetLoginAnnouncementInfos(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// GetLotHistory and GetSharedLotHistory are separate calls with separate replacement
		/// fields.
		/// </summary>
		public IEnumerator GetLotHistory(System.Action<GetLotHistoryResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetLotHistoryLogic != null)
			{
				return GetLotHistoryLogic(new GetLotHistoryRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetLotHistory(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// lotteryCode1 and lotteryCode2 are both required and map one to one to LotteryCode1 and
		/// LotteryCode2. Nothing here compares or orders them.
		/// </summary>
		public IEnumerator GetLotteryInfo(int lotteryCode1, int lotteryCode2, System.Action<GetLotteryInfoResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetLotteryInfoLogic != null)
			{
				return GetLotteryInfoLogic(new GetLotteryInfoRequest {
					LotteryCode1 = lotteryCode1,
					LotteryCode2 = lotteryCode2,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetLotteryInfo(lotteryCode1, lotteryCode2, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// userIds is not checked for null, empty or repeated ids before it is passed on.
		/// </summary>
		public IEnumerator GetMemberInfos(List<int> userIds, System.Action<GetMemberInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetMemberInfosLogic != null)
			{
				return GetMemberInfosLogic(new GetMemberInfosRequest {
					UserIds = userIds,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetMemberInfos(userIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// The mock battle info and mock battle room reads are dispatched independently.
		/// </summary>
		public IEnumerator GetMockBattleInfos(System.Action<GetMockBattleInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetMockBattleInfosLogic != null)
			{
				return GetMockBattleInfosLogic(new GetMockBattleInfosRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetMockBattleInfos(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		public IEnumerator GetMockBattleRoomInfos(System.Action<GetMockBattleRoomInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetMockBattleRoomInfosLogic != null)
			{
				return GetMockBattleRoomInfosLogic(new GetMockBattleRoomInfosRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetMockBattleRoomInfos(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// lastGotAt is optional. Null is forwarded unchanged, and its meaning is decided by
		/// whichever side handles the call.
		/// </summary>
		public IEnumerator GetNewGuildFeedInfos(int? lastGotAt, System.Action<GetNewGuildFeedInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetNewGuildFeedInfosLogic != null)
			{
				return GetNewGuildFeedInfosLogic(new GetNewGuildFeedInfosRequest {
					LastGotAt = lastGotAt,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetNewGuildFeedInfos(lastGotAt, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is the lobby counterpart of GetNewGuildFeedInfos, with the same optional lastGotAt
		/// handling.
		/// </summary>
		public IEnumerator GetNewLobbyFeedInfos(int? lastGotAt, System.Action<GetNewLobbyFeedInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetNewLobbyFeedInfosLogic != null)
			{
				return GetNewLobbyFeedInfosLogic(new GetNewLobbyFeedInfosRequest {
					LastGotAt = lastGotAt,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetNewLobbyFeedInfos(lastGotAt, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// userIds goes through as given, just as in GetMemberInfos.
		/// </summary>
		public IEnumerator GetNotFriendList(List<int> userIds, System.Action<GetNotFriendListResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetNotFriendListLogic != null)
			{
				return GetNotFriendListLogic(new GetNotFriendListRequest {
					UserIds = userIds,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetNotFriendList(userIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is a parameterless read, dispatched like the others.
		/// </summary>
		public IEnumerator GetNotificationInfos(System.Action<GetNotificationInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetNotificationInfosLogic != null)
			{
				return GetNotificationInfosLogic(new GetNotificationInfosRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetNotificationInfos(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is a parameterless read, dispatched like the others.
		/// </summary>
		public IEnumerator GetNpcBattleRoomInfos(System.Action<GetNpcBattleRoomInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetNpcBattleRoomInfosLogic != null)
			{
				return GetNpcBattleRoomInfosLogic(new GetNpcBattleRoomInfosRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetNpcBattleRoomInfos(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// userId is a required int, unlike the optional userId in GetCharacterInfos.
		/// </summary>
		public IEnumerator GetOtherUserInfo(int userId, System.Action<GetOtherUserInfoResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetOtherUserInfoLogic != null)
			{
				return GetOtherUserInfoLogic(new GetOtherUserInfoRequest {
					UserId = userId,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetOtherUserInfo(userId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is a parameterless read, dispatched like the others.
		/// </summary>
		public IEnumerator GetOutgoingFriendRequests(System.Action<GetOutgoingFriendRequestsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetOutgoingFriendRequestsLogic != null)
			{
				return GetOutgoingFriendRequestsLogic(new GetOutgoingFriendRequestsRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetOutgoingFriendRequests(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is a parameterless read, dispatched like the others.
		/// </summary>
		public IEnumerator GetPassiveSkillList(System.Action<GetPassiveSkillListResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetPassiveSkillListLogic != null)
			{
				return GetPassiveSkillListLogic(new GetPassiveSkillListRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetPassiveSkillList(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// GetPvPRoomCountByRank takes no rank. GetPvPRoomInfos below takes one rank per call.
		/// </summary>
		public IEnumerator GetPvPRoomCountByRank(System.Action<GetPvPRoomCountByRankResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetPvPRoomCountByRankLogic != null)
			{
				return GetPvPRoomCountByRankLogic(new GetPvPRoomCountByRankRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetPvPRoomCountByRank(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// rank is a required int and is not range checked before it is passed on.
		/// </summary>
		public IEnumerator GetPvPRoomInfos(int rank, System.Action<GetPvPRoomInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetPvPRoomInfosLogic != null)
			{
				return GetPvPRoomInfosLogic(new GetPvPRoomInfosRequest {
					Rank = rank,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetPvPRoomInfos(rank, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is a parameterless read, dispatched like the others.
		/// </summary>
		public IEnumerator GetPvpGuildTermRecordInfos(System.Action<GetPvpGuildTermRecordInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetPvpGuildTermRecordInfosLogic != null)
			{
				return GetPvpGuildTermRecordInfosLogic(new GetPvpGuildTermRecordInfosRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetPvpGuildTermRecordInfos(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// sessionHour is an unrestricted int. No range check happens here, so a value such as 25
		/// or -1 reaches the handler or _api as given.
		/// </summary>
		public IEnumerator GetPvpRoomRecordInfos(int sessionHour, System.Action<GetPvpRoomRecordInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetPvpRoomRecordInfosLogic != null)
			{
				return GetPvpRoomRecordInfosLogic(new GetPvpRoomRecordInfosRequest {
					SessionHour = sessionHour,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetPvpRoomRecordInfos(sessionHour, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This method takes the most filters in this class, and all of them may be null. For
		/// example, areaId 3, kind null, questCodes [5, null] and difficulties null pass into the
		/// request or _api exactly in that form.
		/// </summary>
		public IEnumerator GetQuests(int? areaId, int? kind, List<int?> questCodes, List<int?> difficulties, System.Action<GetQuestsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetQuestsLogic != null)
			{
				return GetQuestsLogic(new GetQuestsRequest {
					AreaId = areaId,
					Kind = kind,
					QuestCodes = questCodes,
					Difficulties = difficulties,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			// The four filters are passed by position, so their order here must match
			// _api.GetQuests.
			return _api.GetQuests(areaId, kind, questCodes, difficulties, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// mailCategory is a required int and is passed on as given.
		/// </summary>
		public IEnumerator GetReceivedMailInfos(int mailCategory, System.Action<GetReceivedMailInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetReceivedMailInfosLogic != null)
			{
				return GetReceivedMailInfosLogic(new GetReceivedMailInfosRequest {
					MailCategory = mailCategory,
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetReceivedMailInfos(mailCategory, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is a parameterless read, dispatched like the others.
		/// </summary>
		public IEnumerator GetSentMailInfos(System.Action<GetSentMailInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetSentMailInfosLogic != null)
			{
				return GetSentMailInfosLogic(new GetSentMailInfosRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetSentMailInfos(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
		
		/// <summary>
		/// This is the last of the parameterless reads and follows the same dispatch as
		/// GetLotHistory, with its own GetSharedLotHistoryLogic field.
		/// </summary>
		public IEnumerator GetSharedLotHistory(System.Action<GetSharedLotHistoryResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
		{
			if (GetSharedLotHistoryLogic != null)
			{
				return GetSharedLotHistoryLogic(new GetSharedLotHistoryRequest {
					Success = success,
					Error = error ?? ErrorHandler
				});
			}

			return _api.GetSharedLotHistory(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
		}
	}
}
