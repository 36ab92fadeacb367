/*
 * Wraps server calls as Unity coroutines, one public method per endpoint, each following the same
 * sequence. A method builds a LitJson argument object and streams PostTextFromWww, which reports
 * the body or an error text through two callbacks into local variables. It then checks the error
 * slot: a transport error goes to the error handler with RESTART, and otherwise the raw text goes
 * to ParseResponse with a lambda that maps named JSON fields onto a typed response object.
 * Endpoints differ only in path, arguments, base URL and that mapping lambda.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
namespace Solleren.Griffon.Network
{
    /// <summary>
    /// C#クライアントのWebAPIモジュールです。連携先サーバからの応答をオブジェクトに変換する等の汎用処理を提供し、具体的なAPIの利用はインターフェース経由で行います。
    /// </summary>
    public partial class GWAPI : GWAPIInterface
    {
        /// <summary>
        /// Coroutine for the sent-mail endpoint, and the template every later method repeats:
        /// callers must run it to completion (for example via StartCoroutine), because the success
        /// or error callback fires only after the final request step.
        /// </summary>
        public IEnumerator GetSentMailInfos(System.Action<GetSentMailInfosResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            // Relative path, appended to BaseUrl both for the request and for the debug error
            // text.
            string path = "/mails/sent_mail_infos";
            // No parameters here, so an empty JsonData is posted; it is still passed so the
            // request and the debug message share one shape.
            JsonData args = new JsonData();
            // Filled by the success callback of PostTextFromWww; stays null until the request
            // finishes.
            string text = null;
    		// Filled by the failure callback; a non-null value after the loop is the only signal
    		// of a transport failure.
    		string errorText = null;
    		// Forwards every step of the request enumerable to Unity, so this coroutine suspends
    		// exactly as long as the request does. The lambdas write into the locals above, which
    		// is why they are read only after the loop.
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		// The fallback is chosen after the request, so a null handler is replaced before both
    		// the transport-error branch and the ParseResponse call below.
    		if (error == null) error = ErrorHandler;
    		// Only transport-level failures are handled here; server-side errors inside a
    		// delivered body are left to ParseResponse.
    		if (errorText != null)
    		{
                // Debug builds append the full URL, the serialized arguments and the raw error
                // text to the generic message; release builds show DefaultErrorMessage alone. The
                // third argument is always null on this path.
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                // Ends the coroutine so ParseResponse never sees a null text after a failure.
                yield break;
            }
    		// The string names the call for ParseResponse, and the lambda maps the "sentMailInfos"
    		// field through SentMailInfo.CreateList; success and error are handed on unchanged.
    		ParseResponse("GetSentMailInfos", text, jsonData => (new GetSentMailInfosResponse { SentMailInfos = SentMailInfo.CreateList(jsonData.GetValueOrDefault("sentMailInfos")), }), success, error);
        }
        /// <summary>
        /// Same sequence as GetSentMailInfos against the shared lottery history endpoint, with no
        /// arguments.
        /// </summary>
        public IEnumerator GetSharedLotHistory(System.Action<GetSharedLotHistoryResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/lot/get_shared_history";
            JsonData args = new JsonData();
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		// Maps the "sharedLotHistories" array through SharedLotHistory.CreateList into
    		// SharedLotHistories.
    		ParseResponse("GetSharedLotHistory", text, jsonData => (new GetSharedLotHistoryResponse { SharedLotHistories = SharedLotHistory.CreateList(jsonData.GetValueOrDefault("sharedLotHistories")), }), success, error);
        }
        /// <summary>
        /// Takes two required integers, which always become arguments; unlike the nullable
        /// parameters elsewhere, they are never left out.
        /// </summary>
        public IEnumerator GetSharedMonsterBossHp(int questCode, int difficulty, System.Action<GetSharedMonsterBossHpResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            // This path ends with a slash, unlike the others, so it is posted to BaseUrl plus the
            // trailing slash exactly as written.
            string path = "/sharedmonster/boss_hp/";
            JsonData args = new JsonData();
            // Keys are snake_case on the wire. For questCode 10 and difficulty 2 the body
            // serializes as {"quest_code":10,"difficulty":2}.
            args["quest_code"] = (JsonData)questCode;
            args["difficulty"] = (JsonData)difficulty;
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		// The only field cast to a nullable int, whereas every other numeric field in this
    		// file is cast to plain int.
    		ParseResponse("GetSharedMonsterBossHp", text, jsonData => (new GetSharedMonsterBossHpResponse { RemainingHpRatio = (int?)jsonData.GetValueOrDefault("remainingHpRatio"), }), success, error);
        }
        /// <summary>
        /// Argument-free request for the shared monster campaign time; the result is a single
        /// object, not a list.
        /// </summary>
        public IEnumerator GetSharedMonsterCampaignTime(System.Action<GetSharedMonsterCampaignTimeResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/sharedmonster/campaign_time/";
            JsonData args = new JsonData();
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		// Uses SharedMonsterCampaignTime.Create on one JSON node instead of CreateList.
    		ParseResponse("GetSharedMonsterCampaignTime", text, jsonData => (new GetSharedMonsterCampaignTimeResponse { SharedMonsterCampaignTime = SharedMonsterCampaignTime.Create(jsonData.GetValueOrDefault("sharedMonsterCampaignTime")), }), success, error);
        }
        /// <summary>
        /// Fetches three integer fields about the shared monster quest list, with no arguments.
        /// </summary>
        public IEnumerator GetSharedMonsterQuestListInfo(System.Action<GetSharedMonsterQuestListInfoResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/sharedmonster/quest_list_info/";
            JsonData args = new JsonData();
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		// Maps "damage", "ranking" and "areaCode" through plain int casts into Damage, Ranking
    		// and AreaCode.
    		ParseResponse("GetSharedMonsterQuestListInfo", text, jsonData => (new GetSharedMonsterQuestListInfoResponse { Damage = (int)jsonData.GetValueOrDefault("damage"), Ranking = (int)jsonData.GetValueOrDefault("ranking"), AreaCode = (int)jsonData.GetValueOrDefault("areaCode"), }), success, error);
        }
        /// <summary>
        /// Argument-free shop history request; the response has one list field.
        /// </summary>
        public IEnumerator GetShopHistory(System.Action<GetShopHistoryResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/shop/get_history";
            JsonData args = new JsonData();
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		ParseResponse("GetShopHistory", text, jsonData => (new GetShopHistoryResponse { ShopHistories = ShopHistory.CreateList(jsonData.GetValueOrDefault("shopHistories")), }), success, error);
        }
        /// <summary>
        /// Both filters are optional: a null parameter leaves its key out of the body entirely
        /// instead of sending a JSON null.
        /// </summary>
        public IEnumerator GetSkillsInfo(int? characterId, int? jobCode, System.Action<GetSkillsInfoResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/characters/skill_info";
            JsonData args = new JsonData();
            // Inside the outer null check the conditional always takes the cast branch. With
            // characterId 7 and jobCode null the body is {"character_id":7}.
            if (characterId != null) args["character_id"] = characterId == null ? null : (JsonData)(int)characterId;
            if (jobCode != null) args["job_code"] = jobCode == null ? null : (JsonData)(int)jobCode;
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		// Maps "skillInfos" through SkillInfo.CreateList.
    		ParseResponse("GetSkillsInfo", text, jsonData => (new GetSkillsInfoResponse { SkillInfos = SkillInfo.CreateList(jsonData.GetValueOrDefault("skillInfos")), }), success, error);
        }
        /// <summary>
        /// Argument-free shop stock request mapped to a list of StockInfo.
        /// </summary>
        public IEnumerator GetStockInfos(System.Action<GetStockInfosResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/shop/get_stock_infos";
            JsonData args = new JsonData();
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		ParseResponse("GetStockInfos", text, jsonData => (new GetStockInfosResponse { StockInfos = StockInfo.CreateList(jsonData.GetValueOrDefault("stockInfos")), }), success, error);
        }
        /// <summary>
        /// Requests the user's stone balance with no arguments.
        /// </summary>
        public IEnumerator GetStoneDetail(System.Action<GetStoneDetailResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/users/get_stone_detail";
            JsonData args = new JsonData();
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		// The balance comes back as two separate integers, "payStone" and "freeStone"; the
    		// lambda does not combine them.
    		ParseResponse("GetStoneDetail", text, jsonData => (new GetStoneDetailResponse { PayStone = (int)jsonData.GetValueOrDefault("payStone"), FreeStone = (int)jsonData.GetValueOrDefault("freeStone"), }), success, error);
        }
        /// <summary>
        /// Lists characters through CharacterInfo.CreateList from the "characterInfos" field.
        /// </summary>
        public IEnumerator GetSwitchableCharacterInfos(System.Action<GetSwitchableCharacterInfosResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/characters/switchable_character_infos";
            JsonData args = new JsonData();
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		ParseResponse("GetSwitchableCharacterInfos", text, jsonData => (new GetSwitchableCharacterInfosResponse { CharacterInfos = CharacterInfo.CreateList(jsonData.GetValueOrDefault("characterInfos")), }), success, error);
        }
        /// <summary>
        /// Argument-free request for today's PvP ranking.
        /// </summary>
        public IEnumerator GetTodayPvpRanking(System.Action<GetTodayPvpRankingResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/ranking/get_today_pvp_ranking";
            JsonData args = new JsonData();
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		// Reads two integers, "todayRanking" and "beforeRanking", into TodayRanking and
    		// BeforeRanking.
    		ParseResponse("GetTodayPvpRanking", text, jsonData => (new GetTodayPvpRankingResponse { TodayRanking = (int)jsonData.GetValueOrDefault("todayRanking"), BeforeRanking = (int)jsonData.GetValueOrDefault("beforeRanking"), }), success, error);
        }
        /// <summary>
        /// Session token request: the only method in this file that posts to BaseSecureUrl instead
        /// of BaseUrl.
        /// </summary>
        public IEnumerator GetToken(string accountToken, string deviceSystem, string deviceModel, string contractHash, int? platform, System.Action<GetTokenResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/sessions/gettoken";
            JsonData args = new JsonData();
            // account_token and contract_hash are set unconditionally, while device_system,
            // device_model and platform are added only when non-null.
            args["account_token"] = (JsonData)accountToken;
            if (deviceSystem != null) args["device_system"] = (JsonData)deviceSystem;
            if (deviceModel != null) args["device_model"] = (JsonData)deviceModel;
            args["contract_hash"] = (JsonData)contractHash;
            if (platform != null) args["platform"] = platform == null ? null : (JsonData)(int)platform;
            string text = null;
    		string errorText = null;
    		// Uses the secure base URL, and the debug message below uses the same base so logged
    		// URLs match the one requested.
    		foreach (object step in PostTextFromWww(BaseSecureUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                // In debug builds the appended argument dump includes account_token and
                // contract_hash as serialized by args.ToJson().
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseSecureUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		// SessionToken is cast to string and ExpiredAt to int; the lambda passes the raw
    		// integer through without converting it to a time type.
    		ParseResponse("GetToken", text, jsonData => (new GetTokenResponse { SessionToken = (string)jsonData.GetValueOrDefault("sessionToken"), ExpiredAt = (int)jsonData.GetValueOrDefault("expiredAt"), }), success, error);
        }
        /// <summary>
        /// Argument-free request for two mail counters.
        /// </summary>
        public IEnumerator GetUncheckedMailCount(System.Action<GetUncheckedMailCountResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/mails/get_unchecked_mail_count";
            JsonData args = new JsonData();
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		// "unreadMailCount" and "unreceivedMailCount" are separate fields, mapped to
    		// UnreadMailCount and UnreceivedMailCount.
    		ParseResponse("GetUncheckedMailCount", text, jsonData => (new GetUncheckedMailCountResponse { UnreadMailCount = (int)jsonData.GetValueOrDefault("unreadMailCount"), UnreceivedMailCount = (int)jsonData.GetValueOrDefault("unreceivedMailCount"), }), success, error);
        }
        /// <summary>
        /// Argument-free request whose response combines many sub-objects; it has the largest
        /// mapping lambda in this file.
        /// </summary>
        public IEnumerator GetUserInfo(System.Action<GetUserInfoResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/users/info";
            JsonData args = new JsonData();
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		// Single nodes go through Create and arrays through CreateList; the JSON key
    		// "stackeItemInfos" and the property StackeItemInfos share one spelling, so renaming
    		// either side alone breaks the mapping.
    		ParseResponse("GetUserInfo", text, jsonData => (new GetUserInfoResponse { UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")), TransferGuildInfo = GuildInfo.Create(jsonData.GetValueOrDefault("transferGuildInfo")), TransferGuildMasterInfo = MemberInfo.Create(jsonData.GetValueOrDefault("transferGuildMasterInfo")), InvitationGuildInfos = GuildInfo.CreateList(jsonData.GetValueOrDefault("invitationGuildInfos")), InvitationGuildMasterInfos = MemberInfo.CreateList(jsonData.GetValueOrDefault("invitationGuildMasterInfos")), StackeItemInfos = StackedItemInfo.CreateList(jsonData.GetValueOrDefault("stackeItemInfos")), TutorialProgressions = TutorialProgression.CreateList(jsonData.GetValueOrDefault("tutorialProgressions")), LotteryProbabilityUpCoefficient = (int)jsonData.GetValueOrDefault("lotteryProbabilityUpCoefficient"), }), success, error);
        }
        /// <summary>
        /// PvP ranking for a given term and focus, both always sent.
        /// </summary>
        public IEnumerator GetUserPvpRanking(int rankingTerm, int focus, System.Action<GetUserPvpRankingResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/ranking/get_user_pvp_ranking";
            JsonData args = new JsonData();
            // For rankingTerm 1 and focus 0 the body serializes as {"ranking_term":1,"focus":0}.
            args["ranking_term"] = (JsonData)rankingTerm;
            args["focus"] = (JsonData)focus;
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		ParseResponse("GetUserPvpRanking", text, jsonData => (new GetUserPvpRankingResponse { RankingInfos = UserRankingInfo.CreateList(jsonData.GetValueOrDefault("rankingInfos")), }), success, error);
        }
        /// <summary>
        /// General ranking query; all five integers are required and always become arguments.
        /// </summary>
        public IEnumerator GetUserRanking(int rankingType, int rankingTerm, int target, int page, int focus, System.Action<GetUserRankingResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
    	{
            string path = "/ranking/get_user_ranking";
            JsonData args = new JsonData();
            // For type 1, term 2, target 3, page 4 and focus 5 the body is
            // {"ranking_type":1,"ranking_term":2,"target":3,"page":4,"focus":5}.
            args["ranking_type"] = (JsonData)rankingType;
            args["ranking_term"] = (JsonData)rankingTerm;
            args["target"] = (JsonData)target;
            args["page"] = (JsonData)page;
            args["focus"] = (JsonData)focus;
            string text = null;
    		string errorText = null;
    		foreach (object step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => { text = x; }, x => { errorText = x; })) yield return step;
    		if (error == null) error = ErrorHandler;
    		if (errorText != null)
    		{
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : string.Empty), null);
                yield break;
            }
    		// Besides the list, reads back "page" from the response into Page, separately from the
    		// page value that was sent.
    		ParseResponse("GetUserRanking", text, jsonData => (new GetUserRankingResponse { RankingInfos = UserRankingInfo.CreateList(jsonData.GetValueOrDefault("rankingInfos")), Page = (int)jsonData.GetValueOrDefault("page"), }), success, error);
        }
    }
}
