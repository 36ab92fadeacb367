/*
 * Wraps GWAPIInterface calls in a shorter form for callers. Each extension forwards its arguments
 * unchanged to the interface method of the same name and fills in ThrowOnError as the error
 * argument. GetGuildRanking passes the caller's cancellation Action straight through. Every other
 * method takes an IteratorTasks.CancellationTokenSource instead and turns it into an anonymous
 * delegate that calls ThrowIfCancellationRequested on the source's token. No method keeps state or
 * does work itself: each returns the interface's IEnumerator as it is, so whoever drives that
 * enumerator decides when the request runs. The progress callback is optional and is forwarded
 * even when null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Solleren.IteratorTasks;

namespace Solleren.Griffon.Network
{
	public static partial class GWAPIApiExtensions
	{
		/// <summary>
		/// This is the only method here that takes a ready-made cancellation Action instead of a
		/// token source. The Action defaults to null and is handed on as given, so a caller who
		/// omits it gives the interface null for that argument.
		/// </summary>
		public static IEnumerator GetGuildRanking(this GWAPIInterface api, int rankingType, int rankingTerm, int target, int page, int focus, Action<GetGuildRankingResponse> success, Action throwIfCancellationRequested = null, Action<float> report = null)
		{
			// Nine arguments are passed, one more than this extension accepts, so the call cannot
			// bind back to itself and reaches the interface member instead. ThrowOnError goes
			// between success and the cancellation callback, and all arguments are passed by
			// position.
			return api.GetGuildRanking(rankingType, rankingTerm, target, page, focus, success, ThrowOnError, throwIfCancellationRequested, report);
		}

		/// <summary>
		/// From here on, every method follows this shape: the token source is never passed on, only
		/// a delegate built from it. The place of cts in the parameter list varies; here sortKey
		/// comes before it, while GetNewGuildFeedInfos puts cts first, so each caller must match
		/// its own signature.
		/// </summary>
		public static IEnumerator GetGuildRecruitments(this GWAPIInterface api, int sortKey, IteratorTasks.CancellationTokenSource cts, Action<GetGuildRecruitmentsResponse> success, Action<float> report = null)
		{
			// The named argument throwIfCancelRequested is not a parameter of this extension, so
			// the call can only resolve to the interface member and cannot recurse.
			return api.GetGuildRecruitments(sortKey, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				// The lambda captures cts itself and reads cts.Token each time the delegate runs,
				// not once when the extension is called. A null cts therefore raises
				// NullReferenceException only when the delegate is first invoked, not here.
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// With no request values, the forwarded call carries only success, the error handler, the
		/// cancellation delegate and report.
		/// </summary>
		public static IEnumerator GetHelpableRoomExistence(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetHelpableRoomExistenceResponse> success, Action<float> report = null)
		{
			return api.GetHelpableRoomExistence(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetIncomingFriendRequests(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetIncomingFriendRequestsResponse> success, Action<float> report = null)
		{
			return api.GetIncomingFriendRequests(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetInventory(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetInventoryResponse> success, Action<float> report = null)
		{
			return api.GetInventory(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetInvitationStatus(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetInvitationStatusResponse> success, Action<float> report = null)
		{
			return api.GetInvitationStatus(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetLoginAnnouncementInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetLoginAnnouncementInfosResponse> success, Action<float> report = null)
		{
			return api.GetLoginAnnouncementInfos(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetLotHistory(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetLotHistoryResponse> success, Action<float> report = null)
		{
			return api.GetLotHistory(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// The two lottery codes are forwarded in the order they were received, ahead of success;
		/// swapping them at a call site would not be caught here.
		/// </summary>
		public static IEnumerator GetLotteryInfo(this GWAPIInterface api, int lotteryCode1, int lotteryCode2, IteratorTasks.CancellationTokenSource cts, Action<GetLotteryInfoResponse> success, Action<float> report = null)
		{
			return api.GetLotteryInfo(lotteryCode1, lotteryCode2, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// userIds is handed on as the same list reference, with no copy and no check. An empty or
		/// null list reaches the interface as it is, and later changes the caller makes to the list
		/// are visible through that reference.
		/// </summary>
		public static IEnumerator GetMemberInfos(this GWAPIInterface api, List<int> userIds, IteratorTasks.CancellationTokenSource cts, Action<GetMemberInfosResponse> success, Action<float> report = null)
		{
			return api.GetMemberInfos(userIds, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetMockBattleInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetMockBattleInfosResponse> success, Action<float> report = null)
		{
			return api.GetMockBattleInfos(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetMockBattleRoomInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetMockBattleRoomInfosResponse> success, Action<float> report = null)
		{
			return api.GetMockBattleRoomInfos(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// lastGotAt is nullable and forwarded unchanged, including null. Unlike GetLotteryInfo and
		/// GetMemberInfos above, cts comes before the request value in this signature.
		/// </summary>
		public static IEnumerator GetNewGuildFeedInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int? lastGotAt, Action<GetNewGuildFeedInfosResponse> success, Action<float> report = null)
		{
			return api.GetNewGuildFeedInfos(lastGotAt, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// Same parameter order and forwarding as GetNewGuildFeedInfos; only the response type of
		/// success differs.
		/// </summary>
		public static IEnumerator GetNewLobbyFeedInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int? lastGotAt, Action<GetNewLobbyFeedInfosResponse> success, Action<float> report = null)
		{
			return api.GetNewLobbyFeedInfos(lastGotAt, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// Takes a List&lt;int&gt; like GetMemberInfos, but with cts before userIds rather than
		/// after it. Because both are distinct types, a call with the arguments in the wrong order
		/// fails to compile.
		/// </summary>
		public static IEnumerator GetNotFriendList(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, List<int> userIds, Action<GetNotFriendListResponse> success, Action<float> report = null)
		{
			return api.GetNotFriendList(userIds, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetNotificationInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetNotificationInfosResponse> success, Action<float> report = null)
		{
			return api.GetNotificationInfos(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetNpcBattleRoomInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetNpcBattleRoomInfosResponse> success, Action<float> report = null)
		{
			return api.GetNpcBattleRoomInfos(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// The single userId is forwarded unchanged; any range check is left to the interface
		/// method.
		/// </summary>
		public static IEnumerator GetOtherUserInfo(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int userId, Action<GetOtherUserInfoResponse> success, Action<float> report = null)
		{
			return api.GetOtherUserInfo(userId, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetOutgoingFriendRequests(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetOutgoingFriendRequestsResponse> success, Action<float> report = null)
		{
			return api.GetOutgoingFriendRequests(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetPassiveSkillList(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetPassiveSkillListResponse> success, Action<float> report = null)
		{
			return api.GetPassiveSkillList(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetPushNotificationStatuses(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetPushNotificationStatusesResponse> success, Action<float> report = null)
		{
			return api.GetPushNotificationStatuses(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetPvpGuildTermRecordInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetPvpGuildTermRecordInfosResponse> success, Action<float> report = null)
		{
			return api.GetPvpGuildTermRecordInfos(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetPvPRoomCountByRank(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetPvPRoomCountByRankResponse> success, Action<float> report = null)
		{
			return api.GetPvPRoomCountByRank(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// rank is forwarded as given, with no range check in this wrapper.
		/// </summary>
		public static IEnumerator GetPvPRoomInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int rank, Action<GetPvPRoomInfosResponse> success, Action<float> report = null)
		{
			return api.GetPvPRoomInfos(rank, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// sessionHour is passed through unchanged; no conversion or bounds check happens here.
		/// </summary>
		public static IEnumerator GetPvpRoomRecordInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int sessionHour, Action<GetPvpRoomRecordInfosResponse> success, Action<float> report = null)
		{
			return api.GetPvpRoomRecordInfos(sessionHour, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// All four filters are nullable, and the two lists take int? elements, so a list may hold
		/// null entries. Lists and values are forwarded in the order areaId, kind, questCodes,
		/// difficulties without filtering or copying.
		/// </summary>
		public static IEnumerator GetQuests(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int? areaId, int? kind, List<int?> questCodes, List<int?> difficulties, Action<GetQuestsResponse> success, Action<float> report = null)
		{
			return api.GetQuests(areaId, kind, questCodes, difficulties, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// mailCategory is the only request value and is forwarded as it is.
		/// </summary>
		public static IEnumerator GetReceivedMailInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int mailCategory, Action<GetReceivedMailInfosResponse> success, Action<float> report = null)
		{
			return api.GetReceivedMailInfos(mailCategory, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetSchedules(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetSchedulesResponse> success, Action<float> report = null)
		{
			return api.GetSchedules(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetSentMailInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetSentMailInfosResponse> success, Action<float> report = null)
		{
			return api.GetSentMailInfos(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetSharedLotHistory(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetSharedLotHistoryResponse> success, Action<float> report = null)
		{
			return api.GetSharedLotHistory(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// questCode and difficulty are both plain ints and are forwarded in that order, so a call
		/// that swaps them still compiles.
		/// </summary>
		public static IEnumerator GetSharedMonsterBossHp(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int questCode, int difficulty, Action<GetSharedMonsterBossHpResponse> success, Action<float> report = null)
		{
			return api.GetSharedMonsterBossHp(questCode, difficulty, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetSharedMonsterCampaignTime(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetSharedMonsterCampaignTimeResponse> success, Action<float> report = null)
		{
			return api.GetSharedMonsterCampaignTime(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetSharedMonsterQuestListInfo(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetSharedMonsterQuestListInfoResponse> success, Action<float> report = null)
		{
			return api.GetSharedMonsterQuestListInfo(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetShopHistory(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetShopHistoryResponse> success, Action<float> report = null)
		{
			return api.GetShopHistory(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// Either identifier may be null; the wrapper forwards characterId then jobCode without
		/// deciding which one applies.
		/// </summary>
		public static IEnumerator GetSkillsInfo(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int? characterId, int? jobCode, Action<GetSkillsInfoResponse> success, Action<float> report = null)
		{
			return api.GetSkillsInfo(characterId, jobCode, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetStockInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetStockInfosResponse> success, Action<float> report = null)
		{
			return api.GetStockInfos(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetStoneDetail(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetStoneDetailResponse> success, Action<float> report = null)
		{
			return api.GetStoneDetail(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetSwitchableCharacterInfos(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetSwitchableCharacterInfosResponse> success, Action<float> report = null)
		{
			return api.GetSwitchableCharacterInfos(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetTicket(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetTicketResponse> success, Action<float> report = null)
		{
			return api.GetTicket(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetTodayPvpRanking(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetTodayPvpRankingResponse> success, Action<float> report = null)
		{
			return api.GetTodayPvpRanking(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// The four strings and the nullable platform are forwarded in signature order. None is
		/// checked here, so null or empty strings reach the interface unchanged.
		/// </summary>
		public static IEnumerator GetToken(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, string accountToken, string deviceSystem, string deviceModel, string contractHash, int? platform, Action<GetTokenResponse> success, Action<float> report = null)
		{
			return api.GetToken(accountToken, deviceSystem, deviceModel, contractHash, platform, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetUncheckedMailCount(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetUncheckedMailCountResponse> success, Action<float> report = null)
		{
			return api.GetUncheckedMailCount(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		public static IEnumerator GetUserInfo(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, Action<GetUserInfoResponse> success, Action<float> report = null)
		{
			return api.GetUserInfo(success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// rankingTerm then focus, both ints, so the order at the call site matters and the
		/// compiler cannot catch a swap.
		/// </summary>
		public static IEnumerator GetUserPvpRanking(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int rankingTerm, int focus, Action<GetUserPvpRankingResponse> success, Action<float> report = null)
		{
			return api.GetUserPvpRanking(rankingTerm, focus, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// Takes the same five ranking ints in the same order as GetGuildRanking but uses the
		/// token-source cancellation pattern. For example, a call with 1, 2, 3, 4, 5 reaches the
		/// interface as rankingType 1, rankingTerm 2, target 3, page 4, focus 5.
		/// </summary>
		public static IEnumerator GetUserRanking(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int rankingType, int rankingTerm, int target, int page, int focus, Action<GetUserRankingResponse> success, Action<float> report = null)
		{
			return api.GetUserRanking(rankingType, rankingTerm, target, page, focus, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}

		/// <summary>
		/// The parameter list matches GetQuests except for the response type, so a change to one
		/// filter set should be checked against the other.
		/// </summary>
		public static IEnumerator GetWaitingRoomQuests(this GWAPIInterface api, IteratorTasks.CancellationTokenSource cts, int? areaId, int? kind, List<int?> questCodes, List<int?> difficulties, Action<GetWaitingRoomQuestsResponse> success, Action<float> report = null)
		{
			return api.GetWaitingRoomQuests(areaId, kind, questCodes, difficulties, success, ThrowOnError, throwIfCancelRequested: delegate
			{
				cts.Token.ThrowIfCancellationRequested();
			}, report);
		}
	}
}
