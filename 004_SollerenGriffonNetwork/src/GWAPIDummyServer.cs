/*
 * Declares one handler slot per request type for a GWAPIInterface implementation, plus a field
 * that can hold another GWAPIInterface. Each slot is a private delegate field that takes a request
 * object and returns a non-generic IEnumerator, which is the shape Unity runs as a coroutine.
 * Nothing in this code assigns or calls these fields, so every slot starts null and stays null
 * until other code sets it. The use the types allow is: store a handler in a slot, invoke the slot
 * with a request to get an enumerator, then drive that enumerator, for example by passing it to
 * MonoBehaviour.StartCoroutine.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Solleren.Griffon.Network
{
	public partial class GWAPIDummyServer : GWAPIInterface
	{
		/// <summary>
		/// This field has the same interface type that the class implements, so it can refer to a
		/// different implementation or to this instance. Like every slot below, it is private, not
		/// readonly, and null until some code assigns it.
		/// </summary>
		GWAPIInterface _api;
		/// <summary>
		/// These are fields, not methods. Writing Invoke_Banners(request) invokes the stored
		/// delegate. If the slot is still null, that call throws NullReferenceException, so a
		/// caller that cannot be sure a handler was set should use Invoke_Banners?.Invoke(request)
		/// and handle the null result. If the stored handler is an iterator method, invoking it
		/// only creates the enumerator. None of the handler's body runs until the first MoveNext,
		/// for example the first step StartCoroutine takes.
		/// </summary>
		Func<GWAPIDummyServer.BannersRequest, IEnumerator> Invoke_Banners;
		/// <summary>
		/// Func delegates are multicast. If two handlers are combined into this slot with +=,
		/// invoking it calls both but returns only the last handler's enumerator. An earlier
		/// handler's iterator body then never runs, because nothing enumerates what it returned.
		/// Plain assignment with = replaces whatever was stored, which keeps exactly one handler.
		/// </summary>
		Func<GWAPIDummyServer.ChangePushNotificationStatusRequest, IEnumerator> Invoke_ChangePushNotificationStatus;
		/// <summary>
		/// Func is contravariant in its argument and covariant in its result. A Func&lt;object,
		/// IEnumerator&gt; can therefore be stored in this slot. So can a handler typed to return
		/// IEnumerator&lt;T&gt; for any T, since IEnumerator&lt;T&gt; derives from IEnumerator.
		/// </summary>
		Func<GWAPIDummyServer.ChangeTrainsRequest, IEnumerator> Invoke_ChangeTrains;
		Func<GWAPIDummyServer.EnterAtomRequest, IEnumerator> Invoke_EnterAtom;
		Func<GWAPIDummyServer.FlashnewsRequest, IEnumerator> Invoke_Flashnews;
		/// <summary>
		/// Slots follow two naming forms, Invoke_Name and _nameHandler, with no difference in type,
		/// access or behaviour. The Android slot here and the iOS and Naver slots beside it show
		/// both forms. A search for the slot of a given request type should try both spellings.
		/// </summary>
		Func<GWAPIDummyServer.GetAvailableBillingsForAndroidRequest, IEnumerator> Invoke_GetAvailableBillingsForAndroid;
		/// <summary>
		/// This slot and the Naver slot are set independently of the Android one. Filling one
		/// platform's slot leaves the others null, so invoking an unfilled one still throws.
		/// </summary>
		Func<GWAPIDummyServer.GetAvailableBillingsForIosRequest, IEnumerator> _getAvailableBillingsForIosHandler;
		Func<GWAPIDummyServer.GetAvailableBillingsForNaverRequest, IEnumerator> _getAvailableBillingsForNaverHandler;
		Func<GWAPIDummyServer.GetGuildRecruitmentsRequest, IEnumerator> Invoke_GetGuildRecruitments;
		Func<GWAPIDummyServer.GetPushNotificationStatusesRequest, IEnumerator> Invoke_GetPushNotificationStatuses;
		Func<GWAPIDummyServer.GetSchedulesRequest, IEnumerator> Invoke_GetSchedules;
		Func<GWAPIDummyServer.GetTicketRequest, IEnumerator> Invoke_GetTicket;
		Func<GWAPIDummyServer.InformationRequest, IEnumerator> Invoke_Information;
		/// <summary>
		/// The three Provision slots follow the same pattern as the billing slots above: one
		/// independent field per platform request type, each with its own null state.
		/// </summary>
		Func<GWAPIDummyServer.ProvisionForAndroidRequest, IEnumerator> Invoke_ProvisionForAndroid;
		Func<GWAPIDummyServer.ProvisionForIosRequest, IEnumerator> _provisionForIosHandler;
		Func<GWAPIDummyServer.ProvisionForNaverRequest, IEnumerator> _provisionForNaverHandler;
		Func<GWAPIDummyServer.RecruitMemberRequest, IEnumerator> Invoke_RecruitMember;
		/// <summary>
		/// The ticket requests get separate slots: GetTicket, UpdateTicketToken and this
		/// RemoveTicket. A handler stored for one ticket request is not reachable through another,
		/// so each must be assigned on its own.
		/// </summary>
		Func<GWAPIDummyServer.RemoveTicketRequest, IEnumerator> _removeTicketHandler;
		Func<GWAPIDummyServer.ReviewRequest, IEnumerator> Invoke_Review;
		Func<GWAPIDummyServer.SettingsRequest, IEnumerator> Invoke_Settings;
		Func<GWAPIDummyServer.StopRecruitingMemberRequest, IEnumerator> Invoke_StopRecruitingMember;
		Func<GWAPIDummyServer.UpdateAndroidRegistrationIdRequest, IEnumerator> Invoke_UpdateAndroidRegistrationId;
		Func<GWAPIDummyServer.UpdateCaRewardUUIDRequest, IEnumerator> Invoke_UpdateCaRewardUUID;
		Func<GWAPIDummyServer.UpdateTicketTokenRequest, IEnumerator> Invoke_UpdateTicketToken;
		Func<GWAPIDummyServer.UpdateiOSDeviceTokenRequest, IEnumerator> _updateiOSDeviceTokenHandler;
		Func<GWAPIDummyServer.VersionRequest, IEnumerator> Invoke_Version;
		/// <summary>
		/// The fields run in two alphabetical sequences, the first ending at Version and this one
		/// starting again at Accept. None of the fields has an initializer, so their order has no
		/// effect on construction. Every slot is simply null when an instance is created.
		/// </summary>
		Func<GWAPIDummyServer.AcceptGuildMergerRequest, IEnumerator> Invoke_AcceptGuildMerger;
		Func<GWAPIDummyServer.AcceptIncomingFriendRequestRequest, IEnumerator> Invoke_AcceptIncomingFriendRequest;
		Func<GWAPIDummyServer.AcceptInvitationRequest, IEnumerator> Invoke_AcceptInvitation;
		Func<GWAPIDummyServer.AcceptOfferRequest, IEnumerator> Invoke_AcceptOffer;
		Func<GWAPIDummyServer.AcceptQuestRequest, IEnumerator> Invoke_AcceptQuest;
		Func<GWAPIDummyServer.AcceptTransferRequest, IEnumerator> Invoke_AcceptTransfer;
		Func<GWAPIDummyServer.AnswerEnqueteRequest, IEnumerator> Invoke_AnswerEnquete;
		Func<GWAPIDummyServer.ApplyGuildMergerRequest, IEnumerator> Invoke_ApplyGuildMerger;
		Func<GWAPIDummyServer.ApplyTransferRequest, IEnumerator> Invoke_ApplyTransfer;
		Func<GWAPIDummyServer.AppointSuccessorRequest, IEnumerator> Invoke_AppointSuccessor;
		Func<GWAPIDummyServer.BanishMemberRequest, IEnumerator> Invoke_BanishMember;
		Func<GWAPIDummyServer.BuyItemRequest, IEnumerator> Invoke_BuyItem;
		Func<GWAPIDummyServer.BuySlotRequest, IEnumerator> _buySlotHandler;
		Func<GWAPIDummyServer.CancelApplicationGuildMergerRequest, IEnumerator> Invoke_CancelApplicationGuildMerger;
		Func<GWAPIDummyServer.CancelGuildMergerRequest, IEnumerator> Invoke_CancelGuildMerger;
		Func<GWAPIDummyServer.CancelMatchMakeRequest, IEnumerator> Invoke_CancelMatchMake;
		Func<GWAPIDummyServer.CancelTransferRequest, IEnumerator> Invoke_CancelTransfer;
		Func<GWAPIDummyServer.ChangeCharacterNameRequest, IEnumerator> Invoke_ChangeCharacterName;
		Func<GWAPIDummyServer.ChangeJobRequest, IEnumerator> Invoke_ChangeJob;
		Func<GWAPIDummyServer.CheckNameRequest, IEnumerator> _checkNameHandler;
		Func<GWAPIDummyServer.ClearStoryQuestRequest, IEnumerator> Invoke_ClearStoryQuest;
		Func<GWAPIDummyServer.ComebackRequest, IEnumerator> Invoke_Comeback;
		Func<GWAPIDummyServer.CreateBoardRequest, IEnumerator> Invoke_CreateBoard;
		Func<GWAPIDummyServer.CreateCharacterRequest, IEnumerator> Invoke_CreateCharacter;
		Func<GWAPIDummyServer.CreateGuildRequest, IEnumerator> Invoke_CreateGuild;
		Func<GWAPIDummyServer.CreateGuildBattleRoomRequest, IEnumerator> Invoke_CreateGuildBattleRoom;
		Func<GWAPIDummyServer.CreateMockBattleRoomRequest, IEnumerator> Invoke_CreateMockBattleRoom;
		Func<GWAPIDummyServer.CreateNpcBattleRoomRequest, IEnumerator> Invoke_CreateNpcBattleRoom;
		Func<GWAPIDummyServer.CreateNpcBattleTutorialRoomRequest, IEnumerator> Invoke_CreateNpcBattleTutorialRoom;
		Func<GWAPIDummyServer.CreatePvPRoomRequest, IEnumerator> Invoke_CreatePvPRoom;
		Func<GWAPIDummyServer.CreateRoomRequest, IEnumerator> Invoke_CreateRoom;
		Func<GWAPIDummyServer.CreateRoomFromChannelRequest, IEnumerator> Invoke_CreateRoomFromChannel;
		/// <summary>
		/// The Debug-prefixed request types are held in the same kind of slot as every other
		/// request. No conditional compilation surrounds them, so these fields exist in every build
		/// that compiles this class.
		/// </summary>
		Func<GWAPIDummyServer.DebugAdminFeedRequest, IEnumerator> _debugAdminFeedHandler;
		Func<GWAPIDummyServer.DebugDeleteCharacterRequest, IEnumerator> _debugDeleteCharacterHandler;
		Func<GWAPIDummyServer.DebugDistributeItemRequest, IEnumerator> _debugDistributeItemHandler;
		Func<GWAPIDummyServer.DebugDistributePointRequest, IEnumerator> _debugDistributePointHandler;
		Func<GWAPIDummyServer.DebugDistributePresentRequest, IEnumerator> _debugDistributePresentHandler;
		Func<GWAPIDummyServer.DebugDistributeSkillPointRequest, IEnumerator> _debugDistributeSkillPointHandler;
		Func<GWAPIDummyServer.DebugDistributeStackedItemRequest, IEnumerator> Invoke_DebugDistributeStackedItem;
		Func<GWAPIDummyServer.DebugDistributeSuiteRequest, IEnumerator> _debugDistributeSuiteHandler;
		Func<GWAPIDummyServer.DebugDummyFeedRequest, IEnumerator> _debugDummyFeedHandler;
		Func<GWAPIDummyServer.DebugDummyGuildNotificationRequest, IEnumerator> _debugDummyGuildNotificationHandler;
		Func<GWAPIDummyServer.DebugGuildRankExpRequest, IEnumerator> _debugGuildRankExpHandler;
		Func<GWAPIDummyServer.DebugJoinGuildBattleRoomRequest, IEnumerator> Invoke_DebugJoinGuildBattleRoom;
		Func<GWAPIDummyServer.DebugJoinPvPRoomRequest, IEnumerator> Invoke_DebugJoinPvPRoom;
		Func<GWAPIDummyServer.DebugLevelupRequest, IEnumerator> _debugLevelupHandler;
		/// <summary>
		/// The DebugLogin slot is distinct from the LoginUser slot further down. Assigning a
		/// handler to one does not make it available to callers of the other.
		/// </summary>
		Func<GWAPIDummyServer.DebugLoginRequest, IEnumerator> Invoke_DebugLogin;
		Func<GWAPIDummyServer.DebugPvPFeedRequest, IEnumerator> _debugPvPFeedHandler;
		Func<GWAPIDummyServer.DebugRegisterUserRequest, IEnumerator> _debugRegisterUserHandler;
		Func<GWAPIDummyServer.DebugResetJoinedAtRequest, IEnumerator> _debugResetJoinedAtHandler;
		Func<GWAPIDummyServer.DebugResetQuestRequest, IEnumerator> _debugResetQuestHandler;
		Func<GWAPIDummyServer.DebugResetSkillsRequest, IEnumerator> _debugResetSkillsHandler;
		Func<GWAPIDummyServer.DebugTransferGuildRequest, IEnumerator> _debugTransferGuildHandler;
		Func<GWAPIDummyServer.DebugUpdateQuestStepRequest, IEnumerator> _debugUpdateQuestStepHandler;
		Func<GWAPIDummyServer.DebugUpdateUserRequest, IEnumerator> Invoke_DebugUpdateUser;
		Func<GWAPIDummyServer.DebugUserRankExpRequest, IEnumerator> _debugUserRankExpHandler;
		Func<GWAPIDummyServer.DeleteBoardRequest, IEnumerator> Invoke_DeleteBoard;
		Func<GWAPIDummyServer.DeleteOutgoingFriendRequestRequest, IEnumerator> Invoke_DeleteOutgoingFriendRequest;
		Func<GWAPIDummyServer.DeletePrefixRequest, IEnumerator> Invoke_DeletePrefix;
		/// <summary>
		/// Slots are not readonly and can be reassigned at any time. Reassigning a slot changes
		/// only what later invocations return. An enumerator already obtained from the old handler,
		/// including one already running as a coroutine, keeps running the old handler's code.
		/// </summary>
		Func<GWAPIDummyServer.DrawLotRequest, IEnumerator> Invoke_DrawLot;
		Func<GWAPIDummyServer.EnhanceRequest, IEnumerator> Invoke_Enhance;
		Func<GWAPIDummyServer.EquipCostumeItemRequest, IEnumerator> Invoke_EquipCostumeItem;
		Func<GWAPIDummyServer.EquipItemRequest, IEnumerator> Invoke_EquipItem;
		/// <summary>
		/// A handler stored here can be a lambda that returns an enumerator rather than an iterator
		/// method. In that case, any work done before the lambda returns the enumerator runs at
		/// invocation time, not at the first MoveNext.
		/// </summary>
		Func<GWAPIDummyServer.EquipRecommendedItemsRequest, IEnumerator> _equipRecommendedItemsHandler;
		Func<GWAPIDummyServer.EventRequest, IEnumerator> Invoke_Event;
		Func<GWAPIDummyServer.EvolutionRequest, IEnumerator> Invoke_Evolution;
		Func<GWAPIDummyServer.ExchangeItemRequest, IEnumerator> Invoke_ExchangeItem;
		Func<GWAPIDummyServer.ExecuteCrystalRequest, IEnumerator> Invoke_ExecuteCrystal;
		Func<GWAPIDummyServer.ExitRoomRequest, IEnumerator> Invoke_ExitRoom;
		Func<GWAPIDummyServer.GetAcceptableQuestsRequest, IEnumerator> Invoke_GetAcceptableQuests;
		Func<GWAPIDummyServer.GetAchievementsRequest, IEnumerator> Invoke_GetAchievements;
		Func<GWAPIDummyServer.GetAvatarItemsRequest, IEnumerator> Invoke_GetAvatarItems;
		Func<GWAPIDummyServer.GetBoardListRequest, IEnumerator> Invoke_GetBoardList;
		Func<GWAPIDummyServer.GetCampaignRankingRequest, IEnumerator> Invoke_GetCampaignRanking;
		Func<GWAPIDummyServer.GetChannelListRequest, IEnumerator> Invoke_GetChannelList;
		Func<GWAPIDummyServer.GetCharacterInfosRequest, IEnumerator> Invoke_GetCharacterInfos;
		Func<GWAPIDummyServer.GetCommentListRequest, IEnumerator> Invoke_GetCommentList;
		Func<GWAPIDummyServer.GetEventMonsterInfoRequest, IEnumerator> Invoke_GetEventMonsterInfo;
		Func<GWAPIDummyServer.GetEventQuestStatusRequest, IEnumerator> Invoke_GetEventQuestStatus;
		Func<GWAPIDummyServer.GetExchangeHistoryRequest, IEnumerator> Invoke_GetExchangeHistory;
		Func<GWAPIDummyServer.GetExchangeStockInfosRequest, IEnumerator> Invoke_GetExchangeStockInfos;
		Func<GWAPIDummyServer.GetFeedInfosRequest, IEnumerator> Invoke_GetFeedInfos;
		Func<GWAPIDummyServer.GetFriendListRequest, IEnumerator> Invoke_GetFriendList;
		Func<GWAPIDummyServer.GetGuildBattleRoomInfosRequest, IEnumerator> Invoke_GetGuildBattleRoomInfos;
		Func<GWAPIDummyServer.GetGuildBattleStatusRequest, IEnumerator> Invoke_GetGuildBattleStatus;
		Func<GWAPIDummyServer.GetGuildInfoRequest, IEnumerator> Invoke_GetGuildInfo;
		Func<GWAPIDummyServer.GetGuildInfoToMergeRequest, IEnumerator> Invoke_GetGuildInfoToMerge;
		Func<GWAPIDummyServer.GetGuildMembersRequest, IEnumerator> Invoke_GetGuildMembers;
		Func<GWAPIDummyServer.GetGuildRankingRequest, IEnumerator> Invoke_GetGuildRanking;
		Func<GWAPIDummyServer.GetHelpableRoomExistenceRequest, IEnumerator> Invoke_GetHelpableRoomExistence;
		Func<GWAPIDummyServer.GetIncomingFriendRequestsRequest, IEnumerator> Invoke_GetIncomingFriendRequests;
		Func<GWAPIDummyServer.GetInventoryRequest, IEnumerator> Invoke_GetInventory;
		Func<GWAPIDummyServer.GetInvitationStatusRequest, IEnumerator> Invoke_GetInvitationStatus;
		Func<GWAPIDummyServer.GetLoginAnnouncementInfosRequest, IEnumerator> Invoke_GetLoginAnnouncementInfos;
		Func<GWAPIDummyServer.GetLotHistoryRequest, IEnumerator> Invoke_GetLotHistory;
		Func<GWAPIDummyServer.GetLotteryInfoRequest, IEnumerator> Invoke_GetLotteryInfo;
		Func<GWAPIDummyServer.GetMemberInfosRequest, IEnumerator> Invoke_GetMemberInfos;
		Func<GWAPIDummyServer.GetMockBattleInfosRequest, IEnumerator> Invoke_GetMockBattleInfos;
		Func<GWAPIDummyServer.GetMockBattleRoomInfosRequest, IEnumerator> Invoke_GetMockBattleRoomInfos;
		Func<GWAPIDummyServer.GetNewGuildFeedInfosRequest, IEnumerator> Invoke_GetNewGuildFeedInfos;
		Func<GWAPIDummyServer.GetNewLobbyFeedInfosRequest, IEnumerator> Invoke_GetNewLobbyFeedInfos;
		Func<GWAPIDummyServer.GetNotFriendListRequest, IEnumerator> Invoke_GetNotFriendList;
		Func<GWAPIDummyServer.GetNotificationBadgesRequest, IEnumerator> _getNotificationBadgesHandler;
		Func<GWAPIDummyServer.GetNotificationInfosRequest, IEnumerator> Invoke_GetNotificationInfos;
		Func<GWAPIDummyServer.GetNpcBattleRoomInfosRequest, IEnumerator> Invoke_GetNpcBattleRoomInfos;
		Func<GWAPIDummyServer.GetOtherUserInfoRequest, IEnumerator> Invoke_GetOtherUserInfo;
		Func<GWAPIDummyServer.GetOutgoingFriendRequestsRequest, IEnumerator> Invoke_GetOutgoingFriendRequests;
		Func<GWAPIDummyServer.GetPassiveSkillListRequest, IEnumerator> Invoke_GetPassiveSkillList;
		Func<GWAPIDummyServer.GetPvPRoomCountByRankRequest, IEnumerator> Invoke_GetPvPRoomCountByRank;
		Func<GWAPIDummyServer.GetPvPRoomInfosRequest, IEnumerator> Invoke_GetPvPRoomInfos;
		Func<GWAPIDummyServer.GetPvpGuildTermRecordInfosRequest, IEnumerator> Invoke_GetPvpGuildTermRecordInfos;
		Func<GWAPIDummyServer.GetPvpRoomRecordInfosRequest, IEnumerator> Invoke_GetPvpRoomRecordInfos;
		Func<GWAPIDummyServer.GetQuestsRequest, IEnumerator> Invoke_GetQuests;
		Func<GWAPIDummyServer.GetReceivedMailInfosRequest, IEnumerator> Invoke_GetReceivedMailInfos;
		/// <summary>
		/// The single GetRoom slot is separate from the room-creation slots and the room-join
		/// slots. Each room request type is dispatched only through its own field.
		/// </summary>
		Func<GWAPIDummyServer.GetRoomRequest, IEnumerator> _getRoomHandler;
		Func<GWAPIDummyServer.GetSentMailInfosRequest, IEnumerator> Invoke_GetSentMailInfos;
		Func<GWAPIDummyServer.GetSharedLotHistoryRequest, IEnumerator> Invoke_GetSharedLotHistory;
		Func<GWAPIDummyServer.GetSharedMonsterBossHpRequest, IEnumerator> Invoke_GetSharedMonsterBossHp;
		Func<GWAPIDummyServer.GetSharedMonsterCampaignTimeRequest, IEnumerator> Invoke_GetSharedMonsterCampaignTime;
		Func<GWAPIDummyServer.GetSharedMonsterQuestListInfoRequest, IEnumerator> Invoke_GetSharedMonsterQuestListInfo;
		Func<GWAPIDummyServer.GetShopHistoryRequest, IEnumerator> Invoke_GetShopHistory;
		Func<GWAPIDummyServer.GetSkillsInfoRequest, IEnumerator> Invoke_GetSkillsInfo;
		Func<GWAPIDummyServer.GetStockInfosRequest, IEnumerator> _getStockInfosHandler;
		Func<GWAPIDummyServer.GetStoneDetailRequest, IEnumerator> _getStoneDetailHandler;
		Func<GWAPIDummyServer.GetSwitchableCharacterInfosRequest, IEnumerator> _getSwitchableCharacterInfosHandler;
		Func<GWAPIDummyServer.GetTodayPvpRankingRequest, IEnumerator> _getTodayPvpRankingHandler;
		/// <summary>
		/// The GetToken slot is separate from the GetTicket slot in the first group, so the two
		/// request types can have different handlers or only one of them set.
		/// </summary>
		Func<GWAPIDummyServer.GetTokenRequest, IEnumerator> _getTokenHandler;
		Func<GWAPIDummyServer.GetUncheckedMailCountRequest, IEnumerator> _getUncheckedMailCountHandler;
		Func<GWAPIDummyServer.GetUserInfoRequest, IEnumerator> _getUserInfoHandler;
		Func<GWAPIDummyServer.GetUserPvpRankingRequest, IEnumerator> _getUserPvpRankingHandler;
		Func<GWAPIDummyServer.GetUserRankingRequest, IEnumerator> _getUserRankingHandler;
		Func<GWAPIDummyServer.GetWaitingRoomQuestsRequest, IEnumerator> _getWaitingRoomQuestsHandler;
		Func<GWAPIDummyServer.GrantPrefixRequest, IEnumerator> _grantPrefixHandler;
		Func<GWAPIDummyServer.InviteCharactersToRoomRequest, IEnumerator> _inviteCharactersToRoomHandler;
		/// <summary>
		/// Eight Join slots follow, one for each join request type. They are separate from the two
		/// DebugJoin slots in the debug group. Filling one does not fill any other.
		/// </summary>
		Func<GWAPIDummyServer.JoinGuildBattleRoomRequest, IEnumerator> _joinGuildBattleRoomHandler;
		Func<GWAPIDummyServer.JoinMockBattleRoomRequest, IEnumerator> _joinMockBattleRoomHandler;
		Func<GWAPIDummyServer.JoinNpcBattleRoomRequest, IEnumerator> _joinNpcBattleRoomHandler;
		Func<GWAPIDummyServer.JoinPvPRoomRequest, IEnumerator> _joinPvPRoomHandler;
		Func<GWAPIDummyServer.JoinRoomRequest, IEnumerator> _joinRoomHandler;
		Func<GWAPIDummyServer.JoinToChannelRequest, IEnumerator> _joinToChannelHandler;
		Func<GWAPIDummyServer.JoinToGuildChannelRequest, IEnumerator> _joinToGuildChannelHandler;
		Func<GWAPIDummyServer.JoinToLobbyChannelRequest, IEnumerator> _joinToLobbyChannelHandler;
		Func<GWAPIDummyServer.LearnSkillRequest, IEnumerator> _learnSkillHandler;
		Func<GWAPIDummyServer.LeaveGuildRequest, IEnumerator> _leaveGuildHandler;
		/// <summary>
		/// Lock slots exist for inventory, received mails and sent mails. Only the two mail kinds
		/// have matching Unlock slots near the end of the list. Each of these is independent and
		/// starts null.
		/// </summary>
		Func<GWAPIDummyServer.LockInventoryRequest, IEnumerator> _lockInventoryHandler;
		Func<GWAPIDummyServer.LockReceivedMailsRequest, IEnumerator> _lockReceivedMailsHandler;
		Func<GWAPIDummyServer.LockSentMailsRequest, IEnumerator> _lockSentMailsHandler;
		Func<GWAPIDummyServer.LoginUserRequest, IEnumerator> _loginUserHandler;
		Func<GWAPIDummyServer.MarkAsReadRequest, IEnumerator> _markAsReadHandler;
		Func<GWAPIDummyServer.MarkLoginAnnouncementAsReadRequest, IEnumerator> _markLoginAnnouncementAsReadHandler;
		Func<GWAPIDummyServer.MatchGuildRequest, IEnumerator> _matchGuildHandler;
		Func<GWAPIDummyServer.MatchMakeRequest, IEnumerator> _matchMakeHandler;
		Func<GWAPIDummyServer.MatchMakeGuildBattleRequest, IEnumerator> _matchMakeGuildBattleHandler;
		Func<GWAPIDummyServer.MatchingHistoryRequest, IEnumerator> _matchingHistoryHandler;
		Func<GWAPIDummyServer.MultiEquipItemRequest, IEnumerator> _multiEquipItemHandler;
		Func<GWAPIDummyServer.ParticipateAsAHelpRequest, IEnumerator> _participateAsAHelpHandler;
		Func<GWAPIDummyServer.ParticipateRoomRequest, IEnumerator> _participateRoomHandler;
		Func<GWAPIDummyServer.PostCommentRequest, IEnumerator> _postCommentHandler;
		Func<GWAPIDummyServer.PressStampRequest, IEnumerator> _pressStampHandler;
		Func<GWAPIDummyServer.QuickMatchRequest, IEnumerator> _quickMatchHandler;
		Func<GWAPIDummyServer.ReadMailsRequest, IEnumerator> _readMailsHandler;
		Func<GWAPIDummyServer.ReceivePresentsRequest, IEnumerator> _receivePresentsHandler;
		Func<GWAPIDummyServer.RecommendedGuildsRequest, IEnumerator> _recommendedGuildsHandler;
		Func<GWAPIDummyServer.RecommendedUsersRequest, IEnumerator> _recommendedUsersHandler;
		Func<GWAPIDummyServer.RefuseIncomingFriendRequestRequest, IEnumerator> _refuseIncomingFriendRequestHandler;
		Func<GWAPIDummyServer.RegisterAsSwitchableJobRequest, IEnumerator> _registerAsSwitchableJobHandler;
		Func<GWAPIDummyServer.RegisterUserRequest, IEnumerator> _registerUserHandler;
		Func<GWAPIDummyServer.RejectGuildMergerRequest, IEnumerator> _rejectGuildMergerHandler;
		Func<GWAPIDummyServer.RejectInvitationRequest, IEnumerator> _rejectInvitationHandler;
		Func<GWAPIDummyServer.RejectOfferRequest, IEnumerator> _rejectOfferHandler;
		Func<GWAPIDummyServer.RejectTransferRequest, IEnumerator> _rejectTransferHandler;
		Func<GWAPIDummyServer.RemoveCharacterRequest, IEnumerator> _removeCharacterHandler;
		/// <summary>
		/// Removal of received and sent mails has one slot per mail kind, matching the split used
		/// for locking, unlocking and fetching mail info.
		/// </summary>
		Func<GWAPIDummyServer.RemoveReceivedMailsRequest, IEnumerator> _removeReceivedMailsHandler;
		Func<GWAPIDummyServer.RemoveSentMailsRequest, IEnumerator> _removeSentMailsHandler;
		Func<GWAPIDummyServer.RentableFriendsRequest, IEnumerator> _rentableFriendsHandler;
		Func<GWAPIDummyServer.RentedStatusRequest, IEnumerator> _rentedStatusHandler;
		Func<GWAPIDummyServer.ResetSkillRequest, IEnumerator> _resetSkillHandler;
		Func<GWAPIDummyServer.RetireQuestRequest, IEnumerator> _retireQuestHandler;
		Func<GWAPIDummyServer.RewardAchievementRequest, IEnumerator> _rewardAchievementHandler;
		Func<GWAPIDummyServer.RewardForAppInstallRequest, IEnumerator> _rewardForAppInstallHandler;
		Func<GWAPIDummyServer.SearchForFriendsRequest, IEnumerator> _searchForFriendsHandler;
		Func<GWAPIDummyServer.SearchGuildsRequest, IEnumerator> _searchGuildsHandler;
		Func<GWAPIDummyServer.SearchRoomsRequest, IEnumerator> _searchRoomsHandler;
		Func<GWAPIDummyServer.SearchRoomsByTokenRequest, IEnumerator> _searchRoomsByTokenHandler;
		Func<GWAPIDummyServer.SearchUsersRequest, IEnumerator> _searchUsersHandler;
		Func<GWAPIDummyServer.SelectCharacterRequest, IEnumerator> _selectCharacterHandler;
		Func<GWAPIDummyServer.SellDrewItemsRequest, IEnumerator> _sellDrewItemsHandler;
		Func<GWAPIDummyServer.SellInventoryRequest, IEnumerator> _sellInventoryHandler;
		Func<GWAPIDummyServer.SendFriendRequestRequest, IEnumerator> _sendFriendRequestHandler;
		Func<GWAPIDummyServer.SendInvitationRequest, IEnumerator> _sendInvitationHandler;
		Func<GWAPIDummyServer.SendMailRequest, IEnumerator> _sendMailHandler;
		Func<GWAPIDummyServer.SendMailToAdministrationRequest, IEnumerator> _sendMailToAdministrationHandler;
		Func<GWAPIDummyServer.SetAvatarItemsRequest, IEnumerator> _setAvatarItemsHandler;
		Func<GWAPIDummyServer.SetPassiveSkillsRequest, IEnumerator> _setPassiveSkillsHandler;
		Func<GWAPIDummyServer.SmartBefriendRequest, IEnumerator> _smartBefriendHandler;
		Func<GWAPIDummyServer.StartGameRequest, IEnumerator> _startGameHandler;
		Func<GWAPIDummyServer.StopRemoveCharacterRequest, IEnumerator> _stopRemoveCharacterHandler;
		Func<GWAPIDummyServer.SwitchJobRequest, IEnumerator> _switchJobHandler;
		Func<GWAPIDummyServer.ToggleEquipmentRequest, IEnumerator> _toggleEquipmentHandler;
		Func<GWAPIDummyServer.TransferApplicantsRequest, IEnumerator> _transferApplicantsHandler;
		Func<GWAPIDummyServer.UnequipCostumeItemRequest, IEnumerator> _unequipCostumeItemHandler;
		Func<GWAPIDummyServer.UnequipItemRequest, IEnumerator> _unequipItemHandler;
		Func<GWAPIDummyServer.UnfriendRequest, IEnumerator> _unfriendHandler;
		/// <summary>
		/// These Unlock slots pair with the LockReceivedMails and LockSentMails slots above. The
		/// pairing exists only in the names; nothing here ties their assignment together.
		/// </summary>
		Func<GWAPIDummyServer.UnlockReceivedMailsRequest, IEnumerator> _unlockReceivedMailsHandler;
		Func<GWAPIDummyServer.UnlockSentMailsRequest, IEnumerator> _unlockSentMailsHandler;
		Func<GWAPIDummyServer.UpdateCharacterStateRequest, IEnumerator> _updateCharacterStateHandler;
		Func<GWAPIDummyServer.UpdateEventAssetsStatusRequest, IEnumerator> _updateEventAssetsStatusHandler;
		Func<GWAPIDummyServer.UpdateGuildInfoRequest, IEnumerator> _updateGuildInfoHandler;
		Func<GWAPIDummyServer.UpdateInvitationCodeRequest, IEnumerator> _updateInvitationCodeHandler;
		Func<GWAPIDummyServer.UpdateLeaderCharacterRequest, IEnumerator> _updateLeaderCharacterHandler;
		Func<GWAPIDummyServer.UpdateScreenShotRequest, IEnumerator> _updateScreenShotHandler;
		Func<GWAPIDummyServer.UpdateSkillSlotRequest, IEnumerator> _updateSkillSlotHandler;
		Func<GWAPIDummyServer.UpdateTutorialStateRequest, IEnumerator> _updateTutorialStateHandler;
		Func<GWAPIDummyServer.UpdateUserCommentRequest, IEnumerator> _updateUserCommentHandler;
		Func<GWAPIDummyServer.UpdateUserNameRequest, IEnumerator> _updateUserNameHandler;
		/// <summary>
		/// The final slot has the same contract as the rest. It is private, null until assigned,
		/// and invoking it yields an enumerator that still has to be driven before the handler's
		/// iterator body runs.
		/// </summary>
		Func<GWAPIDummyServer.WarpToFriendRequest, IEnumerator> _warpToFriendHandler;
	}
}
