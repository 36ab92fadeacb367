/*
 * Wraps each callback-style request on GWAPIInterface in a Solleren.IteratorTasks.Task, so callers
 * can compose requests as tasks with an optional progress sink and cancellation. Every request has
 * a pair of overloads. The short overload forwards a null progress to the long one. The long one
 * builds a fresh CancellationTokenSource, a delegate that throws once that source is cancelled,
 * and a progress reporter. It then constructs a task whose body calls the matching interface
 * method with the request arguments, the task's success callback, ThrowOnError, the cancellation
 * check and the reporter. No state is shared between calls: each call gets its own source and
 * closures, stored on the returned task's Cancellation.
 */
namespace Solleren.Griffon.Network {
public static partial class GWAPIApiExtensions {
/// <summary>
/// Convenience overload that forwards a null progress, so the interface method later receives a
/// null reporter and no progress leaves the request.
/// </summary>
public static Solleren.IteratorTasks.Task<GetBoardListResponse> GetBoardListAsync(this GWAPIInterface api)
{ return GetBoardListAsync(api, null); }
/// <summary>
/// Template for every long overload in this class: create the cancellation source, wrap its check,
/// resolve the reporter, build the task, attach the source, and return the task without waiting on
/// it.
/// </summary>
public static Solleren.IteratorTasks.Task<GetBoardListResponse> GetBoardListAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
{
    // One source per call, so cancelling one returned task cannot affect another request, even a
    // second GetBoardList issued at the same time.
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    // Wraps the token check in a parameterless delegate so the interface method can poll for
    // cancellation without handling tokens itself. The lambda reads cts.Token on every call, so a
    // cancel issued after the request started is still seen at the next poll, where it throws
    // instead of returning.
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    // Stays null when no progress is given, so the interface receives null rather than an empty
    // delegate; code that calls report must allow for that.
    System.Action<float> report = null;
    if (progress != null) {
        // Binding the method group means each float the interface reports goes straight to the
        // caller's IProgress, with no scaling or filtering in between.
        report = progress.Report;
    }
    // The task body receives the task's own completion callback as success and passes it through
    // unchanged. A GetBoardListResponse reaches the task only through that callback, and errors
    // are routed to ThrowOnError.
    var __result = new Solleren.IteratorTasks.Task<GetBoardListResponse>(
        success =>
            api.GetBoardList(
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    // Attaching the source is what lets a holder of the task cancel it. Without this assignment
    // nothing outside the method could reach cts, and throwIfCancellationRequested would never
    // throw.
    __result.Cancellation = cts;
    // The task is handed back as built; this method does not wait for the response.
    return __result;
}

/// <summary>
/// Same shape as GetBoardListAsync, with one request argument; campaignCode is an int? and is
/// forwarded as-is, null included, since nothing here checks it.
/// </summary>
public static Solleren.IteratorTasks.Task<GetCampaignRankingResponse> GetCampaignRankingAsync(this GWAPIInterface api, int? campaignCode)
{ return GetCampaignRankingAsync(api, campaignCode, null); }
public static Solleren.IteratorTasks.Task<GetCampaignRankingResponse> GetCampaignRankingAsync(this GWAPIInterface api, int? campaignCode, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    // Arguments go positionally in a fixed order: request values first, then success,
    // ThrowOnError, the cancellation check and the reporter, matching the GetCampaignRanking
    // parameter list.
    var __result = new Solleren.IteratorTasks.Task<GetCampaignRankingResponse>(
        success =>
            api.GetCampaignRanking(
                campaignCode,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// kind is nullable and passed through unchanged; no default is substituted here when it is null.
/// </summary>
public static Solleren.IteratorTasks.Task<GetChannelListResponse> GetChannelListAsync(this GWAPIInterface api, int? kind)
{ return GetChannelListAsync(api, kind, null); }
public static Solleren.IteratorTasks.Task<GetChannelListResponse> GetChannelListAsync(this GWAPIInterface api, int? kind, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    // For a call such as GetChannelListAsync(api, 2), the body runs GetChannelList(2, success,
    // ThrowOnError, check, null), since no progress was supplied.
    var __result = new Solleren.IteratorTasks.Task<GetChannelListResponse>(
        success =>
            api.GetChannelList(
                kind,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// characterId and userId are both int?, so swapping them at a call site or inside the body would
/// still compile. Their order must be kept by hand to match GetCharacterInfos.
/// </summary>
public static Solleren.IteratorTasks.Task<GetCharacterInfosResponse> GetCharacterInfosAsync(this GWAPIInterface api, int? characterId, int? userId)
{ return GetCharacterInfosAsync(api, characterId, userId, null); }
public static Solleren.IteratorTasks.Task<GetCharacterInfosResponse> GetCharacterInfosAsync(this GWAPIInterface api, int? characterId, int? userId, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    // Forwards characterId before userId; for GetCharacterInfosAsync(api, 10, null) the interface
    // gets 10 and null in those positions.
    var __result = new Solleren.IteratorTasks.Task<GetCharacterInfosResponse>(
        success =>
            api.GetCharacterInfos(
                characterId,
                userId,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// boardId is a plain int, unlike the nullable codes elsewhere, so callers must always supply a
/// value; zero is forwarded like any other number.
/// </summary>
public static Solleren.IteratorTasks.Task<GetCommentListResponse> GetCommentListAsync(this GWAPIInterface api, int boardId)
{ return GetCommentListAsync(api, boardId, null); }
public static Solleren.IteratorTasks.Task<GetCommentListResponse> GetCommentListAsync(this GWAPIInterface api, int boardId, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    // The task resolves only when GetCommentList invokes success; if it reports through
    // ThrowOnError instead, success is never called.
    var __result = new Solleren.IteratorTasks.Task<GetCommentListResponse>(
        success =>
            api.GetCommentList(
                boardId,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// Takes no request arguments; the call carries only the callbacks and reporter.
/// </summary>
public static Solleren.IteratorTasks.Task<GetEventMonsterInfoResponse> GetEventMonsterInfoAsync(this GWAPIInterface api)
{ return GetEventMonsterInfoAsync(api, null); }
public static Solleren.IteratorTasks.Task<GetEventMonsterInfoResponse> GetEventMonsterInfoAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetEventMonsterInfoResponse>(
        success =>
            api.GetEventMonsterInfo(
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// Takes the same nullable campaignCode as GetCampaignRankingAsync and forwards it the same way,
/// but targets GetEventQuestStatus and yields a GetEventQuestStatusResponse.
/// </summary>
public static Solleren.IteratorTasks.Task<GetEventQuestStatusResponse> GetEventQuestStatusAsync(this GWAPIInterface api, int? campaignCode)
{ return GetEventQuestStatusAsync(api, campaignCode, null); }
public static Solleren.IteratorTasks.Task<GetEventQuestStatusResponse> GetEventQuestStatusAsync(this GWAPIInterface api, int? campaignCode, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetEventQuestStatusResponse>(
        success =>
            api.GetEventQuestStatus(
                campaignCode,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// exchangeCode is a non-nullable int, and GetExchangeStockInfosAsync below takes the same one-int
/// shape; only the interface method and response type differ.
/// </summary>
public static Solleren.IteratorTasks.Task<GetExchangeHistoryResponse> GetExchangeHistoryAsync(this GWAPIInterface api, int exchangeCode)
{ return GetExchangeHistoryAsync(api, exchangeCode, null); }
public static Solleren.IteratorTasks.Task<GetExchangeHistoryResponse> GetExchangeHistoryAsync(this GWAPIInterface api, int exchangeCode, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetExchangeHistoryResponse>(
        success =>
            api.GetExchangeHistory(
                exchangeCode,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// Like GetExchangeHistoryAsync, this overload forwards with a null progress so both exchange
/// requests build their tasks identically.
/// </summary>
public static Solleren.IteratorTasks.Task<GetExchangeStockInfosResponse> GetExchangeStockInfosAsync(this GWAPIInterface api, int exchangeCode)
{ return GetExchangeStockInfosAsync(api, exchangeCode, null); }
public static Solleren.IteratorTasks.Task<GetExchangeStockInfosResponse> GetExchangeStockInfosAsync(this GWAPIInterface api, int exchangeCode, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetExchangeStockInfosResponse>(
        success =>
            api.GetExchangeStockInfos(
                exchangeCode,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// feedKind is a List of nullable ints passed by reference. No copy is made and no null or empty
/// check happens here, so whatever list the caller holds is what GetFeedInfos receives.
/// </summary>
public static Solleren.IteratorTasks.Task<GetFeedInfosResponse> GetFeedInfosAsync(this GWAPIInterface api, System.Collections.Generic.List<int?> feedKind)
{ return GetFeedInfosAsync(api, feedKind, null); }
public static Solleren.IteratorTasks.Task<GetFeedInfosResponse> GetFeedInfosAsync(this GWAPIInterface api, System.Collections.Generic.List<int?> feedKind, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    // Any change the caller makes to the feedKind list after this call happens on the same object
    // that was handed to GetFeedInfos.
    var __result = new Solleren.IteratorTasks.Task<GetFeedInfosResponse>(
        success =>
            api.GetFeedInfos(
                feedKind,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// No request arguments; cancellation and progress work exactly as in GetBoardListAsync.
/// </summary>
public static Solleren.IteratorTasks.Task<GetFriendListResponse> GetFriendListAsync(this GWAPIInterface api)
{ return GetFriendListAsync(api, null); }
public static Solleren.IteratorTasks.Task<GetFriendListResponse> GetFriendListAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetFriendListResponse>(
        success =>
            api.GetFriendList(
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// No request arguments; the task yields a GetGuildBattleRoomInfosResponse through success.
/// </summary>
public static Solleren.IteratorTasks.Task<GetGuildBattleRoomInfosResponse> GetGuildBattleRoomInfosAsync(this GWAPIInterface api)
{ return GetGuildBattleRoomInfosAsync(api, null); }
public static Solleren.IteratorTasks.Task<GetGuildBattleRoomInfosResponse> GetGuildBattleRoomInfosAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetGuildBattleRoomInfosResponse>(
        success =>
            api.GetGuildBattleRoomInfos(
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// guildBattleCode is nullable and forwarded unchanged, including null.
/// </summary>
public static Solleren.IteratorTasks.Task<GetGuildBattleStatusResponse> GetGuildBattleStatusAsync(this GWAPIInterface api, int? guildBattleCode)
{ return GetGuildBattleStatusAsync(api, guildBattleCode, null); }
public static Solleren.IteratorTasks.Task<GetGuildBattleStatusResponse> GetGuildBattleStatusAsync(this GWAPIInterface api, int? guildBattleCode, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetGuildBattleStatusResponse>(
        success =>
            api.GetGuildBattleStatus(
                guildBattleCode,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// guildId is an int? passed through unchanged; the choice of what a null id means is left to
/// GetGuildInfo.
/// </summary>
public static Solleren.IteratorTasks.Task<GetGuildInfoResponse> GetGuildInfoAsync(this GWAPIInterface api, int? guildId)
{ return GetGuildInfoAsync(api, guildId, null); }
public static Solleren.IteratorTasks.Task<GetGuildInfoResponse> GetGuildInfoAsync(this GWAPIInterface api, int? guildId, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetGuildInfoResponse>(
        success =>
            api.GetGuildInfo(
                guildId,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// No request arguments; same wrapping as the other parameterless requests.
/// </summary>
public static Solleren.IteratorTasks.Task<GetGuildInfoToMergeResponse> GetGuildInfoToMergeAsync(this GWAPIInterface api)
{ return GetGuildInfoToMergeAsync(api, null); }
public static Solleren.IteratorTasks.Task<GetGuildInfoToMergeResponse> GetGuildInfoToMergeAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetGuildInfoToMergeResponse>(
        success =>
            api.GetGuildInfoToMerge(
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// questCode is nullable but difficulty is not, so difficulty must always be given while questCode
/// may be null.
/// </summary>
public static Solleren.IteratorTasks.Task<GetGuildMembersResponse> GetGuildMembersAsync(this GWAPIInterface api, int? questCode, int difficulty)
{ return GetGuildMembersAsync(api, questCode, difficulty, null); }
public static Solleren.IteratorTasks.Task<GetGuildMembersResponse> GetGuildMembersAsync(this GWAPIInterface api, int? questCode, int difficulty, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    // Forwards questCode before difficulty; GetGuildMembersAsync(api, null, 3) reaches the
    // interface as (null, 3, success, ...).
    var __result = new Solleren.IteratorTasks.Task<GetGuildMembersResponse>(
        success =>
            api.GetGuildMembers(
                questCode,
                difficulty,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// Five int parameters share one type, so the compiler cannot catch a swapped pair. Any reorder
/// must change both this signature and the positional call in the body.
/// </summary>
public static Solleren.IteratorTasks.Task<GetGuildRankingResponse> GetGuildRankingAsync(this GWAPIInterface api, int rankingType, int rankingTerm, int target, int page, int focus)
{ return GetGuildRankingAsync(api, rankingType, rankingTerm, target, page, focus, null); }
public static Solleren.IteratorTasks.Task<GetGuildRankingResponse> GetGuildRankingAsync(this GWAPIInterface api, int rankingType, int rankingTerm, int target, int page, int focus, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    // For GetGuildRankingAsync(api, 1, 2, 3, 0, 5), GetGuildRanking receives rankingType 1,
    // rankingTerm 2, target 3, page 0 and focus 5, followed by the callbacks.
    var __result = new Solleren.IteratorTasks.Task<GetGuildRankingResponse>(
        success =>
            api.GetGuildRanking(
                rankingType,
                rankingTerm,
                target,
                page,
                focus,
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// No request arguments; the answer arrives only as a GetHelpableRoomExistenceResponse passed to
/// success.
/// </summary>
public static Solleren.IteratorTasks.Task<GetHelpableRoomExistenceResponse> GetHelpableRoomExistenceAsync(this GWAPIInterface api)
{ return GetHelpableRoomExistenceAsync(api, null); }
public static Solleren.IteratorTasks.Task<GetHelpableRoomExistenceResponse> GetHelpableRoomExistenceAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetHelpableRoomExistenceResponse>(
        success =>
            api.GetHelpableRoomExistence(
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// No request arguments; built the same way as GetFriendListAsync, differing only in the interface
/// method and response type.
/// </summary>
public static Solleren.IteratorTasks.Task<GetIncomingFriendRequestsResponse> GetIncomingFriendRequestsAsync(this GWAPIInterface api)
{ return GetIncomingFriendRequestsAsync(api, null); }
public static Solleren.IteratorTasks.Task<GetIncomingFriendRequestsResponse> GetIncomingFriendRequestsAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetIncomingFriendRequestsResponse>(
        success =>
            api.GetIncomingFriendRequests(
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// No request arguments; each call creates its own source, so two inventory requests can be
/// cancelled independently.
/// </summary>
public static Solleren.IteratorTasks.Task<GetInventoryResponse> GetInventoryAsync(this GWAPIInterface api)
{ return GetInventoryAsync(api, null); }
public static Solleren.IteratorTasks.Task<GetInventoryResponse> GetInventoryAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetInventoryResponse>(
        success =>
            api.GetInventory(
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// No request arguments; progress is forwarded only when the long overload gets a non-null
/// IProgress.
/// </summary>
public static Solleren.IteratorTasks.Task<GetInvitationStatusResponse> GetInvitationStatusAsync(this GWAPIInterface api)
{ return GetInvitationStatusAsync(api, null); }
public static Solleren.IteratorTasks.Task<GetInvitationStatusResponse> GetInvitationStatusAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetInvitationStatusResponse>(
        success =>
            api.GetInvitationStatus(
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// No request arguments; like the other long overloads, the returned task carries its own source in
/// Cancellation.
/// </summary>
public static Solleren.IteratorTasks.Task<GetLoginAnnouncementInfosResponse> GetLoginAnnouncementInfosAsync(this GWAPIInterface api)
{ return GetLoginAnnouncementInfosAsync(api, null); }
public static Solleren.IteratorTasks.Task<GetLoginAnnouncementInfosResponse> GetLoginAnnouncementInfosAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
{
    var cts = new Solleren.IteratorTasks.CancellationTokenSource();
    var throwIfCancellationRequested = new System.Action(() => cts.Token.ThrowIfCancellationRequested());
    System.Action<float> report = null;
    if (progress != null) {
        report = progress.Report;
    }
    var __result = new Solleren.IteratorTasks.Task<GetLoginAnnouncementInfosResponse>(
        success =>
            api.GetLoginAnnouncementInfos(
                success,
                ThrowOnError, throwIfCancellationRequested, report)
    );
    __result.Cancellation = cts;
    return __result;
}

/// <summary>
/// Forwards with a null progress to the overload taking an IProgress, like every other short
/// overload in this class.
/// </summary>
public static Solleren.IteratorTasks.Task<GetLotHistoryResponse> GetLotHistoryAsync(this GWAPIInterface api)
{ return GetLotHistoryAsync(api, null); }
}
}
