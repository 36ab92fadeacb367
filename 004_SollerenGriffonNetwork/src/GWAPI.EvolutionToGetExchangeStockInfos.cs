/*
 * Wraps a set of server calls as iterator methods on the partial GWAPI class, and every method
 * follows the same sequence. Each method builds a LitJson request object from its arguments and
 * appends a fixed endpoint path to BaseUrl. It then forwards every value yielded by
 * PostTextFromWww, so the caller's coroutine runner drives the request. The response body or error
 * text arrives through two callbacks that fill local variables, and those are read only after that
 * enumeration finishes. Captured error text goes to the error handler with RESTART; otherwise the
 * body goes to ParseResponse with a mapping lambda and the success and error handlers.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using Solleren.Griffon;
using Solleren.Griffon.Network;
using LitJson;
#region prefix
#pragma warning disable 0108
#endregion
namespace Solleren.Griffon.Network
{
/// <summary>
/// GWAPIサーバ
/// </summary>
public partial class GWAPI : GWAPIInterface
{ 
    /// <summary>
    /// 進化実行
    /// </summary>
    /// <param name="baseItemId">素体アイテムのID</param>
    /// <param name="materialItemId">素材アイテムのID</param>
    public System.Collections.IEnumerator Evolution(int baseItemId,int materialItemId,System.Action<EvolutionResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // None of this body runs until the caller first advances the returned IEnumerator. This
        // includes building the request, so calling Evolution alone sends nothing.
        var path = "/evolution/execute";
        var args = new LitJson.JsonData();
        // The request keys are snake_case, while the mapping lambda below reads camelCase keys.
        // Each side has to match the spelling the server uses for that direction.
        args["base_item_id"] = baseItemId;
        args["material_item_id"] = materialItemId;
        // Both locals start null and only the callbacks passed below write them. A non-null
        // errorText is what picks the error branch once the request has finished.
        string text = null;
        string errorText = null;
        {
            // The two lambdas close over text and errorText, so their values appear here only as w
            // is run. The inner braces keep w scoped to this block.
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            // Each step of w is yielded again rather than w being returned. This keeps this method
            // suspended until the request ends, and lets one caller drive both iterators.
            foreach (var x in w){
                yield return x;
            }
        }
        // The fallback to ErrorHandler is applied after the request, so a null error argument is
        // accepted and a failure is still reported.
        if (error == null){
            error = ErrorHandler;
        }
        // This check has to come after the loop, because before enumeration ends errorText is
        // still null.
        if(errorText != null){
            // In a debug build the message gains a newline, the full URL, the JSON request body
            // and the raw error text; otherwise only DefaultErrorMessage is passed. The third
            // argument here is always null.
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // ParseResponse receives the body text and this lambda. The lambda maps the itemInfo,
            // stackedItemInfos and paymentGold keys onto an EvolutionResponse, and PaymentGold
            // uses an explicit int cast of the value found.
            ParseResponse("Evolution",text, (jsonData)=>{
                return new EvolutionResponse{
                    ItemInfo = ItemInfo.Create(jsonData.GetValueOrDefault("itemInfo")),
                    StackedItemInfos = StackedItemInfo.CreateList(jsonData.GetValueOrDefault("stackedItemInfos")),
                    PaymentGold = (int)jsonData.GetValueOrDefault("paymentGold")};
                },success, error);
        }
    }

    /// <summary>
    /// アイテム交換
    /// </summary>
    public System.Collections.IEnumerator ExchangeItem(int code,System.Action<ExchangeItemResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // This is the same request-then-parse sequence as Evolution, with a different endpoint and
        // body.
        var path = "/exchange/exchange_item";
        var args = new LitJson.JsonData();
        // Only the single code value is sent. The response mapping still fills five fields, among
        // them a list of exchanged items and one stock record.
        args["code"] = code;
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        // Any captured error text skips parsing entirely, so this method never invokes success on
        // that path.
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // Message is the only string field here and the others are built by Create or
            // CreateList helpers. A missing key is handled by whatever GetValueOrDefault returns.
            ParseResponse("ExchangeItem",text, (jsonData)=>{
                return new ExchangeItemResponse{
                    UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
                    StackedItemInfos = StackedItemInfo.CreateList(jsonData.GetValueOrDefault("stackedItemInfos")),
                    ExchangedItemInfos = ItemInfo.CreateList(jsonData.GetValueOrDefault("exchangedItemInfos")),
                    StockInfo = StockInfo.Create(jsonData.GetValueOrDefault("stockInfo")),
                    Message = (string)jsonData.GetValueOrDefault("message")};
                },success, error);
        }
    }

    /// <summary>
    /// クリスタル実行
    /// </summary>
    /// <param name="baseItemId">素体アイテムのID</param>
    /// <param name="crystalCount">使用するクリスタルの個数</param>
    public System.Collections.IEnumerator ExecuteCrystal(int baseItemId,int crystalCount,System.Action<ExecuteCrystalResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // The endpoint path is joined to BaseUrl by plain string concatenation, so BaseUrl must
        // not end with a slash if a double slash is to be avoided.
        var path = "/crystal/execute";
        var args = new LitJson.JsonData();
        args["base_item_id"] = baseItemId;
        // This method does no range check on crystalCount, so zero or negative counts reach the
        // server unchanged.
        args["crystal_count"] = crystalCount;
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // Only two fields are mapped: the item under itemInfo and the int under crystal.
            ParseResponse("ExecuteCrystal",text, (jsonData)=>{
                return new ExecuteCrystalResponse{
                    ItemInfo = ItemInfo.Create(jsonData.GetValueOrDefault("itemInfo")),
                    Crystal = (int)jsonData.GetValueOrDefault("crystal")};
                },success, error);
        }
    }

    /// <summary>
    /// ロビールーム退出
    /// </summary>
    public System.Collections.IEnumerator ExitRoom(System.Action<ExitRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        var path = "/rooms/exit";
        // No keys are ever added, so this call sends an argument object with no entries.
        var args = new LitJson.JsonData();        
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // The lambda ignores jsonData and returns a new ExitRoomResponse with nothing set. On
            // this path the only information the success handler receives is that it was called.
            ParseResponse("ExitRoom",text, (jsonData)=>{
                return new ExitRoomResponse();
                },success, error);
        }
    }

    /// <summary>
    /// 受領可能クエスト一覧
    /// </summary>
    /// <param name="areaCode">エリアコード 0:エリア指定なし</param>
    /// <param name="difficulty">難易度 0:難易度指定なし</param>
    /// <param name="characterIds">キャラクターID</param>
    public System.Collections.IEnumerator GetAcceptableQuests(int areaCode,int difficulty,List<int> characterIds,System.Action<GetAcceptableQuestsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // Unlike the optional int? arguments of later calls, all three arguments here are always
        // written into the request.
        var path = "/quests/get_acceptable_quests";
        var args = new LitJson.JsonData();
        // Per the parameter docs, 0 means no area filter and, for difficulty below, no difficulty
        // filter. These are plain ints, so the caller must pass 0 explicitly to ask for unfiltered
        // results.
        args["area_code"] = areaCode;
        args["difficulty"] = difficulty;
        // The list is passed through ToJson before it is stored, unlike the scalars above, which
        // are assigned directly.
        args["character_ids"] = ToJson(characterIds);
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // Only questInfos is read, and it is converted through QuestInfo.CreateList.
            ParseResponse("GetAcceptableQuests",text, (jsonData)=>{
                return new GetAcceptableQuestsResponse{
                    QuestInfos = QuestInfo.CreateList(jsonData.GetValueOrDefault("questInfos"))};
                },success, error);
        }
    }

    /// <summary>
    /// 実績一覧取得
    /// </summary>
    public System.Collections.IEnumerator GetAchievements(System.Action<GetAchievementsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // This takes no arguments, so like ExitRoom the request body has no keys.
        var path = "/users/get_achievements";
        var args = new LitJson.JsonData();        
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // The whole response is reduced to one list built by AchievementInfo.CreateList from
            // achievementInfos.
            ParseResponse("GetAchievements",text, (jsonData)=>{
                return new GetAchievementsResponse{
                    AchievementInfos = AchievementInfo.CreateList(jsonData.GetValueOrDefault("achievementInfos"))};
                },success, error);
        }
    }

    /// <summary>
    /// アバター改造アイテム一覧
    /// </summary>
    public System.Collections.IEnumerator GetAvatarItems(System.Action<GetAvatarItemsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // This is the same empty-body request sequence as GetAchievements, sent to a characters
        // endpoint.
        var path = "/characters/get_avatar_items";
        var args = new LitJson.JsonData();        
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // AvatarItemCodes is read differently from every other field in this file. If the key
            // exists, its value is written back to JSON text and read again by JsonMapper.ToObject
            // as a List<int>; if it is absent, the field is null. This lets callers tell a missing
            // list from an empty one. The three boolean flags use explicit bool casts.
            ParseResponse("GetAvatarItems",text, (jsonData)=>{
                return new GetAvatarItemsResponse{
                    AvatarItemCodes = jsonData.ContainsKey("avatarItemCodes") ? LitJson.JsonMapper.ToObject<List<int>>(jsonData["avatarItemCodes"].ToJson()) : null,
                    FreeForFirstHairstyle = (bool)jsonData.GetValueOrDefault("freeForFirstHairstyle"),
                    FreeForFirstHaircolor = (bool)jsonData.GetValueOrDefault("freeForFirstHaircolor"),
                    FreeForFirstFace = (bool)jsonData.GetValueOrDefault("freeForFirstFace")};
                },success, error);
        }
    }

    /// <summary>
    /// ギルド掲示板一覧取得
    /// </summary>
    public System.Collections.IEnumerator GetBoardList(System.Action<GetBoardListResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // This endpoint takes no arguments, so the request carries no keys.
        var path = "/guilds/get_board_list";
        var args = new LitJson.JsonData();        
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // Boards comes from BoardInfo.CreateList applied to the boards key.
            ParseResponse("GetBoardList",text, (jsonData)=>{
                return new GetBoardListResponse{
                    Boards = BoardInfo.CreateList(jsonData.GetValueOrDefault("boards"))};
                },success, error);
        }
    }

    /// <summary>
    /// 月替わりイベントキャンペーンランキング取得
    /// </summary>
    /// <param name="campaignCode">キャンペーンコード</param>
    public System.Collections.IEnumerator GetCampaignRanking(int? campaignCode, System.Action<GetCampaignRankingResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // The campaign argument is optional here, unlike the int arguments of the earlier calls.
        var path = "/ranking/get_campaign_ranking";
        var args = new LitJson.JsonData();
        // A null campaignCode leaves the key out of the request, which is not the same as sending
        // 0. For example, campaignCode = 3 adds campaign_code with value 3, while null adds
        // nothing.
        if (campaignCode.HasValue){
            args["campaign_code"] = campaignCode.Value;
        }
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            // The debug suffix shows the request body after the optional key step. It therefore
            // shows whether campaign_code was actually sent.
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // Eleven fields are copied: a ranking, rank, group and point for the guild and again
            // for the user, plus icon, chainRate and chainExpiredAt. ChainExpiredAt is read with
            // an int cast, like the counts.
            ParseResponse("GetCampaignRanking",text, (jsonData)=>{
                return new GetCampaignRankingResponse{
                    GuildRanking = (int)jsonData.GetValueOrDefault("guildRanking"),
                    GuildRank = (string)jsonData.GetValueOrDefault("guildRank"),
                    GuildGroup = (string)jsonData.GetValueOrDefault("guildGroup"),
                    GuildPoint = (int)jsonData.GetValueOrDefault("guildPoint"),
                    UserRanking = (int)jsonData.GetValueOrDefault("userRanking"),
                    UserRank = (string)jsonData.GetValueOrDefault("userRank"),
                    UserGroup = (string)jsonData.GetValueOrDefault("userGroup"),
                    UserPoint = (int)jsonData.GetValueOrDefault("userPoint"),
                    Icon = (string)jsonData.GetValueOrDefault("icon"),
                    ChainRate = (int)jsonData.GetValueOrDefault("chainRate"),
                    ChainExpiredAt = (int)jsonData.GetValueOrDefault("chainExpiredAt")};
                },success, error);
        }
    }

    /// <summary>
    /// チャンネル一覧取得
    /// </summary>
    /// <param name="kind">チャンネル種別</param>
    public System.Collections.IEnumerator GetChannelList(int? kind, System.Action<GetChannelListResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // The channel kind filter is optional in the same way as campaignCode above.
        var path = "/chat/get_channel_list";
        var args = new LitJson.JsonData();
        // When kind is null, the kind key is left out of the request entirely.
        if (kind.HasValue){
            args["kind"] = kind.Value;
        }
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // ChannelInfos is the only field mapped, built from channelInfos by
            // ChannelInfo.CreateList.
            ParseResponse("GetChannelList",text, (jsonData)=>{
                return new GetChannelListResponse{
                    ChannelInfos = ChannelInfo.CreateList(jsonData.GetValueOrDefault("channelInfos"))};
                },success, error);
        }
    }

    /// <summary>
    /// キャラクター情報取得
    /// </summary>
    /// <param name="characterId">キャラクターID指定時、ユーザのID不要</param>
    /// <param name="userId">ユーザID 0:自分の情報 適正値:指定ユーザのキャラ全員</param>
    public System.Collections.IEnumerator GetCharacterInfos(int? characterId, int? userId, System.Action<GetCharacterInfosResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // Both ids are optional and are written only when they have a value.
        var path = "/characters/info";
        var args = new LitJson.JsonData();
        // Each id is added on its own, so the request can carry neither, either one, or both. Per
        // the parameter docs, a characterId makes userId unneeded and userId 0 means the caller's
        // own data. The code itself enforces neither rule.
        if (characterId.HasValue){
            args["character_id"] = characterId.Value;
        }
        if (userId.HasValue){
            // For example, characterId = null and userId = 0 sends only user_id with value 0,
            // which per the docs asks for one's own characters.
            args["user_id"] = userId.Value;
        }
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // Whichever ids were sent, the result is always read as a list under characterInfos.
            ParseResponse("GetCharacterInfos",text, (jsonData)=>{
                return new GetCharacterInfosResponse{
                    CharacterInfos = CharacterInfo.CreateList(jsonData.GetValueOrDefault("characterInfos"))};
                },success, error);
        }
    }

    /// <summary>
    /// ギルド掲示板コメント一覧取得
    /// </summary>
    public System.Collections.IEnumerator GetCommentList(int boardId,System.Action<GetCommentListResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        var path = "/guilds/get_comment_list";
        var args = new LitJson.JsonData();
        // boardId is sent as given with no checks. It is meant to come from a board listed by
        // GetBoardList, whose BoardInfo entries share the guilds endpoint family.
        args["board_id"] = boardId;
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // Comments is built from the comments key by CommentInfo.CreateList.
            ParseResponse("GetCommentList",text, (jsonData)=>{
                return new GetCommentListResponse{
                    Comments = CommentInfo.CreateList(jsonData.GetValueOrDefault("comments"))};
                },success, error);
        }
    }

    /// <summary>
    /// イベントモンスター情報
    /// </summary>
    public System.Collections.IEnumerator GetEventMonsterInfo(System.Action<GetEventMonsterInfoResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // The path string is sent exactly as written, including its trailing slash, after being
        // joined to BaseUrl.
        var path = "/eventmonster/info/";
        var args = new LitJson.JsonData();        
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // Seven int fields are copied with explicit int casts, among them the total and daily
            // progress percentages and the current and highest monster ids.
            ParseResponse("GetEventMonsterInfo",text, (jsonData)=>{
                return new GetEventMonsterInfoResponse{
                    ItemCode = (int)jsonData.GetValueOrDefault("itemCode"),
                    ItemType = (int)jsonData.GetValueOrDefault("itemType"),
                    Points = (int)jsonData.GetValueOrDefault("points"),
                    TotalProgressPercentage = (int)jsonData.GetValueOrDefault("totalProgressPercentage"),
                    DailyProgressPercentage = (int)jsonData.GetValueOrDefault("dailyProgressPercentage"),
                    MaxMonsterId = (int)jsonData.GetValueOrDefault("maxMonsterId"),
                    CurrentMonsterId = (int)jsonData.GetValueOrDefault("currentMonsterId")};
                },success, error);
        }
    }

    /// <summary>
    /// 月替わりイベントキャンペーンステータス取得
    /// </summary>
    /// <param name="campaignCode">キャンペーンコード</param>
    public System.Collections.IEnumerator GetEventQuestStatus(int? campaignCode, System.Action<GetEventQuestStatusResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        // This shares the ranking endpoint family and the optional campaignCode handling with
        // GetCampaignRanking.
        var path = "/ranking/get_event_quest_status";
        var args = new LitJson.JsonData();
        // As in GetCampaignRanking, null leaves campaign_code out of the request rather than
        // sending a default.
        if (campaignCode.HasValue){
            args["campaign_code"] = campaignCode.Value;
        }
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // The four fields mirror the user half of GetCampaignRanking: ranking and point are
            // ints, rank and group are strings.
            ParseResponse("GetEventQuestStatus",text, (jsonData)=>{
                return new GetEventQuestStatusResponse{
                    Ranking = (int)jsonData.GetValueOrDefault("ranking"),
                    Rank = (string)jsonData.GetValueOrDefault("rank"),
                    Group = (string)jsonData.GetValueOrDefault("group"),
                    Point = (int)jsonData.GetValueOrDefault("point")};
                },success, error);
        }
    }

    /// <summary>
    /// 交換履歴取得
    /// </summary>
    /// <param name="exchangeCode">交換コード</param>
    public System.Collections.IEnumerator GetExchangeHistory(int exchangeCode,System.Action<GetExchangeHistoryResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        var path = "/exchange/get_history";
        var args = new LitJson.JsonData();
        // The same exchange_code key is sent by GetExchangeStockInfos, so one code selects both
        // its history and its stock list.
        args["exchange_code"] = exchangeCode;
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // The history list is built by ShopHistory.CreateList from exchangeHistories.
            ParseResponse("GetExchangeHistory",text, (jsonData)=>{
                return new GetExchangeHistoryResponse{
                    ExchangeHistories = ShopHistory.CreateList(jsonData.GetValueOrDefault("exchangeHistories"))};
                },success, error);
        }
    }

    /// <summary>
    /// 交換在庫数一覧取得
    /// </summary>
    /// <param name="exchangeCode">交換コード</param>
    public System.Collections.IEnumerator GetExchangeStockInfos(int exchangeCode,System.Action<GetExchangeStockInfosResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested,System.Action<float> reportProgress)
    {
        var path = "/exchange/get_stock_infos";
        var args = new LitJson.JsonData();
        // exchangeCode is a plain int and is always sent, with no null case.
        args["exchange_code"] = exchangeCode;
        string text = null;
        string errorText = null;
        {
            var w = PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,(x)=>{text = x;}, x=>errorText = x);
            foreach (var x in w){
                yield return x;
            }
        }
        if (error == null){
            error = ErrorHandler;
        }
        if(errorText != null){
            error(RESTART,DefaultErrorMessage + ((UnityEngine.Debug.isDebugBuild) ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
        }
        else{
            // StockInfos uses StockInfo.CreateList, the list form of the type that ExchangeItem
            // fills for a single record through StockInfo.Create.
            ParseResponse("GetExchangeStockInfos",text, (jsonData)=>{
                return new GetExchangeStockInfosResponse{
                    StockInfos = StockInfo.CreateList(jsonData.GetValueOrDefault("stockInfos"))};
                },success, error);
        }
    }
}
}
#region postfix
#pragma warning restore 0108
#endregion
