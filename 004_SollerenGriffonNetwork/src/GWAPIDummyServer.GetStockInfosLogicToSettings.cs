/*
 * Lets a caller swap in replacement handlers for calls on a wrapped API object. Each property
 * holds an optional delegate from a request object to an IEnumerator. Each method checks its
 * matching delegate: when it is set, the method calls it with a request built from the arguments;
 * otherwise it forwards the same arguments to _api. In both paths a null error handler is replaced
 * by this instance's ErrorHandler. Only the forwarding path receives the cancellation and progress
 * callbacks, since the request objects carry just the call data plus Success and Error.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    public partial class GWAPIDummyServer : GWAPIInterface
    {
        /// <summary>
        /// Optional handler that takes a GetStockInfosRequest and returns the IEnumerator to run.
        /// It starts out null, and its private setter means only code inside GWAPIDummyServer can
        /// assign it, while outside code can only read it.
        /// </summary>
        public Func<GetStockInfosRequest, IEnumerator> GetStockInfosLogic { get; private set; }
        public Func<GetStoneDetailRequest, IEnumerator> GetStoneDetailLogic { get; private set; }
        public Func<GetSwitchableCharacterInfosRequest, IEnumerator> GetSwitchableCharacterInfosLogic { get; private set; }
        public Func<GetTodayPvpRankingRequest, IEnumerator> GetTodayPvpRankingLogic { get; private set; }
        /// <summary>
        /// Unlike most of its neighbours, this property has a public setter, so code outside the
        /// class can install a GetTokenRequest handler or reset it to null after construction.
        /// </summary>
        public Func<GetTokenRequest, IEnumerator> GetTokenLogic { get; set; }
        public Func<GetUncheckedMailCountRequest, IEnumerator> GetUncheckedMailCountLogic { get; private set; }
        /// <summary>
        /// Also publicly settable. GetTokenLogic, GetUserInfoLogic, GrantPrefixLogic,
        /// QuickMatchLogic and SelectCharacterLogic are the only properties in this list that code
        /// outside the class can assign.
        /// </summary>
        public Func<GetUserInfoRequest, IEnumerator> GetUserInfoLogic { get; set; }
        public Func<GetUserPvpRankingRequest, IEnumerator> GetUserPvpRankingLogic { get; private set; }
        public Func<GetUserRankingRequest, IEnumerator> GetUserRankingLogic { get; private set; }
        public Func<GetWaitingRoomQuestsRequest, IEnumerator> GetWaitingRoomQuestsLogic { get; private set; }
        /// <summary>
        /// Publicly settable like GetTokenLogic. The handler receives a single GrantPrefixRequest
        /// rather than separate arguments, so everything it needs must be read from that object.
        /// </summary>
        public Func<GrantPrefixRequest, IEnumerator> GrantPrefixLogic { get; set; }
        public Func<InviteCharactersToRoomRequest, IEnumerator> InviteCharactersToRoomLogic { get; private set; }
        public Func<JoinGuildBattleRoomRequest, IEnumerator> JoinGuildBattleRoomLogic { get; private set; }
        public Func<JoinMockBattleRoomRequest, IEnumerator> JoinMockBattleRoomLogic { get; private set; }
        public Func<JoinNpcBattleRoomRequest, IEnumerator> JoinNpcBattleRoomLogic { get; private set; }
        public Func<JoinPvPRoomRequest, IEnumerator> JoinPvPRoomLogic { get; private set; }
        public Func<JoinRoomRequest, IEnumerator> JoinRoomLogic { get; private set; }
        public Func<JoinToChannelRequest, IEnumerator> JoinToChannelLogic { get; private set; }
        public Func<JoinToGuildChannelRequest, IEnumerator> JoinToGuildChannelLogic { get; private set; }
        public Func<JoinToLobbyChannelRequest, IEnumerator> JoinToLobbyChannelLogic { get; private set; }
        public Func<LearnSkillRequest, IEnumerator> LearnSkillLogic { get; private set; }
        public Func<LeaveGuildRequest, IEnumerator> LeaveGuildLogic { get; private set; }
        public Func<LockInventoryRequest, IEnumerator> LockInventoryLogic { get; private set; }
        public Func<LockReceivedMailsRequest, IEnumerator> LockReceivedMailsLogic { get; private set; }
        public Func<LockSentMailsRequest, IEnumerator> LockSentMailsLogic { get; private set; }
        /// <summary>
        /// Private setter: a LoginUserRequest handler can only be installed from inside this class,
        /// so outside code cannot replace the login call through this property.
        /// </summary>
        public Func<LoginUserRequest, IEnumerator> LoginUserLogic { get; private set; }
        public Func<MarkAsReadRequest, IEnumerator> MarkAsReadLogic { get; private set; }
        public Func<MarkLoginAnnouncementAsReadRequest, IEnumerator> MarkLoginAnnouncementAsReadLogic { get; private set; }
        public Func<MatchGuildRequest, IEnumerator> MatchGuildLogic { get; private set; }
        public Func<MatchMakeRequest, IEnumerator> MatchMakeLogic { get; private set; }
        public Func<MatchMakeGuildBattleRequest, IEnumerator> MatchMakeGuildBattleLogic { get; private set; }
        public Func<MatchingHistoryRequest, IEnumerator> MatchingHistoryLogic { get; private set; }
        public Func<MultiEquipItemRequest, IEnumerator> MultiEquipItemLogic { get; private set; }
        public Func<ParticipateAsAHelpRequest, IEnumerator> ParticipateAsAHelpLogic { get; private set; }
        public Func<PostCommentRequest, IEnumerator> PostCommentLogic { get; private set; }
        public Func<PressStampRequest, IEnumerator> PressStampLogic { get; private set; }
        /// <summary>
        /// Public setter. The delegate's own code decides when the returned IEnumerator yields and
        /// whether it ever invokes the Success or Error callbacks carried in the request.
        /// </summary>
        public Func<QuickMatchRequest, IEnumerator> QuickMatchLogic { get; set; }
        public Func<ReadMailsRequest, IEnumerator> ReadMailsLogic { get; private set; }
        public Func<ReceivePresentsRequest, IEnumerator> ReceivePresentsLogic { get; private set; }
        public Func<RecommendedGuildsRequest, IEnumerator> RecommendedGuildsLogic { get; private set; }
        public Func<RecommendedUsersRequest, IEnumerator> RecommendedUsersLogic { get; private set; }
        public Func<RefuseIncomingFriendRequestRequest, IEnumerator> RefuseIncomingFriendRequestLogic { get; private set; }
        public Func<RegisterAsSwitchableJobRequest, IEnumerator> RegisterAsSwitchableJobLogic { get; private set; }
        public Func<RegisterUserRequest, IEnumerator> RegisterUserLogic { get; private set; }
        public Func<RejectGuildMergerRequest, IEnumerator> RejectGuildMergerLogic { get; private set; }
        public Func<RejectInvitationRequest, IEnumerator> RejectInvitationLogic { get; private set; }
        public Func<RejectOfferRequest, IEnumerator> RejectOfferLogic { get; private set; }
        public Func<RejectTransferRequest, IEnumerator> RejectTransferLogic { get; private set; }
        public Func<RemoveCharacterRequest, IEnumerator> RemoveCharacterLogic { get; private set; }
        public Func<RemoveReceivedMailsRequest, IEnumerator> RemoveReceivedMailsLogic { get; private set; }
        public Func<RemoveSentMailsRequest, IEnumerator> RemoveSentMailsLogic { get; private set; }
        public Func<RentableFriendsRequest, IEnumerator> RentableFriendsLogic { get; private set; }
        public Func<RentedStatusRequest, IEnumerator> RentedStatusLogic { get; private set; }
        public Func<ResetSkillRequest, IEnumerator> ResetSkillLogic { get; private set; }
        public Func<RewardAchievementRequest, IEnumerator> RewardAchievementLogic { get; private set; }
        public Func<RewardForAppInstallRequest, IEnumerator> RewardForAppInstallLogic { get; private set; }
        public Func<SearchForFriendsRequest, IEnumerator> SearchForFriendsLogic { get; private set; }
        public Func<SearchGuildsRequest, IEnumerator> SearchGuildsLogic { get; private set; }
        public Func<SearchRoomsRequest, IEnumerator> SearchRoomsLogic { get; private set; }
        public Func<SearchRoomsByTokenRequest, IEnumerator> SearchRoomsByTokenLogic { get; private set; }
        public Func<SearchUsersRequest, IEnumerator> SearchUsersLogic { get; private set; }
        /// <summary>
        /// Last of the five publicly settable handlers; the SelectCharacterRequest is the only
        /// input it receives.
        /// </summary>
        public Func<SelectCharacterRequest, IEnumerator> SelectCharacterLogic { get; set; }
        public Func<SellDrewItemsRequest, IEnumerator> SellDrewItemsLogic { get; private set; }
        public Func<SellInventoryRequest, IEnumerator> SellInventoryLogic { get; private set; }
        public Func<SendFriendRequestRequest, IEnumerator> SendFriendRequestLogic { get; private set; }
        public Func<SendInvitationRequest, IEnumerator> SendInvitationLogic { get; private set; }
        public Func<SendMailRequest, IEnumerator> SendMailLogic { get; private set; }
        public Func<SendMailToAdministrationRequest, IEnumerator> SendMailToAdministrationLogic { get; private set; }
        public Func<SetAvatarItemsRequest, IEnumerator> SetAvatarItemsLogic { get; private set; }
        public Func<SetPassiveSkillsRequest, IEnumerator> SetPassiveSkillsLogic { get; private set; }
        public Func<SmartBefriendRequest, IEnumerator> SmartBefriendLogic { get; private set; }
        public Func<StopRemoveCharacterRequest, IEnumerator> StopRemoveCharacterLogic { get; private set; }
        public Func<SwitchJobRequest, IEnumerator> SwitchJobLogic { get; private set; }
        public Func<ToggleEquipmentRequest, IEnumerator> ToggleEquipmentLogic { get; private set; }
        public Func<TransferApplicantsRequest, IEnumerator> TransferApplicantsLogic { get; private set; }
        public Func<UnequipCostumeItemRequest, IEnumerator> UnequipCostumeItemLogic { get; private set; }
        public Func<UnequipItemRequest, IEnumerator> UnequipItemLogic { get; private set; }
        public Func<UnfriendRequest, IEnumerator> UnfriendLogic { get; private set; }
        public Func<UnlockReceivedMailsRequest, IEnumerator> UnlockReceivedMailsLogic { get; private set; }
        public Func<UnlockSentMailsRequest, IEnumerator> UnlockSentMailsLogic { get; private set; }
        public Func<UpdateCharacterStateRequest, IEnumerator> UpdateCharacterStateLogic { get; private set; }
        public Func<UpdateGuildInfoRequest, IEnumerator> UpdateGuildInfoLogic { get; private set; }
        public Func<UpdateInvitationCodeRequest, IEnumerator> UpdateInvitationCodeLogic { get; private set; }
        public Func<UpdateLeaderCharacterRequest, IEnumerator> UpdateLeaderCharacterLogic { get; private set; }
        public Func<UpdateScreenShotRequest, IEnumerator> UpdateScreenShotLogic { get; private set; }
        public Func<UpdateSkillSlotRequest, IEnumerator> UpdateSkillSlotLogic { get; private set; }
        public Func<UpdateTutorialStateRequest, IEnumerator> UpdateTutorialStateLogic { get; private set; }
        public Func<UpdateUserCommentRequest, IEnumerator> UpdateUserCommentLogic { get; private set; }
        public Func<UpdateUserNameRequest, IEnumerator> UpdateUserNameLogic { get; private set; }
        /// <summary>
        /// Final private-setter handler in the list. Like every property here, it stays null unless
        /// code in the class assigns it.
        /// </summary>
        public Func<WarpToFriendRequest, IEnumerator> WarpToFriendLogic { get; private set; }

        /// <summary>
        /// Example: Banners(3, onOk, null, cancel, progress) with BannersLogic set passes a
        /// BannersRequest with Source 3, Success onOk and Error set to ErrorHandler, and cancel and
        /// progress are not passed on. With BannersLogic null, it calls _api.Banners(3, onOk,
        /// ErrorHandler, cancel, progress).
        /// </summary>
        public IEnumerator Banners(int source, Action<BannersResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // The null check runs when Banners is called, not when the enumerator is first
            // advanced, because the method returns the enumerator directly instead of using yield.
            // A handler assigned after the call does not affect an enumerator already returned.
            return BannersLogic != null ? BannersLogic(new BannersRequest
            {
                Source = source,
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.Banners(source, success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        /// <summary>
        /// The notification type and the enabled flag are set on the request unchanged; neither
        /// path checks the range of pushNotificationType here.
        /// </summary>
        public IEnumerator ChangePushNotificationStatus(int pushNotificationType, bool enabled, Action<ChangePushNotificationStatusResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // The expression error ?? this.ErrorHandler appears in each branch, so whichever path
            // runs gets the caller's handler when one is given and the instance default only when
            // error is null.
            return ChangePushNotificationStatusLogic != null ? ChangePushNotificationStatusLogic(new ChangePushNotificationStatusRequest
            {
                PushNotificationType = pushNotificationType,
                Enabled = enabled,
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.ChangePushNotificationStatus(pushNotificationType, enabled, success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        /// <summary>
        /// ticket and token are passed through as given, including null or empty strings; neither
        /// path here inspects them.
        /// </summary>
        public IEnumerator ChangeTrains(string ticket, string token, Action<ChangeTrainsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            return ChangeTrainsLogic != null ? ChangeTrainsLogic(new ChangeTrainsRequest
            {
                Ticket = ticket,
                Token = token,
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.ChangeTrains(ticket, token, success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        /// <summary>
        /// Same two-string shape as ChangeTrains: campaignId and serialCode go into an
        /// EnterAtomRequest, or straight to _api.EnterAtom in the same order.
        /// </summary>
        public IEnumerator EnterAtom(string campaignId, string serialCode, Action<EnterAtomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            return EnterAtomLogic != null ? EnterAtomLogic(new EnterAtomRequest
            {
                CampaignId = campaignId,
                SerialCode = serialCode,
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.EnterAtom(campaignId, serialCode, success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        /// <summary>
        /// With no inputs besides callbacks, the FlashnewsRequest carries only Success and Error,
        /// so an installed handler has no call data to inspect.
        /// </summary>
        public IEnumerator Flashnews(Action<FlashnewsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            return FlashnewsLogic != null ? FlashnewsLogic(new FlashnewsRequest
            {
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.Flashnews(success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        /// <summary>
        /// Parameterless like Flashnews; the handler alone decides what
        /// GetAvailableBillingsForAndroidResponse, if any, reaches the success callback.
        /// </summary>
        public IEnumerator GetAvailableBillingsForAndroid(Action<GetAvailableBillingsForAndroidResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            return GetAvailableBillingsForAndroidLogic != null ? GetAvailableBillingsForAndroidLogic(new GetAvailableBillingsForAndroidRequest
            {
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.GetAvailableBillingsForAndroid(success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        /// <summary>
        /// sortKey is an int passed through untouched; how it is interpreted is left to the handler
        /// or to _api.
        /// </summary>
        public IEnumerator GetGuildRecruitments(int sortKey, Action<GetGuildRecruitmentsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            return GetGuildRecruitmentsLogic != null ? GetGuildRecruitmentsLogic(new GetGuildRecruitmentsRequest
            {
                SortKey = sortKey,
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.GetGuildRecruitments(sortKey, success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        /// <summary>
        /// Shares no state with ChangePushNotificationStatus here; any link between the two calls
        /// lives in their handlers or in _api.
        /// </summary>
        public IEnumerator GetPushNotificationStatuses(Action<GetPushNotificationStatusesResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            return GetPushNotificationStatusesLogic != null ? GetPushNotificationStatusesLogic(new GetPushNotificationStatusesRequest
            {
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.GetPushNotificationStatuses(success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        public IEnumerator GetSchedules(Action<GetSchedulesResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            return GetSchedulesLogic != null ? GetSchedulesLogic(new GetSchedulesRequest
            {
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.GetSchedules(success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        /// <summary>
        /// A null success callback is not checked on either path and is handed on as received; only
        /// error gets a fallback.
        /// </summary>
        public IEnumerator GetTicket(Action<GetTicketResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            return GetTicketLogic != null ? GetTicketLogic(new GetTicketRequest
            {
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.GetTicket(success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        public IEnumerator Information(Action<InformationResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            return InformationLogic != null ? InformationLogic(new InformationRequest
            {
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.Information(success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        /// <summary>
        /// purchaseData and signatures are separate lists. Nothing here checks that they are
        /// non-null or of equal length, so the handler or _api sees exactly what the caller built.
        /// </summary>
        public IEnumerator ProvisionForAndroid(List<string> purchaseData, List<string> signatures, Action<ProvisionForAndroidResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Because List<string> is a reference type, the request holds the caller's own list
            // objects, and changes the caller makes to them before the handler reads them are
            // visible to the handler.
            return ProvisionForAndroidLogic != null ? ProvisionForAndroidLogic(new ProvisionForAndroidRequest
            {
                PurchaseData = purchaseData,
                Signatures = signatures,
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.ProvisionForAndroid(purchaseData, signatures, success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        /// <summary>
        /// comment goes through as given; any length or content limits are left to the handler or
        /// to _api.
        /// </summary>
        public IEnumerator RecruitMember(string comment, Action<RecruitMemberResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            return RecruitMemberLogic != null ? RecruitMemberLogic(new RecruitMemberRequest
            {
                Comment = comment,
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.RecruitMember(comment, success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        public IEnumerator Review(Action<ReviewResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            return ReviewLogic != null ? ReviewLogic(new ReviewRequest
            {
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.Review(success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }

        /// <summary>
        /// Same shape as the other no-argument calls: SettingsLogic takes precedence when set,
        /// otherwise _api.Settings runs with the same callbacks.
        /// </summary>
        public IEnumerator Settings(Action<SettingsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        {
            // Returns whatever IEnumerator the chosen path produces, including null if a handler
            // returns null; this method adds no wrapping of its own.
            return SettingsLogic != null ? SettingsLogic(new SettingsRequest
            {
                Success = success,
                Error = error ?? this.ErrorHandler
            }) : _api.Settings(success, error ?? this.ErrorHandler, throwIfCancelRequested, reportProgress);
        }
    }
}
