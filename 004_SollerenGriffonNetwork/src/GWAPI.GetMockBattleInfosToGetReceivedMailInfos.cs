/*
 * Sends server requests. Each public method is an iterator that builds a LitJson argument object
 * and posts it to BaseUrl plus a fixed path through PostTextFromWww, passing each step back to the
 * caller, such as a Unity coroutine, while the transfer runs. Two setter lambdas capture either
 * the reply body or the error text into locals, since an iterator cannot return them. After the
 * transfer, a null error handler is replaced with ErrorHandler. A transport error goes to that
 * handler with RESTART; otherwise the body goes to ParseResponse with a per-endpoint lambda that
 * maps JSON keys onto a response object. Nothing in a method runs, not even argument building,
 * until its enumerator is first advanced.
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
        /// Posts an empty argument object to "/mockbattle/infos" and turns the reply into a
        /// GetMockBattleInfosResponse. The same args instance is both handed to PostTextFromWww
        /// and, in debug builds, serialized into the error message, so the message shows the object
        /// that was posted.
        /// </summary>
        public IEnumerator GetMockBattleInfos(Action<GetMockBattleInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            const string path = "/mockbattle/infos";
            var args = new JsonData();
            // Both locals start null. After the loop, a non-null errorText is the only test for
            // failure, so a reply with no error text goes to ParseResponse even if text is still
            // null.
            string text = null;
            string errorText = null;
            // Each step from PostTextFromWww is yielded straight up to the caller. The lambdas
            // close over text and errorText. throwIfCancelRequested and reportProgress are only
            // forwarded here, and this method never calls them itself.
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            // This check runs after the transfer, so ErrorHandler is read only once the request
            // has finished. From here on, both the error branch and ParseResponse receive a
            // non-null handler.
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                // In a debug build the message is DefaultErrorMessage, a newline, BaseUrl +
                // "/mockbattle/infos", a space, the args JSON, a newline and errorText. In other
                // builds it is DefaultErrorMessage alone. The third argument is null on this path.
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                // The string names the endpoint for ParseResponse. The lambda receives the parsed
                // jsonData and builds the response. success and error are handed over with it, and
                // this method calls neither of them directly on this path.
                ParseResponse("GetMockBattleInfos", text, jsonData =>
                {
                    var response = new GetMockBattleInfosResponse();
                    // The value returned by GetValueOrDefault is turned into a bool through
                    // LitJson's explicit JsonData-to-Boolean conversion.
                    response.Challengeable = (Boolean)jsonData.GetValueOrDefault("challengeable");
                    return response;
                }, success, error);
                // Ends the iterator after the handoff to ParseResponse. The error branch reaches
                // the end of the method anyway, so either path finishes after exactly one callback
                // handoff.
                yield break;
            }
        }


        /// <summary>
        /// Follows the GetMockBattleInfos pattern against "/mockbattle/room_infos", again with an
        /// empty argument object.
        /// </summary>
        public IEnumerator GetMockBattleRoomInfos(Action<GetMockBattleRoomInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            const string path = "/mockbattle/room_infos";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetMockBattleRoomInfos", text, jsonData =>
                {
                    var response = new GetMockBattleRoomInfosResponse();
                    // Rooms and room members are read from two separate keys into two independent
                    // lists. Nothing here matches members to rooms, so any pairing is left to the
                    // code that reads the response.
                    response.RoomInfos = RoomInfo.CreateList(jsonData.GetValueOrDefault("roomInfos"));
                    response.RoomMemberInfos = RoomMemberInfo.CreateList(jsonData.GetValueOrDefault("roomMemberInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        public IEnumerator GetNewGuildFeedInfos(int? lastGotAt, Action<GetNewGuildFeedInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            const string path = "/feeds/new_guild_feed_infos";
            var args = new JsonData();
            // last_got_at is added only when a value is given, so null means the key is absent
            // rather than sent as JSON null. For example, lastGotAt = 1500 posts last_got_at 1500,
            // while lastGotAt = null posts an object without that key.
            if (lastGotAt != null)
            {
                args["last_got_at"] = lastGotAt.Value;
            }
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetNewGuildFeedInfos", text, jsonData =>
                {
                    var response = new GetNewGuildFeedInfosResponse();
                    // Fills FeedInfos from the feedInfos key. GetNewLobbyFeedInfos below reads the
                    // same key into the same FeedInfo type.
                    response.FeedInfos = FeedInfo.CreateList(jsonData.GetValueOrDefault("feedInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        /// <summary>
        /// Differs from GetNewGuildFeedInfos only in its path and in the name passed to
        /// ParseResponse. To keep the two feeds alike, a change to the optional last_got_at rule or
        /// to the parsing has to be made in both.
        /// </summary>
        public IEnumerator GetNewLobbyFeedInfos(int? lastGotAt, Action<GetNewLobbyFeedInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            const string path = "/feeds/new_lobby_feed_infos";
            var args = new JsonData();
            if (lastGotAt != null)
            {
                args["last_got_at"] = lastGotAt.Value;
            }
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetNewLobbyFeedInfos", text, jsonData =>
                {
                    var response = new GetNewLobbyFeedInfosResponse();
                    response.FeedInfos = FeedInfo.CreateList(jsonData.GetValueOrDefault("feedInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        public IEnumerator GetNotFriendList(List<int> userIds, Action<GetNotFriendListResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            const string path = "/friends/not_friend_list";
            var args = new JsonData();
            // Unlike the optional arguments in the feed calls, user_ids is set unconditionally.
            // The list goes through ToJson as given, and this method does not check it for null or
            // emptiness first.
            args["user_ids"] = ToJson(userIds);
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetNotFriendList", text, jsonData =>
                {
                    var response = new GetNotFriendListResponse();
                    // The reply reuses FriendInfo under the friendInfos key.
                    // GetOutgoingFriendRequests uses the same type and key, so a change to that
                    // model affects both calls.
                    response.FriendInfos = FriendInfo.CreateList(jsonData.GetValueOrDefault("friendInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        /// <summary>
        /// Posts an empty argument object to "/feeds/notification_infos" and fills
        /// NotificationInfos from the notificationInfos key.
        /// </summary>
        public IEnumerator GetNotificationInfos(Action<GetNotificationInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            const string path = "/feeds/notification_infos";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetNotificationInfos", text, jsonData =>
                {
                    var response = new GetNotificationInfosResponse();
                    response.NotificationInfos = NotificationInfo.CreateList(jsonData.GetValueOrDefault("notificationInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        public IEnumerator GetNpcBattleRoomInfos(Action<GetNpcBattleRoomInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // The path is "/npcbattle/infos", while the method name and the name passed to
            // ParseResponse mention room infos. The reply is read as a RoomInfo list from
            // roomInfos, the same type the mock battle and PvP room calls use.
            const string path = "/npcbattle/infos";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetNpcBattleRoomInfos", text, jsonData =>
                {
                    var response = new GetNpcBattleRoomInfosResponse();
                    response.RoomInfos = RoomInfo.CreateList(jsonData.GetValueOrDefault("roomInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        public IEnumerator GetOtherUserInfo(int userId, Action<GetOtherUserInfoResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            const string path = "/users/other_user_info";
            var args = new JsonData();
            // user_id is required and sent exactly as passed. No range or sign check is made on
            // userId before the request.
            args["user_id"] = userId;
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetOtherUserInfo", text, jsonData =>
                {
                    var response = new GetOtherUserInfoResponse();
                    // A single object is built here with Create rather than CreateList. Its
                    // companion list of character infos comes from a separate key, so the two
                    // parts of the reply are parsed independently.
                    response.OtherUserInfo = OtherUserInfo.Create(jsonData.GetValueOrDefault("otherUserInfo"));
                    response.OtherUserCharacterInfos = OtherUserCharacterInfo.CreateList(jsonData.GetValueOrDefault("otherUserCharacterInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        public IEnumerator GetOutgoingFriendRequests(Action<GetOutgoingFriendRequestsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Posts an empty argument object. The reply is parsed into FriendInfos the same way as
            // in GetNotFriendList.
            const string path = "/friends/outgoing_requests";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetOutgoingFriendRequests", text, jsonData =>
                {
                    var response = new GetOutgoingFriendRequestsResponse();
                    response.FriendInfos = FriendInfo.CreateList(jsonData.GetValueOrDefault("friendInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        public IEnumerator GetPassiveSkillList(Action<GetPassiveSkillListResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Posts an empty argument object to a path under "/characters" and fills
            // PassiveSkillInfos from the passiveSkillInfos key.
            const string path = "/characters/get_passive_skill_list";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetPassiveSkillList", text, jsonData =>
                {
                    var response = new GetPassiveSkillListResponse();
                    response.PassiveSkillInfos = PassiveSkillInfo.CreateList(jsonData.GetValueOrDefault("passiveSkillInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        public IEnumerator GetPvPRoomCountByRank(Action<GetPvPRoomCountByRankResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            const string path = "/pvp/room_count_by_rank";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetPvPRoomCountByRank", text, jsonData =>
                {
                    var response = new GetPvPRoomCountByRankResponse();
                    // waitingRoom and playingRoom are built by the same
                    // PvPRoomCountByRankInfo.Create factory into two separate fields. A change to
                    // that factory affects both counts at once.
                    response.WaitingRoom = PvPRoomCountByRankInfo.Create(jsonData.GetValueOrDefault("waitingRoom"));
                    response.PlayingRoom = PvPRoomCountByRankInfo.Create(jsonData.GetValueOrDefault("playingRoom"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        public IEnumerator GetPvPRoomInfos(int rank, Action<GetPvPRoomInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // The path ends in a slash and is appended to BaseUrl unchanged. That same string,
            // slash included, is what appears in the debug error message.
            const string path = "/pvp/infos/";
            var args = new JsonData();
            // rank is always sent, so unlike the optional filters in GetQuests, the server
            // receives a rank on every call.
            args["rank"] = rank;
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetPvPRoomInfos", text, jsonData =>
                {
                    var response = new GetPvPRoomInfosResponse();
                    response.RoomInfos = RoomInfo.CreateList(jsonData.GetValueOrDefault("roomInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        public IEnumerator GetPvpGuildTermRecordInfos(Action<GetPvpGuildTermRecordInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Posts an empty argument object. The reply is read as a list of
            // PvpGuildTermRecordInfo from pvpGuildTermRecordInfos.
            const string path = "/pvp/get_pvp_guild_term_record_infos";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetPvpGuildTermRecordInfos", text, jsonData =>
                {
                    var response = new GetPvpGuildTermRecordInfosResponse();
                    response.PvpGuildTermRecordInfos = PvpGuildTermRecordInfo.CreateList(jsonData.GetValueOrDefault("pvpGuildTermRecordInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        public IEnumerator GetPvpRoomRecordInfos(int sessionHour, Action<GetPvpRoomRecordInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            const string path = "/pvp/get_pvp_room_record_infos";
            var args = new JsonData();
            // session_hour is required and sent as given, with no range check here.
            args["session_hour"] = sessionHour;
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetPvpRoomRecordInfos", text, jsonData =>
                {
                    var response = new GetPvpRoomRecordInfosResponse();
                    // Fills PvpRoomRecordInfos from the pvpRoomRecordInfos key. Only the list is
                    // taken from the reply, and any other keys are ignored by this lambda.
                    response.PvpRoomRecordInfos = PvpRoomRecordInfo.CreateList(jsonData.GetValueOrDefault("pvpRoomRecordInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        /// <summary>
        /// Each of the four filters is added to args only when it is non-null, so any mix of them
        /// can be sent. For example, areaId = 3, kind = null, questCodes = [10, 11] and
        /// difficulties = null post only area_id 3 and quest_codes [10, 11].
        /// </summary>
        public IEnumerator GetQuests(int? areaId, int? kind, List<int?> questCodes, List<int?> difficulties, Action<GetQuestsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            const string path = "/quests/infos";
            var args = new JsonData();
            if (areaId != null)
            {
                args["area_id"] = areaId.Value;
            }
            if (kind != null)
            {
                args["kind"] = kind.Value;
            }
            // Only a null list omits quest_codes. An empty list is not null, so it is still passed
            // through ToJson and sent under the key.
            if (questCodes != null)
            {
                args["quest_codes"] = ToJson(questCodes);
            }
            // Follows the same rule as questCodes. The list's element type is int?, and it is
            // handed to ToJson without the individual entries being checked here.
            if (difficulties != null)
            {
                args["difficulties"] = ToJson(difficulties);
            }
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetQuests", text, jsonData =>
                {
                    var response = new GetQuestsResponse();
                    response.QuestInfos = QuestInfo.CreateList(jsonData.GetValueOrDefault("questInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }


        public IEnumerator GetReceivedMailInfos(int mailCategory, Action<GetReceivedMailInfosResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            const string path = "/mails/received_mail_infos";
            var args = new JsonData();
            // mail_category is required and sent as passed.
            args["mail_category"] = mailCategory;
            string text = null;
            string errorText = null;
            foreach (var step in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return step;
            }
            if (error == null)
            {
                error = ErrorHandler;
            }
            if (errorText != null)
            {
                error(RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty), null);
            }
            else
            {
                ParseResponse("GetReceivedMailInfos", text, jsonData =>
                {
                    var response = new GetReceivedMailInfosResponse();
                    // The reply carries two lists read from separate keys, one of received mails
                    // and one of items. Nothing here links items to mails, so a caller that needs
                    // that connection must make it from the data itself.
                    response.ReceivedMailInfos = ReceivedMailInfo.CreateList(jsonData.GetValueOrDefault("receivedMailInfos"));
                    response.ItemInfos = ItemInfo.CreateList(jsonData.GetValueOrDefault("itemInfos"));
                    return response;
                }, success, error);
                yield break;
            }
        }
    }
}
