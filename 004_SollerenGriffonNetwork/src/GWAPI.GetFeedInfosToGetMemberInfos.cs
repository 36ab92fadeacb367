/*
 * Sends a series of POST requests to the game server and turns each reply into a typed response
 * object. Every method fills a JsonData of snake_case arguments and enumerates PostTextFromWww
 * against BaseUrl plus a fixed path, yielding each item back to the caller. It then reads the
 * reply text or error text that the helper's two callbacks stored. A non-null error text goes to
 * the error handler with RESTART, falling back to ErrorHandler when the caller passed null.
 * Otherwise ParseResponse receives the method name, the text, a builder lambda that reads
 * camelCase keys, and both callbacks. The methods read the class members BaseUrl, ErrorHandler,
 * DefaultErrorMessage and RESTART but keep no state of their own between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public partial class GWAPI : GWAPIInterface
    {
        /// <summary>
        /// Posts an optional list of feed kinds to /feeds/infos and delivers a GetFeedInfosResponse
        /// to success. The enumerator has to be run to its end, because neither success nor error
        /// is reached until the request loop has finished.
        /// </summary>
        public IEnumerator GetFeedInfos(List<System.Nullable<int>> feedKind, System.Action<GetFeedInfosResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            // The path is joined to BaseUrl by plain string concatenation, so a BaseUrl ending in
            // a slash would produce a double slash in the request URL and in the debug message.
            var path = "/feeds/infos";
            {
                // The extra braces only scope the locals; args is built fresh on every call, so
                // nothing carries over from a previous request.
                var args = new JsonData();
                // A null list leaves feed_kind out of the body entirely, while a non-null list,
                // even an empty one, is always written. The entries are Nullable<int>, so null
                // elements are handed to ToJson unchanged.
                if (feedKind != null) {
                    args["feed_kind"] = ToJson((List<System.Nullable<int>>)feedKind);
                }
            
            	// Both locals start null and are set only by the two lambdas passed to
            	// PostTextFromWww. After the loop, a null errorText is what selects the parse
            	// branch, even if text was never set.
            	string text = null;
            	string errorText = null;
            	
            	// The request is issued by enumerating PostTextFromWww. The true flag and the
            	// cancel and progress delegates pass straight through, so any cancellation check
            	// or progress report happens in that helper and not here.
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		// Each item is forwarded to whatever drives this enumerator, such as a Unity
            		// coroutine, so the caller pauses on exactly the steps the request helper
            		// pauses on.
            		yield return item;
            	}
            	
            	// The null check runs only after the request, so a caller may pass null to get the
            	// class-wide ErrorHandler. success gets no such default and reaches ParseResponse
            	// as given.
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		// In release builds the message is DefaultErrorMessage alone. When
            		// Debug.isDebugBuild is true (Editor and development builds), the full URL and
            		// the request JSON follow on a new line, then the raw error text on another.
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// The builder lambda reads the camelCase key feedInfos from the reply,
            		// although the request used the snake_case key feed_kind.
            		ParseResponse("GetFeedInfos", text, jsonData => new GetFeedInfosResponse(){
                    	FeedInfos = FeedInfo.CreateList(jsonData.GetValueOrDefault("feedInfos"))
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: フレンド一覧
        public IEnumerator GetFriendList(System.Action<GetFriendListResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/friends/list";
            {
                // No arguments are needed, but an empty JsonData is still posted and also appears
                // in the debug error text.
                var args = new JsonData();
            
            	string text = null;
            	string errorText = null;
            	
            	// This request passes the same true flag as every other method here, so these
            	// requests differ from one another only in path, arguments and the keys read back.
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		// The error branch never calls success, so a caller waiting on success alone
            		// gets no signal when the request fails.
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// Only friendInfos is read, through FriendInfo.CreateList.
            		// GetIncomingFriendRequests uses the same factory, so both responses expose
            		// FriendInfos of one type.
            		ParseResponse("GetFriendList", text, jsonData => new GetFriendListResponse(){
                    	FriendInfos = FriendInfo.CreateList(jsonData.GetValueOrDefault("friendInfos"))
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: ギルドバトルの部屋一覧情報取得
        public IEnumerator GetGuildBattleRoomInfos(System.Action<GetGuildBattleRoomInfosResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            // This path ends in a slash, unlike the other endpoints here, and is concatenated to
            // BaseUrl exactly as written.
            var path = "/guildbattle/infos/";
            {
                var args = new JsonData();
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// roomInfos is the only key read, and RoomInfo.CreateList builds the list from
            		// whatever GetValueOrDefault returns for it.
            		ParseResponse("GetGuildBattleRoomInfos", text, jsonData => new GetGuildBattleRoomInfosResponse(){
                    	RoomInfos = RoomInfo.CreateList(jsonData.GetValueOrDefault("roomInfos"))
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: ギルドバトルの状態取得
        public IEnumerator GetGuildBattleStatus(System.Nullable<int> guildBattleCode, System.Action<GetGuildBattleStatusResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            // The code argument is optional, so the same endpoint serves requests with and without
            // a specific guild battle.
            var path = "/guildbattle/get_status";
            {
                var args = new JsonData();
                // guild_battle_code is added only when a code is given, so a null code posts a
                // body with no keys at all.
                if (guildBattleCode != null)
                {
                    args["guild_battle_code"] = (JsonData)guildBattleCode;
                }
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	// Failure here takes the same RESTART path as every other endpoint in the class,
            	// regardless of which optional arguments were sent.
            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// Eight scalar fields are cast straight from the reply: four ints and four
            		// strings. They cover the user's ranking, rank, group and point and the same
            		// four for the guild.
            		ParseResponse("GetGuildBattleStatus", text, jsonData => new GetGuildBattleStatusResponse(){
                    	UserRanking = (int)jsonData.GetValueOrDefault("userRanking"), 
                    	UserRank = (string)jsonData.GetValueOrDefault("userRank"), 
                    	UserGroup = (string)jsonData.GetValueOrDefault("userGroup"), 
                    	UserPoint = (int)jsonData.GetValueOrDefault("userPoint"), 
                    	GuildRanking = (int)jsonData.GetValueOrDefault("guildRanking"), 
                    	GuildRank = (string)jsonData.GetValueOrDefault("guildRank"), 
                    	GuildGroup = (string)jsonData.GetValueOrDefault("guildGroup"), 
                    	GuildPoint = (int)jsonData.GetValueOrDefault("guildPoint")
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: ギルド情報
        public IEnumerator GetGuildInfo(System.Nullable<int> guildId, System.Action<GetGuildInfoResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/guilds/info";
            {
                var args = new JsonData();
                // As with the battle code, a null guildId leaves guild_id out of the body instead
                // of sending a JSON null.
                if (guildId != null)
                {
                    args["guild_id"] = (JsonData)guildId;
                }
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// Two objects come from one reply: guildInfo through GuildInfo.Create and
            		// masterInfo through MemberInfo.Create. MemberInfo is the same type that
            		// GetGuildMembers and GetMemberInfos return in lists.
            		ParseResponse("GetGuildInfo", text, jsonData => new GetGuildInfoResponse(){
                    	GuildInfo = GuildInfo.Create(jsonData.GetValueOrDefault("guildInfo")), 
                    	MasterInfo = MemberInfo.Create(jsonData.GetValueOrDefault("masterInfo"))
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: ギルド統合するギルド情報
        public IEnumerator GetGuildInfoToMerge(System.Action<GetGuildInfoToMergeResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/guilds/get_guild_info_to_merge";
            {
                // No arguments are sent, so the guild returned depends only on what the server
                // associates with the request itself.
                var args = new JsonData();
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// Only guildInfo is read, with the same GuildInfo.Create as GetGuildInfo, so
            		// this response carries no master member.
            		ParseResponse("GetGuildInfoToMerge", text, jsonData => new GetGuildInfoToMergeResponse(){
                    	GuildInfo = GuildInfo.Create(jsonData.GetValueOrDefault("guildInfo"))
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: ギルドメンバー一覧
        public IEnumerator GetGuildMembers(System.Nullable<int> questCode, int difficulty, System.Action<GetGuildMembersResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/guilds/members";
            {
                var args = new JsonData();
                // questCode may be left out when null.
                if (questCode != null)
                {
                    args["quest_code"] = (JsonData)questCode;
                }
                // difficulty is a plain int and is always written, so a difficulty of 0 is sent as
                // 0 rather than omitted.
                args["difficulty"] = (JsonData)difficulty;
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// The member list is built with MemberInfo.CreateList, the same factory
            		// GetMemberInfos uses, so both responses carry the same element type.
            		ParseResponse("GetGuildMembers", text, jsonData => new GetGuildMembersResponse(){
                    	MemberInfos = MemberInfo.CreateList(jsonData.GetValueOrDefault("memberInfos"))
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: ギルドランキング
        public IEnumerator GetGuildRanking(int rankingType, int rankingTerm, int target, int page, int focus, System.Action<GetGuildRankingResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/ranking/get_guild_ranking";
            {
                var args = new JsonData();
                // All five ranking parameters are plain ints with no null handling and are always
                // sent, zero included, under the keys ranking_type, ranking_term, target, page and
                // focus.
                args["ranking_type"] = (JsonData)rankingType;
                args["ranking_term"] = (JsonData)rankingTerm;
                args["target"] = (JsonData)target;
                args["page"] = (JsonData)page;
                args["focus"] = (JsonData)focus;
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		// For example, with rankingType 1, rankingTerm 2, target 0, page 3 and focus
            		// 0, a debug build reports DefaultErrorMessage, a newline, BaseUrl followed by
            		// /ranking/get_guild_ranking, a space, the five keys as JSON, a newline and
            		// errorText.
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// page is cast from the reply alongside rankingInfos, so the caller receives
            		// the server's page value rather than the one it sent.
            		ParseResponse("GetGuildRanking", text, jsonData => new GetGuildRankingResponse(){
                    	RankingInfos = GuildRankingInfo.CreateList(jsonData.GetValueOrDefault("rankingInfos")), 
                    	Page = (int)jsonData.GetValueOrDefault("page")
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: GetHelpableRoomExistence
        public IEnumerator GetHelpableRoomExistence(System.Action<GetHelpableRoomExistenceResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/rooms/get_helpable_room_existence";
            {
                // The body is again an empty JsonData; the endpoint takes no parameters.
                var args = new JsonData();
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// The reply is reduced to a single exist flag cast with (bool), so the
            		// response holds nothing but that flag.
            		ParseResponse("GetHelpableRoomExistence", text, jsonData => new GetHelpableRoomExistenceResponse(){
                    	Exist = (bool)jsonData.GetValueOrDefault("exist")
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: GetIncomingFriendRequests
        public IEnumerator GetIncomingFriendRequests(System.Action<GetIncomingFriendRequestsResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/friends/incoming_requests";
            {
                var args = new JsonData();
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// This parse is identical to GetFriendList's, key name and factory included;
            		// the two methods differ only in their path.
            		ParseResponse("GetIncomingFriendRequests", text, jsonData => new GetIncomingFriendRequestsResponse(){
                    	FriendInfos = FriendInfo.CreateList(jsonData.GetValueOrDefault("friendInfos"))
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: 所持アイテム一覧
        public IEnumerator GetInventory(System.Action<GetInventoryResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/inventory/list";
            {
                var args = new JsonData();
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// The inventory reply is read only for itemInfos, which ItemInfo.CreateList
            		// turns into the response's ItemInfos list.
            		ParseResponse("GetInventory", text, jsonData => new GetInventoryResponse(){
                    	ItemInfos = ItemInfo.CreateList(jsonData.GetValueOrDefault("itemInfos"))
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: 紹介コードの取得
        public IEnumerator GetInvitationStatus(System.Action<GetInvitationStatusResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/users/get_invitation_status";
            {
                var args = new JsonData();
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// Three fields of three types come back: invitationCode as a string,
            		// invitationSuccessCount as an int and registeredInvitationCode as a bool.
            		// Each is cast directly from the value GetValueOrDefault returns.
            		ParseResponse("GetInvitationStatus", text, jsonData => new GetInvitationStatusResponse(){
                    	InvitationCode = (string)jsonData.GetValueOrDefault("invitationCode"), 
                    	InvitationSuccessCount = (int)jsonData.GetValueOrDefault("invitationSuccessCount"), 
                    	RegisteredInvitationCode = (bool)jsonData.GetValueOrDefault("registeredInvitationCode")
                    }, success, error);
            	}
            }
        }

        // Endpoint: ログイン時アナウンス
        public IEnumerator GetLoginAnnouncementInfos(System.Action<GetLoginAnnouncementInfosResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/loginannouncements/infos";
            {
                var args = new JsonData();
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// One reply fills two lists through two different factories,
            		// loginAnnouncements through LoginAnnouncement.CreateList and
            		// itemLoginAnnouncements through ItemLoginAnnouncement.CreateList.
            		ParseResponse("GetLoginAnnouncementInfos", text, jsonData => new GetLoginAnnouncementInfosResponse(){
                    	LoginAnnouncements = LoginAnnouncement.CreateList(jsonData.GetValueOrDefault("loginAnnouncements")), 
                    	ItemLoginAnnouncements = ItemLoginAnnouncement.CreateList(jsonData.GetValueOrDefault("itemLoginAnnouncements"))
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: くじの抽選履歴
        public IEnumerator GetLotHistory(System.Action<GetLotHistoryResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/lot/get_history";
            {
                var args = new JsonData();
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// lotHistories is the only key read and becomes the LotHistories list via
            		// LotHistory.CreateList.
            		ParseResponse("GetLotHistory", text, jsonData => new GetLotHistoryResponse(){
                    	LotHistories = LotHistory.CreateList(jsonData.GetValueOrDefault("lotHistories"))
                    }, success, error);
            	}
            }
        }

        // Endpoint: ガチャ概要
        public IEnumerator GetLotteryInfo(int lotteryCode1, int lotteryCode2, System.Action<GetLotteryInfoResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/characters/lottery_info";
            {
                var args = new JsonData();
                // Both lottery codes are required ints and are sent as lottery_code_1 and
                // lottery_code_2. The reply mirrors them as lotteryInfo1 and lotteryInfo2.
                args["lottery_code_1"] = (JsonData)lotteryCode1;
                args["lottery_code_2"] = (JsonData)lotteryCode2;
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// Both keys go through LotteryInfo.CreateList, so the two results are lists of
            		// the same type, told apart only by their number.
            		ParseResponse("GetLotteryInfo", text, jsonData => new GetLotteryInfoResponse(){
                    	LotteryInfo1 = LotteryInfo.CreateList(jsonData.GetValueOrDefault("lotteryInfo1")), 
                    	LotteryInfo2 = LotteryInfo.CreateList(jsonData.GetValueOrDefault("lotteryInfo2"))
                    }, success, error);
            	}
            }
        }
        
        // Endpoint: メンバー情報取得
        public IEnumerator GetMemberInfos(List<int> userIds, System.Action<GetMemberInfosResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress)
        {
            var path = "/users/member_infos";
            {
                var args = new JsonData();
                // Unlike feed_kind in GetFeedInfos, user_ids has no null check, so the list always
                // goes to ToJson whether it is null or not.
                args["user_ids"] = ToJson((List<int>)userIds);
            
            	string text = null;
            	string errorText = null;
            	
            	foreach (var item in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            	{
            		yield return item;
            	}
            	
            	if (error == null) error = ErrorHandler;

            	if (errorText != null)
            	{
            		// The debug text includes the JSON form of user_ids, so a failing call shows
            		// which ids were requested.
            		error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            	}
            	else
            	{
            		// memberInfos is read with MemberInfo.CreateList, the same element type
            		// GetGuildMembers returns and that GetGuildInfo uses for its single master.
            		ParseResponse("GetMemberInfos", text, jsonData => new GetMemberInfosResponse(){
                    	MemberInfos = MemberInfo.CreateList(jsonData.GetValueOrDefault("memberInfos"))
                    }, success, error);
            	}
            }
        }
    }
}
