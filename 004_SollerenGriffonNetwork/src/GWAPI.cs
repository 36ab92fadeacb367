/*
 * Client for a set of JSON-over-HTTP endpoints, written as Unity coroutines. Each public endpoint
 * method builds a JsonData of arguments and posts it under BaseUrl or BaseSecureUrl through
 * PostTextFromWww. It relays that iterator's per-frame yields to whoever runs the coroutine.
 * Authorized requests share the session token and commonParameterList as headers. If the transport
 * fails, the method calls the error handler, falling back to ErrorHandler, with RESTART and
 * DefaultErrorMessage; otherwise it passes the reply text, a lambda that maps the parsed JsonData
 * into the endpoint's response type, and both callbacks to ParseResponse.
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
        public const string CONTRACT_HASH = "3dbeaf90a4917b292c53d16d6c1d73707a80b772";

        /// <summary>追加で送る共通パラメータ</summary>
        private Dictionary<string, string> commonParameterList = new Dictionary<string, string>();

        public GWAPI(string baseUrl, string baseSecureUrl)
        {
            // The version segment is appended once, here; a base of x makes every endpoint path
            // start with x/v1, e.g. x/v1/common/banners.
            BaseUrl = baseUrl + "/v1";
            // A null secure base falls back to the plain base, so ChangeTrains and GetTicket then
            // go to the same host as every other endpoint.
            BaseSecureUrl = (baseSecureUrl ?? baseUrl) + "/v1";
            // Starting empty means release builds pass an empty message to the error handler
            // unless the application assigns one.
            DefaultErrorMessage = string.Empty;

            //JsonMapperではキャストが出来ないため手動で登録。
            JsonMapper.RegisterImporter<int, int?>(x=>(int?)x);
            // The lambda returns an int, which widens implicitly to double, so an integer 7 in the
            // JSON fills a double member as 7.0.
            JsonMapper.RegisterImporter<int, double>(x=>(int)x);
            // The nullable case works the same way: int? widens to double?, so 7 becomes 7.0 in a
            // double? member.
            JsonMapper.RegisterImporter<int, double?>(x=>(int?)x);
        }

        //アプリから設定を変更される可能性があるため、べた書きしない
        private string baseUrl;
        /// <summary>
        /// The setter stores the value verbatim and does not add /v1 as the constructor does;
        /// setting x here gives x/common/banners rather than x/v1/common/banners.
        /// </summary>
        public string BaseUrl
        {
            get { return baseUrl; }
            set { baseUrl = value; }
        }

        //アプリから設定を変更される可能性があるため、べた書きしない
        private string baseSecureUrl;
        /// <summary>
        /// Prefix used only by ChangeTrains and GetTicket; every other endpoint here builds its URL
        /// from BaseUrl. Like BaseUrl, the setter stores the value without adding /v1.
        /// </summary>
        public string BaseSecureUrl
        {
            get { return baseSecureUrl; }
            set { baseSecureUrl = value; }
        }

        private RpcLogger logger;
        public RpcLogger Logger
        {
            get { return logger; }
            set { logger = value; }
        }

        /// <summary>通信の応答情報を通知する時のイベントハンドラ</summary>
        private event Action<JsonData> Responded;

        /// <summary>JSON文字列の検証をするハンドラ</summary>
        public Func<string, string> CustomValidator;

        /// <summary>
        /// Forwards to Logger only when one is set, so with a null Logger the message is dropped.
        /// </summary>
        private void Log(string log)
        {
            if (Logger != null)
                Logger(log);
        }

        /// <summary>
        /// Invokes the Responded subscribers, skipping the call when none are attached so a null
        /// delegate is never invoked.
        /// </summary>
        private void RaiseResponded(JsonData jsonData)
        {
            if (Responded != null) Responded(jsonData);
        }

        /// <summary>
        /// Runs the JSON text through CustomValidator when one is set and returns its result; with
        /// no validator the text comes back unchanged.
        /// </summary>
        private string Validate(string source)
        {
            if (CustomValidator != null)
                return CustomValidator(source);

            return source;
        }

        //サーバ側でば署名チェックより先にセッショントークン認証を行うため、直接セッショントークンを指定してください。
        private string sessionToken;
        /// <summary>
        /// PostTextFromWww reads this for each authorized request; a null or empty token means no
        /// Authorization header is sent at all.
        /// </summary>
        public string SessionToken
        {
            get { return this.sessionToken; }
            set { this.sessionToken = value; }
        }

        private string defaultErrorMessage;
        /// <summary>
        /// Leads every transport error message the endpoints pass to the error handler; debug
        /// builds append request details after it.
        /// </summary>
        public string DefaultErrorMessage
        {
            get { return this.defaultErrorMessage; }
            set { this.defaultErrorMessage = value; }
        }

        //デフォルトのエラーハンドラ（ダイアログの表示）
        private RpcErrorHandler errorHandler;
        /// <summary>
        /// Each endpoint uses this in place of a null error argument; the property has only a
        /// getter.
        /// </summary>
        public RpcErrorHandler ErrorHandler
        {
            get { return this.errorHandler; }
        }

        /// <summary>接続先：バナー一覧を取得する</summary>
        public IEnumerator Banners(int source, Action<BannersResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Every endpoint method follows the same steps as this one: build args, run the
            // transport to completion, report a transport error through error with RESTART, or
            // else hand the reply text to ParseResponse.
            var path = "/common/banners";
            var args = new JsonData();
            // source is the only body field, so a value of 2 is sent as {"source":2}.
            args["source"] = source;
            // Set by the success callback at the end of the transport; on a transport error it
            // stays null and errorText is set instead.
            string text = null;
            string errorText = null;
            // Each null yielded by the transport is passed straight up, so the runner waits one
            // frame per step. If throwIfCancelRequested throws, the exception leaves this method
            // inside the loop and nothing below runs.
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            // The fallback is resolved only after the request finishes and is used for both
            // transport and parse failures.
            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                // With an empty DefaultErrorMessage, a release build passes an empty string. A
                // debug build passes a newline, the full URL, the args JSON, another newline and
                // the transport's error text. The third argument is always null here.
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("Banners", text, jsonData=> new BannersResponse
            {
                BannerInfos = BannerInfo.CreateList(jsonData.GetValueOrDefault("bannerInfos")),
            }, success, error);
            yield break;
        }

        /// <summary>接続先：プッシュ通知設定を変更する
        /// 接続先：プッシュ通知設定を変更する</summary>
        public IEnumerator ChangePushNotificationStatus(int pushNotificationType, bool enabled, Action<ChangePushNotificationStatusResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Both values go into the body, e.g. type 1 and enabled true become
            // {"push_notification_type":1,"enabled":true}. The response is built with an empty
            // initializer, so success carries no fields from the reply.
            var path = "/common/change_push_notification_status";
            var args = new JsonData();
            args["push_notification_type"] = pushNotificationType;
            args["enabled"] = enabled;
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("ChangePushNotificationStatus", text, jsonData=> new ChangePushNotificationStatusResponse
            {
            }, success, error);
            yield break;
        }

        /// <summary>接続先：引き継ぎキーとトークンを変更する
        /// 接続先：引き継ぎキーとトークンを変更する</summary>
        public IEnumerator ChangeTrains(string ticket, string token, Action<ChangeTrainsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Posted under BaseSecureUrl, as is GetTicket. The debug-build message below prints
            // BaseSecureUrl too, so it shows the URL actually requested.
            var path = "/common/change_trains";
            var args = new JsonData();
            args["ticket"] = ticket;
            args["token"] = token;
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseSecureUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseSecureUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("ChangeTrains", text, jsonData=> new ChangeTrainsResponse
            {
                AccountToken = (string)jsonData.GetValueOrDefault("accountToken"),
            }, success, error);
            yield break;
        }

        /// <summary>接続先：アトムアイテムに参加する
        /// 接続先：アトムアイテムに参加する</summary>
        public IEnumerator EnterAtom(string campaignId, string serialCode, Action<EnterAtomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Both strings are sent as they are under the snake_case keys the endpoint expects.
            var path = "/common/enter_atom";
            var args = new JsonData();
            args["campaign_id"] = campaignId;
            args["serial_code"] = serialCode;
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("EnterAtom", text, jsonData=> new EnterAtomResponse
            {
                AtomItem = AtomItem.Create(jsonData.GetValueOrDefault("atomItem")),
            }, success, error);
            yield break;
        }

        /// <summary>接続先：フラッシュニュース一覧を取得する
        /// 接続先：フラッシュニュース一覧を取得する</summary>
        public IEnumerator Flashnews(Action<FlashnewsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // No argument is assigned, so args stays an untyped JsonData and PostTextFromWww sends
            // "{}" as the body.
            var path = "/common/flashnews";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("Flashnews", text, jsonData=> new FlashnewsResponse
            {
                FlashnewsInfos = FlashnewsInfo.CreateList(jsonData.GetValueOrDefault("flashnewsInfos")),
            }, success, error);
            yield break;
        }

        /// <summary>接続先：アンドロイドで利用可能な課金情報取得を行う
        /// 接続先：アンドロイドで利用可能な課金情報取得を行う</summary>
        public IEnumerator GetAvailableBillingsForAndroid(Action<GetAvailableBillingsForAndroidResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Uses the same empty body as Flashnews. productIds is copied into a List<string> by
            // serializing it back to JSON text and reading it with JsonMapper; an absent key
            // leaves ProductIds null rather than empty.
            var path = "/billing/get_available_billings_for_android";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("GetAvailableBillingsForAndroid", text, jsonData=> new GetAvailableBillingsForAndroidResponse
            {
                ProductIds = jsonData.ContainsKey("productIds") ? LitJson.JsonMapper.ToObject<List<string>>(jsonData["productIds"].ToJson()) : null,
            }, success, error);
            yield break;
        }

        /// <summary>接続先：ギルド勧誘情報取得を行う
        /// 接続先：ギルド勧誘情報取得を行う</summary>
        public IEnumerator GetGuildRecruitments(int sortKey, Action<GetGuildRecruitmentsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // sort_key is passed through unchanged as the body's only field.
            var path = "/guilds/get_guild_recruitments";
            var args = new JsonData();
            args["sort_key"] = sortKey;
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("GetGuildRecruitments", text, jsonData=> new GetGuildRecruitmentsResponse
            {
                RecruitmentInfos = GuildRecruitmentInfo.CreateList(jsonData.GetValueOrDefault("recruitmentInfos")),
            }, success, error);
            yield break;
        }

        /// <summary>接続先：プッシュ通知設定情報取得を行う
        /// 接続先：プッシュ通知設定情報取得を行う</summary>
        public IEnumerator GetPushNotificationStatuses(Action<GetPushNotificationStatusesResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Empty-body request; the statuses array in the reply is turned into
            // PushNotificationStatus objects.
            var path = "/common/get_push_notification_statuses";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("GetPushNotificationStatuses", text, jsonData=> new GetPushNotificationStatusesResponse
            {
                Statuses = PushNotificationStatus.CreateList(jsonData.GetValueOrDefault("statuses")),
            }, success, error);
            yield break;
        }

        /// <summary>接続先：スケジュール一覧を取得する
        /// 接続先：スケジュール一覧を取得する</summary>
        public IEnumerator GetSchedules(Action<GetSchedulesResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Empty-body request; schedules in the reply go through Schedule.CreateList.
            var path = "/common/get_schedules";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("GetSchedules", text, jsonData=> new GetSchedulesResponse
            {
                Schedules = Schedule.CreateList(jsonData.GetValueOrDefault("schedules")),
            }, success, error);
            yield break;
        }

        /// <summary>接続先：引き継ぎキーを取得する</summary>
        public IEnumerator GetTicket(Action<GetTicketResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Requested under BaseSecureUrl, unlike the other empty-body endpoints, and only the
            // ticket string is read back.
            var path = "/common/get_ticket";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseSecureUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseSecureUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("GetTicket", text, jsonData=> new GetTicketResponse
            {
                Ticket = (string)jsonData.GetValueOrDefault("ticket"),
            }, success, error);
            yield break;
        }

        /// <summary>接続先：接続前に取得するべき情報を取得する
        /// 接続先：接続前に取得するべき情報を取得する</summary>
        public IEnumerator Information(Action<InformationResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // urls in the reply becomes a List<string> through the same JSON round trip as
            // productIds, and stays null when the key is absent.
            var path = "/common/information";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("Information", text, jsonData=> new InformationResponse
            {
                Urls = jsonData.ContainsKey("urls") ? LitJson.JsonMapper.ToObject<List<string>>(jsonData["urls"].ToJson()) : null,
            }, success, error);
            yield break;
        }

        /// <summary>接続先：課金処理を行う
        /// 接続先：課金処理を行う</summary>
        public IEnumerator ProvisionForAndroid(List<String> purchaseData, List<String> signatures, Action<ProvisionForAndroidResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Both lists pass through ToJson before they are stored as body fields. In the reply,
            // userInfo goes through UserInfo.Create, and purchaseTokens becomes a List<string>, or
            // null when absent.
            var path = "/billing/provision_for_android";
            var args = new JsonData();
            args["purchase_data"] = ToJson(purchaseData);
            args["signatures"] = ToJson(signatures);
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("ProvisionForAndroid", text, jsonData=> new ProvisionForAndroidResponse
            {
                UserInfo = UserInfo.Create(jsonData.GetValueOrDefault("userInfo")),
                PurchaseTokens = jsonData.ContainsKey("purchaseTokens") ? LitJson.JsonMapper.ToObject<List<string>>(jsonData["purchaseTokens"].ToJson()) : null,
            }, success, error);
            yield break;
        }

        /// <summary>接続先：ギルドメンバー勧誘を行う
        /// 接続先：ギルドメンバー勧誘を行う</summary>
        public IEnumerator RecruitMember(string comment, Action<RecruitMemberResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            var path = "/guilds/recruit_member";
            var args = new JsonData();
            // A null comment leaves the key out of the body entirely; with no comment the body
            // sent is "{}".
            if (comment != null) args["comment"] = comment;
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("RecruitMember", text, jsonData=> new RecruitMemberResponse
            {
            }, success, error);
            yield break;
        }

        /// <summary>接続先：レビューに移動する
        /// 接続先：レビューに移動する</summary>
        public IEnumerator Review(Action<ReviewResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Empty-body request whose response type has no members, so success only signals that
            // the call completed.
            var path = "/common/review";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("Review", text, jsonData=> new ReviewResponse
            {
            }, success, error);
            yield break;
        }

        /// <summary>接続先：各種設定を取得する
        /// 接続先：各種設定を取得する</summary>
        public IEnumerator Settings(Action<SettingsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // The reply mapping casts sameBonusRatio and materialBonusRatio to int and
            // linkableToTnk and maintenance to bool. connectionThreshold becomes a List<int> only
            // when the key is present and is null otherwise.
            var path = "/common/settings";
            var args = new JsonData();
            string text = null;
            string errorText = null;
            foreach (var x in PostTextFromWww(BaseUrl + path, true, args, throwIfCancelRequested, reportProgress, x => text = x, x => errorText = x))
            {
                yield return x;
            }

            if (error == null) error = this.ErrorHandler;

            if (errorText != null)
            {
                error(GWAPI.RESTART, this.DefaultErrorMessage + 
                    (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty)
                    , null);
                yield break;
            }

            //レスポンスをParse/Validate
            ParseResponse("Settings", text, jsonData=> new SettingsResponse
            {
                SameBonusRatio = (int)jsonData.GetValueOrDefault("sameBonusRatio"),
                MaterialBonusRatio = (int)jsonData.GetValueOrDefault("materialBonusRatio"),
                ConnectionThreshold = jsonData.ContainsKey("connectionThreshold") ? LitJson.JsonMapper.ToObject<List<int>>(jsonData["connectionThreshold"].ToJson()) : null,
                LinkableToTnk = (bool)jsonData.GetValueOrDefault("linkableToTnk"),
                Maintenance = (bool)jsonData.GetValueOrDefault("maintenance"),
                SettingInfos = SettingInfo.CreateList(jsonData.GetValueOrDefault("settingInfos")),
            }, success, error);
            yield break;
        }

        /// <summary>
        /// Each endpoint in this class passes this code as the first argument of the error handler
        /// when the transport reports an error.
        /// </summary>
        public const string RESTART = "RESTART";
        public const string RETENTION = "RETENTION";
        public const string TRANSITION = "TRANSITION";
        public const string RELOAD = "RELOAD";

        /// <summary>
        /// The transport of every request: POSTs args as a JSON body to url through the engine's
        /// WWW, yielding once a frame until the answer is in, checking for cancellation and
        /// reporting progress on each step. With authorization the session token goes in the
        /// Authorization header and the common parameters as headers of their own. Ends by calling
        /// success with the reply text, or error with the transport's message (no answer, or an
        /// HTTP error status).
        /// </summary>
        private IEnumerable PostTextFromWww(string url, bool authorization, JsonData args, Action throwIfCancelRequested, Action<float> reportProgress, Action<string> success, Action<string> error)
        {
            // Checking before any header or request is built means a cancellation raised in
            // advance stops the call before anything is sent.
            if (throwIfCancelRequested != null) throwIfCancelRequested();
            // Content-Type is set first, so a common parameter with the same key replaces it.
            var headers = new Dictionary<string, string> { { "Content-Type", "application/json" } };
            if (authorization)
            {
                // Each common parameter becomes a header of its own, and only on authorized
                // requests; every endpoint here passes true.
                foreach (var parameter in commonParameterList) headers[parameter.Key] = parameter.Value;
                // Set after the common parameters, so the session token wins over any common
                // parameter named Authorization; a token abc is sent as "Bearer abc".
                if (!string.IsNullOrEmpty(SessionToken)) headers["Authorization"] = "Bearer " + SessionToken;
            }
            // A JsonData with no key assigned has no type yet, so IsObject is false and "{}" is
            // sent; once any key is set, args serializes as an object.
            var body = System.Text.Encoding.UTF8.GetBytes(args.IsObject ? args.ToJson() : "{}");
            // The using block disposes the WWW when the iterator finishes. It also disposes it
            // when the caller's foreach disposes the enumerator, including after a cancellation
            // exception.
            using (var www = new WWW(url, body, headers))
            {
                // If the request is already done on the first check, the loop body never runs and
                // nothing is yielded.
                while (!www.isDone)
                {
                    // Progress is reported before each yield, so the callback sees the value from
                    // the previous frame, in the range 0 to 1.
                    if (reportProgress != null) reportProgress(www.progress);
                    // A null yield makes a Unity coroutine resume on the next frame, and the
                    // endpoint methods pass it up unchanged.
                    yield return null;
                    // Cancellation is checked again after each frame; a throw here ends the loop
                    // and disposes the WWW while the request is still running.
                    if (throwIfCancelRequested != null) throwIfCancelRequested();
                }
                // 1 is reported even when the request ended in error, so a progress display always
                // finishes.
                if (reportProgress != null) reportProgress(1f);
                // Exactly one of the two callbacks runs: error with the WWW's message, or success
                // with the reply text.
                if (www.error != null) error(www.error);
                else success(www.text);
            }
        }
    }
}
