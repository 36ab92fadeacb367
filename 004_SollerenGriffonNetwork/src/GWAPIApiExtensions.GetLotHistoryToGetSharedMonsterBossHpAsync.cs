/*
 * Wraps callback-style GWAPIInterface request methods as Task objects from Solleren.IteratorTasks,
 * with one extension method per request. Each progress-taking overload creates a fresh
 * CancellationTokenSource, turns its token check into an Action, and adapts an optional
 * IProgress<float> into an Action<float>. It then builds a Task whose delegate passes the request
 * arguments, the task's success callback, ThrowOnError, the check and the reporter to the matching
 * api method. The source is stored on task.Cancellation, so cancelling through the task makes the
 * api's next check throw. Overloads without a progress argument forward to the progress overload
 * with null.
 */
using System;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    using Solleren.IteratorTasks;

    public static partial class GWAPIApiExtensions
    {
        /// <summary>
        /// Callers with no progress reporter pass null here, and the ternary below turns it into a
        /// null report delegate instead of failing.
        /// </summary>
        public static Task<GetLotHistoryResponse> GetLotHistoryAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            // Each returned task gets its own source, so cancelling one request leaves every other
            // task built by these methods unaffected.
            var cts = new CancellationTokenSource();
            // The closure captures cts and reads its Token each time it is invoked, so the api
            // method can poll it at any point; once the source is cancelled through
            // task.Cancellation, the next poll throws.
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            // A null progress yields a null report rather than binding Report on a null receiver,
            // which cannot form a delegate; in that case the api receives null as its reporter.
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // The constructor's lambda receives the task's success callback and passes it straight
            // to the api method along with ThrowOnError as the error handler, so the type argument
            // must match the response the api delivers to success.
            var task = new Task<GetLotHistoryResponse>(
                success => api.GetLotHistory(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            // Assigned after construction but before returning; this is the same source the check
            // closure reads, which is what lets cancellation through the task reach the running
            // api call.
            task.Cancellation = cts;
            // The task is returned as built; nothing in this method waits on it or reads its
            // result.
            return task;
        }

        /// <summary>
        /// Convenience overload without progress. For example, GetLotteryInfoAsync(api, 3, 7)
        /// forwards to the overload below with progress null, which ends in api.GetLotteryInfo(3,
        /// 7, success, ThrowOnError, check, null).
        /// </summary>
        public static Task<GetLotteryInfoResponse> GetLotteryInfoAsync(this GWAPIInterface api, int lotteryCode1, int lotteryCode2)
        {
            // The cast gives null the IProgress<float> type, so the call binds to the progress
            // overload and does not recurse into this one.
            return api.GetLotteryInfoAsync(lotteryCode1, lotteryCode2, null as IProgress<float>);
        }

        /// <summary>
        /// Both lottery codes are captured by the lambda and passed on in the order they were
        /// received; nothing here validates their range.
        /// </summary>
        public static Task<GetLotteryInfoResponse> GetLotteryInfoAsync(this GWAPIInterface api, int lotteryCode1, int lotteryCode2, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // Arguments reach the api in a fixed order: the request parameters first, then
            // success, the error handler, the cancellation check and the progress reporter.
            var task = new Task<GetLotteryInfoResponse>(
                success => api.GetLotteryInfo(
                    lotteryCode1,
                    lotteryCode2,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Forwards with no reporter; userIds is passed along untouched, so a null or empty list
        /// reaches the api exactly as given.
        /// </summary>
        public static Task<GetMemberInfosResponse> GetMemberInfosAsync(this GWAPIInterface api, List<int> userIds)
        {
            return api.GetMemberInfosAsync(userIds, null as IProgress<float>);
        }

        /// <summary>
        /// The lambda captures the list object itself rather than a copy, so any change the caller
        /// makes to userIds before the delegate runs is what the api receives.
        /// </summary>
        public static Task<GetMemberInfosResponse> GetMemberInfosAsync(this GWAPIInterface api, List<int> userIds, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            var task = new Task<GetMemberInfosResponse>(
                success => api.GetMemberInfos(
                    userIds,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// No request parameters, so the progress overload below receives only the reporter, which
        /// is null here.
        /// </summary>
        public static Task<GetMockBattleInfosResponse> GetMockBattleInfosAsync(this GWAPIInterface api)
        {
            return api.GetMockBattleInfosAsync(null as IProgress<float>);
        }

        public static Task<GetMockBattleInfosResponse> GetMockBattleInfosAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // Same wrapping as the other requests; only the response type and the api method
            // differ.
            var task = new Task<GetMockBattleInfosResponse>(
                success => api.GetMockBattleInfos(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Forwards with a null reporter, so the resulting api call gets null as its progress
        /// delegate.
        /// </summary>
        public static Task<GetMockBattleRoomInfosResponse> GetMockBattleRoomInfosAsync(this GWAPIInterface api)
        {
            return api.GetMockBattleRoomInfosAsync(null as IProgress<float>);
        }

        public static Task<GetMockBattleRoomInfosResponse> GetMockBattleRoomInfosAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            // Created fresh on every call even when the caller never cancels, because the check
            // closure needs a token to read.
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            var task = new Task<GetMockBattleRoomInfosResponse>(
                success => api.GetMockBattleRoomInfos(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// lastGotAt is nullable and forwarded as is; this method never substitutes a value for
        /// null.
        /// </summary>
        public static Task<GetNewGuildFeedInfosResponse> GetNewGuildFeedInfosAsync(this GWAPIInterface api, int? lastGotAt)
        {
            return api.GetNewGuildFeedInfosAsync(lastGotAt, null as IProgress<float>);
        }

        public static Task<GetNewGuildFeedInfosResponse> GetNewGuildFeedInfosAsync(this GWAPIInterface api, int? lastGotAt, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // The nullable int is captured as a parameter of this method, so the value the api
            // sees is fixed once this method returns.
            var task = new Task<GetNewGuildFeedInfosResponse>(
                success => api.GetNewGuildFeedInfos(
                    lastGotAt,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Mirrors the guild feed wrapper: same nullable lastGotAt forwarding, with a different api
        /// method and response type.
        /// </summary>
        public static Task<GetNewLobbyFeedInfosResponse> GetNewLobbyFeedInfosAsync(this GWAPIInterface api, int? lastGotAt)
        {
            return api.GetNewLobbyFeedInfosAsync(lastGotAt, null as IProgress<float>);
        }

        public static Task<GetNewLobbyFeedInfosResponse> GetNewLobbyFeedInfosAsync(this GWAPIInterface api, int? lastGotAt, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // Null and non-null lastGotAt values follow the same path; any distinction between
            // them is left to the api method.
            var task = new Task<GetNewLobbyFeedInfosResponse>(
                success => api.GetNewLobbyFeedInfos(
                    lastGotAt,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Like GetMemberInfosAsync, takes a list of user ids and hands the same list object to the
        /// api.
        /// </summary>
        public static Task<GetNotFriendListResponse> GetNotFriendListAsync(this GWAPIInterface api, List<int> userIds)
        {
            return api.GetNotFriendListAsync(userIds, null as IProgress<float>);
        }

        public static Task<GetNotFriendListResponse> GetNotFriendListAsync(this GWAPIInterface api, List<int> userIds, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // The list is neither copied nor checked before the call, so a null userIds is passed
            // through as null.
            var task = new Task<GetNotFriendListResponse>(
                success => api.GetNotFriendList(
                    userIds,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Forwards to the progress overload with null, keeping one construction path per request.
        /// </summary>
        public static Task<GetNotificationInfosResponse> GetNotificationInfosAsync(this GWAPIInterface api)
        {
            return api.GetNotificationInfosAsync(null as IProgress<float>);
        }

        public static Task<GetNotificationInfosResponse> GetNotificationInfosAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // Without a reporter the request still runs; only progress updates are skipped,
            // because report is null.
            var task = new Task<GetNotificationInfosResponse>(
                success => api.GetNotificationInfos(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Parameterless wrapper that forwards with a null reporter.
        /// </summary>
        public static Task<GetNpcBattleRoomInfosResponse> GetNpcBattleRoomInfosAsync(this GWAPIInterface api)
        {
            return api.GetNpcBattleRoomInfosAsync(null as IProgress<float>);
        }

        public static Task<GetNpcBattleRoomInfosResponse> GetNpcBattleRoomInfosAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // The task's delegate does not catch anything itself; errors go through ThrowOnError
            // and cancellation through the token check.
            var task = new Task<GetNpcBattleRoomInfosResponse>(
                success => api.GetNpcBattleRoomInfos(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Single id request; the int is forwarded unchanged to the progress overload.
        /// </summary>
        public static Task<GetOtherUserInfoResponse> GetOtherUserInfoAsync(this GWAPIInterface api, int userId)
        {
            return api.GetOtherUserInfoAsync(userId, null as IProgress<float>);
        }

        public static Task<GetOtherUserInfoResponse> GetOtherUserInfoAsync(this GWAPIInterface api, int userId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // userId goes first, ahead of the callbacks, matching the order the other
            // parameterised wrappers use.
            var task = new Task<GetOtherUserInfoResponse>(
                success => api.GetOtherUserInfo(
                    userId,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Parameterless wrapper; forwards with a null reporter.
        /// </summary>
        public static Task<GetOutgoingFriendRequestsResponse> GetOutgoingFriendRequestsAsync(this GWAPIInterface api)
        {
            return api.GetOutgoingFriendRequestsAsync(null as IProgress<float>);
        }

        public static Task<GetOutgoingFriendRequestsResponse> GetOutgoingFriendRequestsAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // Each call yields a distinct task and source, so two pending requests for outgoing
            // friend requests can be cancelled independently.
            var task = new Task<GetOutgoingFriendRequestsResponse>(
                success => api.GetOutgoingFriendRequests(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Parameterless wrapper; forwards with a null reporter.
        /// </summary>
        public static Task<GetPassiveSkillListResponse> GetPassiveSkillListAsync(this GWAPIInterface api)
        {
            return api.GetPassiveSkillListAsync(null as IProgress<float>);
        }

        public static Task<GetPassiveSkillListResponse> GetPassiveSkillListAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // The reporter adapts IProgress<float>.Report directly, so progress values arrive at
            // the caller's object unchanged.
            var task = new Task<GetPassiveSkillListResponse>(
                success => api.GetPassiveSkillList(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Parameterless wrapper; forwards with a null reporter.
        /// </summary>
        public static Task<GetPvPRoomCountByRankResponse> GetPvPRoomCountByRankAsync(this GWAPIInterface api)
        {
            return api.GetPvPRoomCountByRankAsync(null as IProgress<float>);
        }

        public static Task<GetPvPRoomCountByRankResponse> GetPvPRoomCountByRankAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // The response type here is GetPvPRoomCountByRankResponse, which must agree with what
            // api.GetPvPRoomCountByRank passes to success.
            var task = new Task<GetPvPRoomCountByRankResponse>(
                success => api.GetPvPRoomCountByRank(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// rank is forwarded without range checks to the progress overload.
        /// </summary>
        public static Task<GetPvPRoomInfosResponse> GetPvPRoomInfosAsync(this GWAPIInterface api, int rank)
        {
            return api.GetPvPRoomInfosAsync(rank, null as IProgress<float>);
        }

        public static Task<GetPvPRoomInfosResponse> GetPvPRoomInfosAsync(this GWAPIInterface api, int rank, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // rank precedes the four callbacks in the api call.
            var task = new Task<GetPvPRoomInfosResponse>(
                success => api.GetPvPRoomInfos(
                    rank,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Parameterless wrapper; forwards with a null reporter.
        /// </summary>
        public static Task<GetPvpGuildTermRecordInfosResponse> GetPvpGuildTermRecordInfosAsync(this GWAPIInterface api)
        {
            return api.GetPvpGuildTermRecordInfosAsync(null as IProgress<float>);
        }

        public static Task<GetPvpGuildTermRecordInfosResponse> GetPvpGuildTermRecordInfosAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // Built the same way as every other wrapper: the task only holds the delegate and the
            // source, and no api work happens in this method body.
            var task = new Task<GetPvpGuildTermRecordInfosResponse>(
                success => api.GetPvpGuildTermRecordInfos(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// sessionHour is forwarded as a plain int; no bounds are applied here.
        /// </summary>
        public static Task<GetPvpRoomRecordInfosResponse> GetPvpRoomRecordInfosAsync(this GWAPIInterface api, int sessionHour)
        {
            return api.GetPvpRoomRecordInfosAsync(sessionHour, null as IProgress<float>);
        }

        public static Task<GetPvpRoomRecordInfosResponse> GetPvpRoomRecordInfosAsync(this GWAPIInterface api, int sessionHour, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // sessionHour is captured by the lambda and becomes the first api argument.
            var task = new Task<GetPvpRoomRecordInfosResponse>(
                success => api.GetPvpRoomRecordInfos(
                    sessionHour,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Four request parameters, two of them lists of nullable ints; none is checked or copied
        /// here.
        /// </summary>
        public static Task<GetQuestsResponse> GetQuestsAsync(this GWAPIInterface api, int? areaId, int? kind, List<int?> questCodes, List<int?> difficulties)
        {
            return api.GetQuestsAsync(areaId, kind, questCodes, difficulties, null as IProgress<float>);
        }

        public static Task<GetQuestsResponse> GetQuestsAsync(this GWAPIInterface api, int? areaId, int? kind, List<int?> questCodes, List<int?> difficulties, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // Order matters: areaId, kind, questCodes, difficulties are passed positionally, so
            // swapping the two nullable ints or the two lists would still compile but send the
            // wrong values.
            var task = new Task<GetQuestsResponse>(
                success => api.GetQuests(
                    areaId,
                    kind,
                    questCodes,
                    difficulties,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// mailCategory is forwarded unchanged with a null reporter.
        /// </summary>
        public static Task<GetReceivedMailInfosResponse> GetReceivedMailInfosAsync(this GWAPIInterface api, int mailCategory)
        {
            return api.GetReceivedMailInfosAsync(mailCategory, null as IProgress<float>);
        }

        public static Task<GetReceivedMailInfosResponse> GetReceivedMailInfosAsync(this GWAPIInterface api, int mailCategory, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // The category is captured by the lambda and sent as the api's first argument.
            var task = new Task<GetReceivedMailInfosResponse>(
                success => api.GetReceivedMailInfos(
                    mailCategory,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Parameterless wrapper; forwards with a null reporter.
        /// </summary>
        public static Task<GetSentMailInfosResponse> GetSentMailInfosAsync(this GWAPIInterface api)
        {
            return api.GetSentMailInfosAsync(null as IProgress<float>);
        }

        public static Task<GetSentMailInfosResponse> GetSentMailInfosAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // A cancelled source is only observed when the api invokes the check closure; this
            // method does not poll it itself.
            var task = new Task<GetSentMailInfosResponse>(
                success => api.GetSentMailInfos(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// Parameterless wrapper; forwards with a null reporter.
        /// </summary>
        public static Task<GetSharedLotHistoryResponse> GetSharedLotHistoryAsync(this GWAPIInterface api)
        {
            return api.GetSharedLotHistoryAsync(null as IProgress<float>);
        }

        public static Task<GetSharedLotHistoryResponse> GetSharedLotHistoryAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // Same pattern as the plain lot history wrapper, but targeting the shared history api
            // method and response.
            var task = new Task<GetSharedLotHistoryResponse>(
                success => api.GetSharedLotHistory(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            task.Cancellation = cts;
            return task;
        }

        /// <summary>
        /// For example, GetSharedMonsterBossHpAsync(api, 12, 2) calls the overload below with null
        /// progress, yielding api.GetSharedMonsterBossHp(12, 2, success, ThrowOnError, check,
        /// null).
        /// </summary>
        public static Task<GetSharedMonsterBossHpResponse> GetSharedMonsterBossHpAsync(this GWAPIInterface api, int questCode, int difficulty)
        {
            return api.GetSharedMonsterBossHpAsync(questCode, difficulty, null as IProgress<float>);
        }

        public static Task<GetSharedMonsterBossHpResponse> GetSharedMonsterBossHpAsync(this GWAPIInterface api, int questCode, int difficulty, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // questCode comes before difficulty; both are plain ints passed positionally, so their
            // order must match the api method's signature.
            var task = new Task<GetSharedMonsterBossHpResponse>(
                success => api.GetSharedMonsterBossHp(
                    questCode,
                    difficulty,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report)
            );
            // As in every wrapper, the source is attached before the task is handed out, so
            // cancellation is available to the caller from the start.
            task.Cancellation = cts;
            return task;
        }
    }
}
