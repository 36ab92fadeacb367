/*
 * Wraps server endpoints as coroutine methods of the partial GWAPI class, one endpoint per method,
 * and every method follows the same pipeline. It builds a LitJson JsonData body from its arguments
 * and yields each step of PostTextFromWww on BaseUrl plus a fixed path. The response text and any
 * error text come back through two callbacks into locals. When error text arrived, the error
 * handler, falling back to ErrorHandler, gets RESTART and DefaultErrorMessage. Otherwise the text
 * goes to ParseResponse, with a method name and a lambda that copies fields from the parsed JSON
 * into a typed response for the success callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network {
    public partial class GWAPI : GWAPIInterface {

                        /// <summary>
                        /// Posts with an empty body and returns a LoginUserResponse whose factory
                        /// reads no fields. Because this is an iterator, nothing runs, not even the
                        /// path or body setup, until the caller starts enumerating it, for example
                        /// as a Unity coroutine.
                        /// </summary>
                        public IEnumerator LoginUser(Action<LoginUserResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            // Relative route, appended to BaseUrl for both the request and the debug error
            // message, so the two always name the same URL.
            var path = "/users/login";

                                    // No keys are added, so this request sends no parameters of
                                    // its own. Anything else the request needs must come from
                                    // PostTextFromWww.
                                    var args = new JsonData();

                                {
                // Both locals start null and are filled only by the callbacks below. After the
                // loop, a non-null errorText is the sole failure signal this method checks.
                string text = null;
                string errorText = null;

                                // Each step PostTextFromWww produces is re-yielded unchanged, so
                                // whoever drives this coroutine also drives the request.
                                // Cancellation and progress are not handled here; the two
                                // delegates are passed straight through.
                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                // The fallback is applied after the request has finished, so a
                                // null handler is already replaced before either the failure call
                                // below or ParseResponse can use it.
                                if (error == null) {
                    error = ErrorHandler;
                }

                // A failure ends the coroutine with yield break, so success is not invoked and
                // ParseResponse never sees a null text from a failed request.
                if (errorText != null) {
                    // Release builds report only DefaultErrorMessage. When isDebugBuild is true,
                    // three more parts are appended on new lines: the full URL with the serialized
                    // body, then the raw error text. Here the body is an empty JsonData, so the
                    // debug line shows the URL followed by the empty body's serialization. The
                    // third argument is always null.
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                // The string names the call for ParseResponse. The lambda turns the parsed
                // JsonData into the typed response, and the same success and error delegates are
                // forwarded.
                ParseResponse<LoginUserResponse>(
                    "LoginUser",
                    text,
                    jsonData => {
                        // The factory ignores jsonData, so success receives a fresh
                        // LoginUserResponse with only its default field values.
                        var response = new LoginUserResponse();
                        return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Sends one required notification id and returns the notification list
                        /// from the response.
                        /// </summary>
                        public IEnumerator MarkAsRead(int notificationId, Action<MarkAsReadResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            var path = "/feeds/mark_as_read";

                        var args = new JsonData();
                                                    // An int assigned to a JsonData key becomes a JSON
                                                    // number. With notificationId 7, args.ToJson()
                                                    // produces {"notification_id":7}, and that string
                                                    // would also appear in the debug error message.
                                                    args["notification_id"] = notificationId;

                                {
                string text = null;
                string errorText = null;

                                // Same request pattern as LoginUser: the caller must keep
                                // enumerating until this loop ends, or text and errorText stay
                                // unset.
                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                // The handler is defaulted only after the request ends, not before
                                // it starts.
                                if (error == null) {
                    error = ErrorHandler;
                }

                if (errorText != null) {
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                ParseResponse<MarkAsReadResponse>(
                    "MarkAsRead",
                    text,
                    jsonData => {
                        var response = new MarkAsReadResponse();
                                                                        // The list is built by NotificationInfo.CreateList
                                                                        // from whatever sits under the "notificationInfos"
                                                                        // key. Empty or missing data is handled by those
                                                                        // helpers, not here.
                                                                        response.NotificationInfos = NotificationInfo.CreateList(jsonData.GetValueOrDefault("notificationInfos"));
                                                return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Sends one required announcement id, and the response carries no data.
                        /// </summary>
                        public IEnumerator MarkLoginAnnouncementAsRead(int loginAnnouncementId, Action<MarkLoginAnnouncementAsReadResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            var path = "/loginannouncements/mark_as_read";

                        var args = new JsonData();
                                                    // The server key uses snake_case, while the response
                                                    // keys read in this class are camelCase. Keep each
                                                    // side's spelling when adding parameters or fields.
                                                    args["login_announcement_id"] = loginAnnouncementId;

                                {
                string text = null;
                string errorText = null;

                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                if (error == null) {
                    error = ErrorHandler;
                }

                // Same failure path as the other methods: the error handler gets RESTART and the
                // composed message, and the coroutine stops.
                if (errorText != null) {
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                ParseResponse<MarkLoginAnnouncementAsReadResponse>(
                    "MarkLoginAnnouncementAsRead",
                    text,
                    jsonData => {
                        // Like LoginUser, the factory reads nothing from jsonData. success only
                        // signals that the call completed.
                        var response = new MarkLoginAnnouncementAsReadResponse();
                        return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Both identifiers are optional. Each one is sent only when it has a
                        /// value, so the server sees an absent key rather than a JSON null.
                        /// </summary>
                        public IEnumerator MatchGuild(int? masterAllianceCode, int? guildId, Action<MatchGuildResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            var path = "/guilds/match";

                        var args = new JsonData();
                                                    
                // With masterAllianceCode 12 and guildId null, the body becomes
                // {"master_alliance_code":12}. With both null, the body is empty, as in LoginUser.
                if (masterAllianceCode.HasValue) {
                    args["master_alliance_code"] = masterAllianceCode.HasValue ? masterAllianceCode.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (guildId.HasValue) {
                    args["guild_id"] = guildId.HasValue ? guildId.GetValueOrDefault() : (JsonData)null;
                }
                            
                                {
                string text = null;
                string errorText = null;

                                // BaseUrl is read again when the error message is built after the
                                // request, so a change to it during the request would show up in
                                // the debug text.
                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                if (error == null) {
                    error = ErrorHandler;
                }

                if (errorText != null) {
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                // The three fields below are independent: each comes from its own key through its
                // own Create helper.
                ParseResponse<MatchGuildResponse>(
                    "MatchGuild",
                    text,
                    jsonData => {
                        var response = new MatchGuildResponse();
                                                                        // User, guild and master info are filled in this
                                                                        // order from the keys "userInfo", "guildInfo" and
                                                                        // "masterInfo". Missing keys are left to
                                                                        // GetValueOrDefault and each Create method.
                                                                        response.UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo"));
                                                                        response.GuildInfo = GuildInfo.Create(jsonData.GetValueOrDefault("guildInfo"));
                                                                        response.MasterInfo = MemberInfo.Create(jsonData.GetValueOrDefault("masterInfo"));
                                                return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Requests a match with an empty body, then reads the connection details
                        /// needed to join it.
                        /// </summary>
                        public IEnumerator MatchMake(Action<MatchMakeResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            var path = "/pvp/match_make";

                                    var args = new JsonData();

                                {
                string text = null;
                string errorText = null;

                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                if (error == null) {
                    error = ErrorHandler;
                }

                if (errorText != null) {
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                ParseResponse<MatchMakeResponse>(
                    "MatchMake",
                    text,
                    jsonData => {
                        var response = new MatchMakeResponse();
                                                                        // The token, host and port are cast with LitJson's
                                                                        // explicit conversions. The token and host are cast
                                                                        // to string.
                                                                        response.MatchToken = (string)jsonData.GetValueOrDefault("matchToken");
                                                                        response.Host = (string)jsonData.GetValueOrDefault("host");
                                                                        // Port is cast to a plain int here. A response whose
                                                                        // "port" is null or not an integer fails in this
                                                                        // cast rather than producing a nullable value,
                                                                        // unlike MatchMakeGuildBattle.
                                                                        response.Port = (int)jsonData.GetValueOrDefault("port");
                                                return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Same shape as MatchMake, but against the guild battle route, and the
                        /// response adds a match state.
                        /// </summary>
                        public IEnumerator MatchMakeGuildBattle(Action<MatchMakeGuildBattleResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            var path = "/guildbattle/match_make";

                                    var args = new JsonData();

                                {
                string text = null;
                string errorText = null;

                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                if (error == null) {
                    error = ErrorHandler;
                }

                if (errorText != null) {
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                ParseResponse<MatchMakeGuildBattleResponse>(
                    "MatchMakeGuildBattle",
                    text,
                    jsonData => {
                        var response = new MatchMakeGuildBattleResponse();
                                                                        response.MatchToken = (string)jsonData.GetValueOrDefault("matchToken");
                                                                        response.Host = (string)jsonData.GetValueOrDefault("host");
                                                                        // Port is nullable here, so a response may leave it
                                                                        // out or null, as when no server is assigned yet.
                                                                        // Callers must check Port.HasValue before
                                                                        // connecting.
                                                                        response.Port = (int?)jsonData.GetValueOrDefault("port");
                                                                        // matchState is cast to a non-nullable int, so the
                                                                        // response must supply it as an integer.
                                                                        response.MatchState = (int)jsonData.GetValueOrDefault("matchState");
                                                return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Posts an empty body and returns the friend list stored under
                        /// "friendInfos".
                        /// </summary>
                        public IEnumerator MatchingHistory(Action<MatchingHistoryResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            var path = "/friends/matching_history";

                                    var args = new JsonData();

                                {
                string text = null;
                string errorText = null;

                                // The request is identical in form to MatchMake. Only the path and
                                // the factory below differ.
                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                if (error == null) {
                    error = ErrorHandler;
                }

                if (errorText != null) {
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                ParseResponse<MatchingHistoryResponse>(
                    "MatchingHistory",
                    text,
                    jsonData => {
                        var response = new MatchingHistoryResponse();
                                                                        // FriendInfo.CreateList turns the JSON value into
                                                                        // the list placed in FriendInfos.
                                                                        response.FriendInfos = FriendInfo.CreateList(jsonData.GetValueOrDefault("friendInfos"));
                                                return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Takes 34 optional slot ids: 4 each for the right weapon, left weapon,
                        /// head, body and leg, 2 accessories, and 12 supports. Each id is sent only
                        /// if it has a value, so a call changes just the slots it names, and the
                        /// response returns the updated character.
                        /// </summary>
                        public IEnumerator MultiEquipItem(int? weaponRight, int? weaponRight1, int? weaponRight2, int? weaponRight3, int? weaponLeft, int? weaponLeft1, int? weaponLeft2, int? weaponLeft3, int? head, int? head1, int? head2, int? head3, int? body, int? body1, int? body2, int? body3, int? leg, int? leg1, int? leg2, int? leg3, int? accessory1, int? accessory2, int? support1, int? support2, int? support3, int? support4, int? support5, int? support6, int? support7, int? support8, int? support9, int? support10, int? support11, int? support12, Action<MultiEquipItemResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            var path = "/inventory/multi_equip";

                        // Keys are added one by one below. A slot left null never appears in the
                        // body.
                        var args = new JsonData();
                                                    
                // Unnumbered parameters map to bare keys, numbered ones to an underscore suffix.
                // With weaponRight 101, weaponRight1 102 and everything else null, the body holds
                // exactly weapon_right 101 and weapon_right_1 102.
                if (weaponRight.HasValue) {
                    args["weapon_right"] = weaponRight.HasValue ? weaponRight.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (weaponRight1.HasValue) {
                    args["weapon_right_1"] = weaponRight1.HasValue ? weaponRight1.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (weaponRight2.HasValue) {
                    args["weapon_right_2"] = weaponRight2.HasValue ? weaponRight2.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (weaponRight3.HasValue) {
                    args["weapon_right_3"] = weaponRight3.HasValue ? weaponRight3.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (weaponLeft.HasValue) {
                    args["weapon_left"] = weaponLeft.HasValue ? weaponLeft.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (weaponLeft1.HasValue) {
                    args["weapon_left_1"] = weaponLeft1.HasValue ? weaponLeft1.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (weaponLeft2.HasValue) {
                    args["weapon_left_2"] = weaponLeft2.HasValue ? weaponLeft2.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (weaponLeft3.HasValue) {
                    args["weapon_left_3"] = weaponLeft3.HasValue ? weaponLeft3.GetValueOrDefault() : (JsonData)null;
                }
                            
                // Head, body and leg follow the same four-key pattern as the weapons: a bare name
                // plus _1 to _3.
                if (head.HasValue) {
                    args["head"] = head.HasValue ? head.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (head1.HasValue) {
                    args["head_1"] = head1.HasValue ? head1.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (head2.HasValue) {
                    args["head_2"] = head2.HasValue ? head2.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (head3.HasValue) {
                    args["head_3"] = head3.HasValue ? head3.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (body.HasValue) {
                    args["body"] = body.HasValue ? body.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (body1.HasValue) {
                    args["body_1"] = body1.HasValue ? body1.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (body2.HasValue) {
                    args["body_2"] = body2.HasValue ? body2.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (body3.HasValue) {
                    args["body_3"] = body3.HasValue ? body3.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (leg.HasValue) {
                    args["leg"] = leg.HasValue ? leg.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (leg1.HasValue) {
                    args["leg_1"] = leg1.HasValue ? leg1.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (leg2.HasValue) {
                    args["leg_2"] = leg2.HasValue ? leg2.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (leg3.HasValue) {
                    args["leg_3"] = leg3.HasValue ? leg3.GetValueOrDefault() : (JsonData)null;
                }
                            
                // Accessories have no unnumbered key; only accessory_1 and accessory_2 exist.
                if (accessory1.HasValue) {
                    args["accessory_1"] = accessory1.HasValue ? accessory1.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (accessory2.HasValue) {
                    args["accessory_2"] = accessory2.HasValue ? accessory2.GetValueOrDefault() : (JsonData)null;
                }
                            
                // Support slots run from support_1 to support_12, with no bare support key. A new
                // slot needs both a parameter and a block like this one.
                if (support1.HasValue) {
                    args["support_1"] = support1.HasValue ? support1.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (support2.HasValue) {
                    args["support_2"] = support2.HasValue ? support2.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (support3.HasValue) {
                    args["support_3"] = support3.HasValue ? support3.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (support4.HasValue) {
                    args["support_4"] = support4.HasValue ? support4.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (support5.HasValue) {
                    args["support_5"] = support5.HasValue ? support5.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (support6.HasValue) {
                    args["support_6"] = support6.HasValue ? support6.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (support7.HasValue) {
                    args["support_7"] = support7.HasValue ? support7.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (support8.HasValue) {
                    args["support_8"] = support8.HasValue ? support8.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (support9.HasValue) {
                    args["support_9"] = support9.HasValue ? support9.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (support10.HasValue) {
                    args["support_10"] = support10.HasValue ? support10.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (support11.HasValue) {
                    args["support_11"] = support11.HasValue ? support11.GetValueOrDefault() : (JsonData)null;
                }
                            
                if (support12.HasValue) {
                    args["support_12"] = support12.HasValue ? support12.GetValueOrDefault() : (JsonData)null;
                }
                            
                                {
                string text = null;
                string errorText = null;

                                // The slot ids reach the server only through args. Passing nothing
                                // at all sends an empty body.
                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                if (error == null) {
                    error = ErrorHandler;
                }

                if (errorText != null) {
                    // In debug builds args.ToJson() lists only the slots that were present, which
                    // makes it easy to see what was actually sent.
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                ParseResponse<MultiEquipItemResponse>(
                    "MultiEquipItem",
                    text,
                    jsonData => {
                        var response = new MultiEquipItemResponse();
                                                                        // The updated character comes back whole under
                                                                        // "characterInfo", so callers replace their copy
                                                                        // rather than patching individual slots.
                                                                        response.CharacterInfo = CharacterInfo.Create(jsonData.GetValueOrDefault("characterInfo"));
                                                return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Posts an empty body and returns the room joined under "roomInfo".
                        /// </summary>
                        public IEnumerator ParticipateAsAHelp(Action<ParticipateAsAHelpResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            var path = "/quests/participate_as_a_help";

                                    var args = new JsonData();

                                {
                string text = null;
                string errorText = null;

                                // Progress and cancellation go straight to PostTextFromWww, as in
                                // every method here.
                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                if (error == null) {
                    error = ErrorHandler;
                }

                if (errorText != null) {
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                ParseResponse<ParticipateAsAHelpResponse>(
                    "ParticipateAsAHelp",
                    text,
                    jsonData => {
                        var response = new ParticipateAsAHelpResponse();
                                                                        // The same RoomInfo.Create path is used by
                                                                        // QuickMatch, so both calls yield the same room
                                                                        // type.
                                                                        response.RoomInfo = RoomInfo.Create(jsonData.GetValueOrDefault("roomInfo"));
                                                return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Posts a comment to a board and returns that board's comments.
                        /// </summary>
                        public IEnumerator PostComment(int boardId, string comment, Action<PostCommentResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            var path = "/guilds/post_comment";

                        var args = new JsonData();
                                                    args["board_id"] = boardId;
                                // The comment string is stored exactly as given. No trimming,
                                // length check or empty-string check happens before sending.
                                args["comment"] = comment;

                                {
                string text = null;
                string errorText = null;

                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                if (error == null) {
                    error = ErrorHandler;
                }

                if (errorText != null) {
                    // In debug builds the comment text appears in the error message, because
                    // args.ToJson() includes it.
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                ParseResponse<PostCommentResponse>(
                    "PostComment",
                    text,
                    jsonData => {
                        var response = new PostCommentResponse();
                                                                        // The response carries a list under "comments",
                                                                        // built by CommentInfo.CreateList, rather than only
                                                                        // the new comment.
                                                                        response.Comments = CommentInfo.CreateList(jsonData.GetValueOrDefault("comments"));
                                                return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Sends a stamp type and returns a count, rewards, a message and a
                        /// last-day flag.
                        /// </summary>
                        public IEnumerator PressStamp(int stampType, Action<PressStampResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            var path = "/stamps/press";

                        var args = new JsonData();
                                                    // stampType goes out as a plain JSON number; no
                                                    // range is checked here.
                                                    args["stamp_type"] = stampType;

                                {
                string text = null;
                string errorText = null;

                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                if (error == null) {
                    error = ErrorHandler;
                }

                if (errorText != null) {
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                ParseResponse<PressStampResponse>(
                    "PressStamp",
                    text,
                    jsonData => {
                        var response = new PressStampResponse();
                                                                        // The count is nullable, so its absence is allowed
                                                                        // and shows up as null. The rewards list uses
                                                                        // RewardInfo.CreateList.
                                                                        response.AchievementCount = (int?)jsonData.GetValueOrDefault("achievementCount");
                                                                        response.RewardInfos = RewardInfo.CreateList(jsonData.GetValueOrDefault("rewardInfos"));
                                                                        response.Message = (string)jsonData.GetValueOrDefault("message");
                                                                        // lastDay is cast to a non-nullable bool, so the
                                                                        // response must contain a boolean there.
                                                                        response.LastDay = (bool)jsonData.GetValueOrDefault("lastDay");
                                                return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Sends a quest code and a difficulty and returns the room it was placed
                        /// in.
                        /// </summary>
                        public IEnumerator QuickMatch(int questCode, int difficulty, Action<QuickMatchResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            // The route name does not match the method name. The string here is what the server
            // receives, so it must stay as the server defines it.
            var path = "/rooms/surpriseme";

                        var args = new JsonData();
                                                    args["quest_code"] = questCode;
                                // Both values are required ints and are sent as given, with no
                                // range check.
                                args["difficulty"] = difficulty;

                                {
                string text = null;
                string errorText = null;

                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                if (error == null) {
                    error = ErrorHandler;
                }

                if (errorText != null) {
                    // A failed request reports through the same RESTART path, with the quest code
                    // and difficulty shown in the debug body.
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                ParseResponse<QuickMatchResponse>(
                    "QuickMatch",
                    text,
                    jsonData => {
                        var response = new QuickMatchResponse();
                                                                        response.RoomInfo = RoomInfo.Create(jsonData.GetValueOrDefault("roomInfo"));
                                                return response;
                    },
                    success,
                    error);
            }
                    }


                        /// <summary>
                        /// Marks a list of received mails and returns their mail info.
                        /// </summary>
                        public IEnumerator ReadMails(List<int> receivedMailIds, Action<ReadMailsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            var path = "/mails/read";

                        var args = new JsonData();
                                                    
                // Unlike the scalar arguments, the list is converted by the class's ToJson helper
                // before being stored. The key is set even when the list is empty.
                args["received_mail_ids"] = ToJson(receivedMailIds);
                            
                                {
                string text = null;
                string errorText = null;

                                // The request is identical in form to the other methods; only the
                                // body carries the list.
                                foreach (var step in PostTextFromWww(BaseUrl + path, true, args,
                                        throwIfCancelRequested, reportProgress, x => { text = x; }, (x) => { errorText = x; })) {
                    yield return step;
                }
                                if (error == null) {
                    error = ErrorHandler;
                }

                if (errorText != null) {
                    error(RESTART, DefaultErrorMessage + (UnityEngine.Debug.isDebugBuild ? ("\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText) : ""), null);
                    yield break;
                }

                ParseResponse<ReadMailsResponse>(
                    "ReadMails",
                    text,
                    jsonData => {
                        var response = new ReadMailsResponse();
                                                                        // The returned infos come from "receivedMailInfos"
                                                                        // through ReceivedMailInfo.CreateList, for whatever
                                                                        // mails the server includes.
                                                                        response.ReceivedMailInfos = ReceivedMailInfo.CreateList(jsonData.GetValueOrDefault("receivedMailInfos"));
                                                return response;
                    },
                    success,
                    error);
            }
                    }
        }
}
