/*
 * Wraps calls on GWAPIInterface as extension methods that take a CancellationTokenSource and
 * return the IEnumerator that the underlying api call produces. Each wrapper checks the source's
 * token once, then forwards its arguments by position, putting the shared ThrowOnError member in
 * the error-handler slot, so callers of these overloads supply no failure callback of their own.
 * None of the bodies use yield, so the check runs when the method is called, not when the returned
 * enumerator is first stepped. The token itself is not handed on; only the optional
 * throwIfCancellationRequested action and report are passed through unchanged.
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
    /// Forwards name, feed and the two permission flags in the order the api method takes them.
    /// allowGuildMembers and allowFriends are both bool, so swapping them in either signature would
    /// still compile and would silently exchange the two settings.
    /// </summary>
    public static IEnumerator CreateNpcBattleRoom(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        string name,
        bool feed,
        bool allowGuildMembers,
        bool allowFriends,
        Action<CreateNpcBattleRoomResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        // Runs eagerly because this method returns the api's enumerator directly instead of
        // yielding. A source cancelled before the call throws here, and no request enumerator is
        // obtained. A null cts also fails here, before the api is touched.
        cts.Token.ThrowIfCancellationRequested();
        // ThrowOnError fills the failure slot between success and the cancellation callback. This
        // wrapper only hands success on and never invokes it. A null throwIfCancellationRequested
        // or report is forwarded as null.
        return api.CreateNpcBattleRoom(name, feed, allowGuildMembers, allowFriends, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// Takes no request data, so the only work beyond forwarding is the up-front cancellation
    /// check.
    /// </summary>
    public static IEnumerator CreateNpcBattleTutorialRoom(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        Action<CreateNpcBattleTutorialRoomResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.CreateNpcBattleTutorialRoom(success, ThrowOnError, throwIfCancellationRequested, report);
    }

	/// <summary>
	/// rank sits between allowFriends and success in both signatures. Keep it there when editing,
	/// since inserting a parameter elsewhere would shift the positional forwarding.
	/// </summary>
	public static IEnumerator CreatePvPRoom(
		this GWAPIInterface api,
		CancellationTokenSource cts,
		string name,
		bool feed,
		bool allowGuildMembers,
		bool allowFriends,
		int rank,
		Action<CreatePvPRoomResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
	)
    {
        cts.Token.ThrowIfCancellationRequested();
        // Uses the same forwarding order as CreateNpcBattleRoom, plus rank. For example, a call
        // with allowGuildMembers true, allowFriends false and rank 3 reaches the api with those
        // exact values in those positions.
        return api.CreatePvPRoom(name, feed, allowGuildMembers, allowFriends, rank, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// questCode, difficulty and slotType are three adjacent ints forwarded by position, so
    /// reordering them in either signature changes their meaning without a compile error.
    /// </summary>
    public static IEnumerator CreateRoom(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int questCode,
        int difficulty,
        int slotType,
        List<int?> inviteCharacterIds,
        bool helpquest,
        Action<CreateRoomResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        // inviteCharacterIds is handed over as the same list instance the caller passed, with its
        // nullable elements left as they are. The wrapper neither copies nor validates it.
        return api.CreateRoom(questCode, difficulty, slotType, inviteCharacterIds, helpquest, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// Differs from CreateRoom by partyCharacterIds, which comes between difficulty and slotType.
    /// Both id lists are List&lt;int?&gt;, so they could be swapped without a compile error.
    /// </summary>
    public static IEnumerator CreateRoomFromChannel(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int questCode,
        int difficulty,
        List<int?> partyCharacterIds,
        int slotType,
        List<int?> inviteCharacterIds,
        bool helpquest,
        Action<CreateRoomFromChannelResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        // The argument order mirrors the parameter list exactly: quest code, difficulty, party
        // list, slot type, invite list, then the helpquest flag.
        return api.CreateRoomFromChannel(questCode, difficulty, partyCharacterIds, slotType, inviteCharacterIds, helpquest, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// stackedItemCode and count are both int and are forwarded in that order. Nothing here checks
    /// the range of count, so zero or negative values reach the api as given.
    /// </summary>
    public static IEnumerator DebugDistributeStackedItem(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int stackedItemCode,
        int count,
        Action<DebugDistributeStackedItemResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.DebugDistributeStackedItem(stackedItemCode, count, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// Has no request data: one cancellation check, then a direct hand-off.
    /// </summary>
    public static IEnumerator DebugJoinGuildBattleRoom(
        this GWAPIInterface api,
        CancellationTokenSource cts,
		Action<DebugJoinGuildBattleRoomResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.DebugJoinGuildBattleRoom(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// Follows the same shape as DebugJoinGuildBattleRoom; only the api method and the response
    /// type given to success differ.
    /// </summary>
    public static IEnumerator DebugJoinPvPRoom(
        this GWAPIInterface api,
        CancellationTokenSource cts,
		Action<DebugJoinPvPRoomResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.DebugJoinPvPRoom(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// platform is int? and is forwarded even when null. The three strings are likewise passed
    /// without null or empty checks.
    /// </summary>
    public static IEnumerator DebugLogin(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        string loginId,
        string deviceSystem,
        string deviceModel,
        int? platform,
        Action<DebugLoginResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        // loginId, deviceSystem and deviceModel are adjacent strings, so their order in this call
        // must match the api signature exactly.
        return api.DebugLogin(loginId, deviceSystem, deviceModel, platform, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// name is forwarded as given, with no trimming or length check here.
    /// </summary>
    public static IEnumerator DebugUpdateUser(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        string name,
        Action<DebugUpdateUserResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.DebugUpdateUser(name, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// boardId is a string here, while GetCommentList takes an int boardId. The wrapper does no
    /// conversion; each method passes its value as typed.
    /// </summary>
    public static IEnumerator DeleteBoard(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        string boardId,
        Action<DeleteBoardResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.DeleteBoard(boardId, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// friendId is forwarded as given. The wrapper checks only for cancellation before the request
    /// enumerator is obtained.
    /// </summary>
    public static IEnumerator DeleteOutgoingFriendRequest(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int friendId,
        Action<DeleteOutgoingFriendRequestResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.DeleteOutgoingFriendRequest(friendId, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// baseItemId and prefixSlot are both int, so swapping them in this call would still compile.
    /// </summary>
    public static IEnumerator DeletePrefix(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int baseItemId,
        int prefixSlot,
        Action<DeletePrefixResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.DeletePrefix(baseItemId, prefixSlot, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// code and count are passed through in that order, with no check on count.
    /// </summary>
    public static IEnumerator DrawLot(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int code,
        int count,
        Action<DrawLotResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.DrawLot(code, count, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// materialItemIds is passed as the caller's list instance. The wrapper does not check it for
    /// null or duplicates.
    /// </summary>
    public static IEnumerator Enhance(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int baseItemId,
        List<int> materialItemIds,
        Action<EnhanceResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.Enhance(baseItemId, materialItemIds, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// campaignId and serialCode are both strings forwarded by position, so their order must match
    /// the api method.
    /// </summary>
    public static IEnumerator EnterAtom(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        string campaignId,
        string serialCode,
        Action<EnterAtomResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.EnterAtom(campaignId, serialCode, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// EquipCostumeItem and EquipItem take the same int pair, itemId then equipSlot. They differ
    /// only in the api method called and the response type given to success.
    /// </summary>
    public static IEnumerator EquipCostumeItem(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int itemId,
        int equipSlot,
        Action<EquipCostumeItemResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.EquipCostumeItem(itemId, equipSlot, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    public static IEnumerator EquipItem(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int itemId,
        int equipSlot,
        Action<EquipItemResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.EquipItem(itemId, equipSlot, success, ThrowOnError, throwIfCancellationRequested, report);
    }

	/// <summary>
	/// param is a single string forwarded unchanged.
	/// </summary>
	public static IEnumerator Event(
		this GWAPIInterface api,
		CancellationTokenSource cts,
		string param,
		Action<EventResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
	)
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.Event(param, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// baseItemId comes before materialItemId. Both are int, so the compiler does not enforce their
    /// order.
    /// </summary>
    public static IEnumerator Evolution(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int baseItemId,
        int materialItemId,
        Action<EvolutionResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.Evolution(baseItemId, materialItemId, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// code is forwarded, with only the cancellation check before it.
    /// </summary>
    public static IEnumerator ExchangeItem(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int code,
        Action<ExchangeItemResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.ExchangeItem(code, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// crystalCount is forwarded without a range check, so zero reaches the api as zero.
    /// </summary>
    public static IEnumerator ExecuteCrystal(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int baseItemId,
        int crystalCount,
        Action<ExecuteCrystalResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.ExecuteCrystal(baseItemId, crystalCount, success, ThrowOnError, throwIfCancellationRequested, report);
    }

	/// <summary>
	/// Has no request data; only the token is checked before delegating.
	/// </summary>
	public static IEnumerator ExitRoom(
		this GWAPIInterface api,
		CancellationTokenSource cts,
		Action<ExitRoomResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
	)
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.ExitRoom(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// Has no request data beyond the shared callbacks.
    /// </summary>
    public static IEnumerator Flashnews(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        Action<FlashnewsResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.Flashnews(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// characterIds is a List&lt;int&gt; of non-nullable ids, unlike the List&lt;int?&gt;
    /// parameters of the room methods. It is passed as the same instance.
    /// </summary>
    public static IEnumerator GetAcceptableQuests(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int areaCode,
        int difficulty,
        List<int> characterIds,
        Action<GetAcceptableQuestsResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetAcceptableQuests(areaCode, difficulty, characterIds, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    public static IEnumerator GetAchievements(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        Action<GetAchievementsResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetAchievements(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// Takes no parameters apart from the shared callbacks.
    /// </summary>
    public static IEnumerator GetAvailableBillingsForAndroid(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        Action<GetAvailableBillingsForAndroidResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetAvailableBillingsForAndroid(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    public static IEnumerator GetAvatarItems(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        Action<GetAvatarItemsResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetAvatarItems(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    public static IEnumerator GetBoardList(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        Action<GetBoardListResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetBoardList(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// A null campaignCode is forwarded as null rather than replaced by a default.
    /// </summary>
    public static IEnumerator GetCampaignRanking(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int? campaignCode,
        Action<GetCampaignRankingResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetCampaignRanking(campaignCode, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// kind is int?, and null is passed through as null.
    /// </summary>
    public static IEnumerator GetChannelList(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int? kind,
        Action<GetChannelListResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetChannelList(kind, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// Both ids are nullable and are forwarded independently, so any combination of null and set
    /// values reaches the api.
    /// </summary>
    public static IEnumerator GetCharacterInfos(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int? characterId,
        int? userId,
        Action<GetCharacterInfosResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetCharacterInfos(characterId, userId, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    public static IEnumerator GetCommentList(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int boardId,
        Action<GetCommentListResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetCommentList(boardId, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// Follows the same pattern as the other parameterless reads.
    /// </summary>
    public static IEnumerator GetEventMonsterInfo(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        Action<GetEventMonsterInfoResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetEventMonsterInfo(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    public static IEnumerator GetEventQuestStatus(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int? campaignCode,
        Action<GetEventQuestStatusResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetEventQuestStatus(campaignCode, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// GetExchangeHistory and GetExchangeStockInfos take the same exchangeCode int. They differ
    /// only in the api method and the response type.
    /// </summary>
    public static IEnumerator GetExchangeHistory(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int exchangeCode,
        Action<GetExchangeHistoryResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetExchangeHistory(exchangeCode, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    public static IEnumerator GetExchangeStockInfos(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int exchangeCode,
        Action<GetExchangeStockInfosResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetExchangeStockInfos(exchangeCode, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// feedKind is a list of nullable ints, passed as the caller's instance.
    /// </summary>
    public static IEnumerator GetFeedInfos(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        List<int?> feedKind,
        Action<GetFeedInfosResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetFeedInfos(feedKind, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    public static IEnumerator GetFriendList(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        Action<GetFriendListResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetFriendList(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    public static IEnumerator GetGuildBattleRoomInfos(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        Action<GetGuildBattleRoomInfosResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetGuildBattleRoomInfos(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// guildBattleCode, like the other nullable codes here, reaches the api unchanged when null.
    /// </summary>
    public static IEnumerator GetGuildBattleStatus(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int? guildBattleCode,
        Action<GetGuildBattleStatusResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetGuildBattleStatus(guildBattleCode, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// A null guildId is forwarded as null; the wrapper supplies no default.
    /// </summary>
    public static IEnumerator GetGuildInfo(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int? guildId,
        Action<GetGuildInfoResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetGuildInfo(guildId, success, ThrowOnError, throwIfCancellationRequested, report);
    }

    public static IEnumerator GetGuildInfoToMerge(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        Action<GetGuildInfoToMergeResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        return api.GetGuildInfoToMerge(success, ThrowOnError, throwIfCancellationRequested, report);
    }

    /// <summary>
    /// questCode is nullable while difficulty is not, so a null quest code still travels with
    /// whatever difficulty was passed.
    /// </summary>
    public static IEnumerator GetGuildMembers(
        this GWAPIInterface api,
        CancellationTokenSource cts,
        int? questCode,
        int difficulty,
        Action<GetGuildMembersResponse> success,
        Action throwIfCancellationRequested = null,
        Action<float> report = null
    )
    {
        cts.Token.ThrowIfCancellationRequested();
        // Returns the api's own enumerator. Cancelling cts after this return is not seen by this
        // wrapper, which never reads the token again.
        return api.GetGuildMembers(questCode, difficulty, success, ThrowOnError, throwIfCancellationRequested, report);
    }
}
}
