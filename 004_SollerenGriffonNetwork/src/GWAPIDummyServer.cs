using System;
using System.Collections;
using Solleren.GriffonSerializer;
using UnityEngine;
using Solleren.Griffon.APIs.Common;
using Solleren.Griffon.APIs.FanpiaSchema;
using Solleren.Griffon.APIs.GWAPI;
using Solleren.Griffon.APIs.GWDummy;
using GriffonView;

namespace Solleren.Griffon.Network
{
	public partial class GWAPIDummyServer : GWAPIInterface
	{
		/// <summary>
		/// Holds another implementation of the same GWAPIInterface this class implements. It is
		/// typed to the interface, so any implementation fits here, including another
		/// GWAPIDummyServer.
		/// </summary>
		GWAPIInterface _api;
		/// <summary>
		/// Each handler takes the request object for one server call and returns an IEnumerator,
		/// which is the shape Unity expects for a coroutine. A handler therefore runs over frames
		/// rather than answering at once. It must yield until its work is done, and must not block
		/// the calling frame. Like every delegate field here, it stays null until something assigns
		/// it, so code that invokes it has to check for null first.
		/// </summary>
		Func<GWAPIDummyServer.BannersRequest, IEnumerator> _bannersHandler;
		Func<GWAPIDummyServer.ChangePushNotificationStatusRequest, IEnumerator> _changePushNotificationStatusHandler;
		Func<GWAPIDummyServer.ChangeTrainsRequest, IEnumerator> _changeTrainsHandler;
		Func<GWAPIDummyServer.EnterAtomRequest, IEnumerator> _enterAtomHandler;
		Func<GWAPIDummyServer.FlashnewsRequest, IEnumerator> _flashnewsHandler;
		/// <summary>
		/// The Android, iOS and Naver variants of billing, provision and device-token calls each
		/// have their own handler. Replacing the handler for one platform leaves the other two
		/// unchanged, so a test that covers all three has to set each one.
		/// </summary>
		Func<GWAPIDummyServer.GetAvailableBillingsForAndroidRequest, IEnumerator> _getAvailableBillingsForAndroidHandler;
		Func<GWAPIDummyServer.GetAvailableBillingsForIosRequest, IEnumerator> _getAvailableBillingsForIosHandler;
		Func<GWAPIDummyServer.GetAvailableBillingsForNaverRequest, IEnumerator> _getAvailableBillingsForNaverHandler;
		Func<GWAPIDummyServer.GetGuildRecruitmentsRequest, IEnumerator> _getGuildRecruitmentsHandler;
		Func<GWAPIDummyServer.GetPushNotificationStatusesRequest, IEnumerator> _getPushNotificationStatusesHandler;
		Func<GWAPIDummyServer.GetSchedulesRequest, IEnumerator> _getSchedulesHandler;
		Func<GWAPIDummyServer.GetTicketRequest, IEnumerator> _getTicketHandler;
		Func<GWAPIDummyServer.InformationRequest, IEnumerator> _informationHandler;
		/// <summary>
		/// The provision handlers come in the same three-platform set as the billing handlers above
		/// and are kept separately in the same way.
		/// </summary>
		Func<GWAPIDummyServer.ProvisionForAndroidRequest, IEnumerator> _provisionForAndroidHandler;
		Func<GWAPIDummyServer.ProvisionForIosRequest, IEnumerator> _provisionForIosHandler;
		Func<GWAPIDummyServer.ProvisionForNaverRequest, IEnumerator> _provisionForNaverHandler;
		Func<GWAPIDummyServer.RecruitMemberRequest, IEnumerator> _recruitMemberHandler;
		Func<GWAPIDummyServer.RemoveTicketRequest, IEnumerator> _removeTicketHandler;
		Func<GWAPIDummyServer.ReviewRequest, IEnumerator> _reviewHandler;
		Func<GWAPIDummyServer.SettingsRequest, IEnumerator> _settingsHandler;
		Func<GWAPIDummyServer.StopRecruitingMemberRequest, IEnumerator> _stopRecruitingMemberHandler;
		/// <summary>
		/// The Android registration id and the iOS device token are separate calls with separate
		/// request types. They are not one handler that branches on platform.
		/// </summary>
		Func<GWAPIDummyServer.UpdateAndroidRegistrationIdRequest, IEnumerator> _updateAndroidRegistrationIdHandler;
		Func<GWAPIDummyServer.UpdateCaRewardUUIDRequest, IEnumerator> _updateCaRewardUUIDHandler;
		Func<GWAPIDummyServer.UpdateTicketTokenRequest, IEnumerator> _updateTicketTokenHandler;
		Func<GWAPIDummyServer.UpdateiOSDeviceTokenRequest, IEnumerator> _updateiOSDeviceTokenHandler;
		Func<GWAPIDummyServer.VersionRequest, IEnumerator> _versionHandler;
		/// <summary>
		/// A second alphabetical run starts here; the fields above form their own alphabetical run.
		/// A new handler belongs in whichever run holds its request group, so the two lists stay
		/// easy to scan against the request types.
		/// </summary>
		Func<GWAPIDummyServer.AcceptGuildMergerRequest, IEnumerator> _acceptGuildMergerHandler;
		/// <summary>
		/// The doubled "RequestRequest" suffix is correct as written. The call is named after a
		/// friend request, and every request type gets a "Request" suffix.
		/// </summary>
		Func<GWAPIDummyServer.AcceptIncomingFriendRequestRequest, IEnumerator> _acceptIncomingFriendRequestHandler;
		Func<GWAPIDummyServer.AcceptInvitationRequest, IEnumerator> _acceptInvitationHandler;
		Func<GWAPIDummyServer.AcceptOfferRequest, IEnumerator> _acceptOfferHandler;
		Func<GWAPIDummyServer.AcceptQuestRequest, IEnumerator> _acceptQuestHandler;
		Func<GWAPIDummyServer.AcceptTransferRequest, IEnumerator> _acceptTransferHandler;
		Func<GWAPIDummyServer.AnswerEnqueteRequest, IEnumerator> _answerEnqueteHandler;
		Func<GWAPIDummyServer.ApplyGuildMergerRequest, IEnumerator> _applyGuildMergerHandler;
		Func<GWAPIDummyServer.ApplyTransferRequest, IEnumerator> _applyTransferHandler;
		Func<GWAPIDummyServer.AppointSuccessorRequest, IEnumerator> _appointSuccessorHandler;
		Func<GWAPIDummyServer.BanishMemberRequest, IEnumerator> _banishMemberHandler;
		Func<GWAPIDummyServer.BuyItemRequest, IEnumerator> _buyItemHandler;
		Func<GWAPIDummyServer.BuySlotRequest, IEnumerator> _buySlotHandler;
		Func<GWAPIDummyServer.CancelApplicationGuildMergerRequest, IEnumerator> _cancelApplicationGuildMergerHandler;
		Func<GWAPIDummyServer.CancelGuildMergerRequest, IEnumerator> _cancelGuildMergerHandler;
		/// <summary>
		/// A match-make cancel has its own handler, separate from MatchMake and QuickMatch. A test
		/// that starts matchmaking through a dummy must also answer the cancel to avoid a null
		/// handler.
		/// </summary>
		Func<GWAPIDummyServer.CancelMatchMakeRequest, IEnumerator> _cancelMatchMakeHandler;
		Func<GWAPIDummyServer.CancelTransferRequest, IEnumerator> _cancelTransferHandler;
		Func<GWAPIDummyServer.ChangeCharacterNameRequest, IEnumerator> _changeCharacterNameHandler;
		Func<GWAPIDummyServer.ChangeJobRequest, IEnumerator> _changeJobHandler;
		Func<GWAPIDummyServer.CheckNameRequest, IEnumerator> _checkNameHandler;
		Func<GWAPIDummyServer.ClearStoryQuestRequest, IEnumerator> _clearStoryQuestHandler;
		Func<GWAPIDummyServer.ComebackRequest, IEnumerator> _comebackHandler;
		Func<GWAPIDummyServer.CreateBoardRequest, IEnumerator> _createBoardHandler;
		Func<GWAPIDummyServer.CreateCharacterRequest, IEnumerator> _createCharacterHandler;
		Func<GWAPIDummyServer.CreateGuildRequest, IEnumerator> _createGuildHandler;
		Func<GWAPIDummyServer.CreateGuildBattleRoomRequest, IEnumerator> _createGuildBattleRoomHandler;
		Func<GWAPIDummyServer.CreateMockBattleRoomRequest, IEnumerator> _createMockBattleRoomHandler;
		Func<GWAPIDummyServer.CreateNpcBattleRoomRequest, IEnumerator> _createNpcBattleRoomHandler;
		Func<GWAPIDummyServer.CreateNpcBattleTutorialRoomRequest, IEnumerator> _createNpcBattleTutorialRoomHandler;
		Func<GWAPIDummyServer.CreatePvPRoomRequest, IEnumerator> _createPvPRoomHandler;
		Func<GWAPIDummyServer.CreateRoomRequest, IEnumerator> _createRoomHandler;
		Func<GWAPIDummyServer.CreateRoomFromChannelRequest, IEnumerator> _createRoomFromChannelHandler;
		/// <summary>
		/// These Debug handlers share the request-per-call shape of the gameplay handlers. Each one
		/// is replaced on its own, so a debug tool answered locally does not affect the gameplay
		/// call with a similar name, such as DebugLogin and LoginUser.
		/// </summary>
		Func<GWAPIDummyServer.DebugAdminFeedRequest, IEnumerator> _debugAdminFeedHandler;
		Func<GWAPIDummyServer.DebugDeleteCharacterRequest, IEnumerator> _debugDeleteCharacterHandler;
		Func<GWAPIDummyServer.DebugDistributeItemRequest, IEnumerator> _debugDistributeItemHandler;
		Func<GWAPIDummyServer.DebugDistributePointRequest, IEnumerator> _debugDistributePointHandler;
		Func<GWAPIDummyServer.DebugDistributePresentRequest, IEnumerator> _debugDistributePresentHandler;
		Func<GWAPIDummyServer.DebugDistributeSkillPointRequest, IEnumerator> _debugDistributeSkillPointHandler;
		Func<GWAPIDummyServer.DebugDistributeStackedItemRequest, IEnumerator> _debugDistributeStackedItemHandler;
		Func<GWAPIDummyServer.DebugDistributeSuiteRequest, IEnumerator> _debugDistributeSuiteHandler;
		Func<GWAPIDummyServer.DebugDummyFeedRequest, IEnumerator> _debugDummyFeedHandler;
		Func<GWAPIDummyServer.DebugDummyGuildNotificationRequest, IEnumerator> _debugDummyGuildNotificationHandler;
		Func<GWAPIDummyServer.DebugGuildRankExpRequest, IEnumerator> _debugGuildRankExpHandler;
		Func<GWAPIDummyServer.DebugJoinGuildBattleRoomRequest, IEnumerator> _debugJoinGuildBattleRoomHandler;
		Func<GWAPIDummyServer.DebugJoinPvPRoomRequest, IEnumerator> _debugJoinPvPRoomHandler;
		Func<GWAPIDummyServer.DebugLevelupRequest, IEnumerator> _debugLevelupHandler;
		/// <summary>
		/// DebugLogin and DebugRegisterUser are separate from LoginUser and RegisterUser further
		/// down. Setting one of a pair does not cover the other.
		/// </summary>
		Func<GWAPIDummyServer.DebugLoginRequest, IEnumerator> _debugLoginHandler;
		Func<GWAPIDummyServer.DebugPvPFeedRequest, IEnumerator> _debugPvPFeedHandler;
		Func<GWAPIDummyServer.DebugRegisterUserRequest, IEnumerator> _debugRegisterUserHandler;
		Func<GWAPIDummyServer.DebugResetJoinedAtRequest, IEnumerator> _debugResetJoinedAtHandler;
		Func<GWAPIDummyServer.DebugResetQuestRequest, IEnumerator> _debugResetQuestHandler;
		Func<GWAPIDummyServer.DebugResetSkillsRequest, IEnumerator> _debugResetSkillsHandler;
		Func<GWAPIDummyServer.DebugTransferGuildRequest, IEnumerator> _debugTransferGuildHandler;
		Func<GWAPIDummyServer.DebugUpdateQuestStepRequest, IEnumerator> _debugUpdateQuestStepHandler;
		Func<GWAPIDummyServer.DebugUpdateUserRequest, IEnumerator> _debugUpdateUserHandler;
		Func<GWAPIDummyServer.DebugUserRankExpRequest, IEnumerator> _debugUserRankExpHandler;
		Func<GWAPIDummyServer.DeleteBoardRequest, IEnumerator> _deleteBoardHandler;
		Func<GWAPIDummyServer.DeleteOutgoingFriendRequestRequest, IEnumerator> _deleteOutgoingFriendRequestHandler;
		Func<GWAPIDummyServer.DeletePrefixRequest, IEnumerator> _deletePrefixHandler;
		Func<GWAPIDummyServer.DrawLotRequest, IEnumerator> _drawLotHandler;
		Func<GWAPIDummyServer.EnhanceRequest, IEnumerator> _enhanceHandler;
		Func<GWAPIDummyServer.EquipCostumeItemRequest, IEnumerator> _equipCostumeItemHandler;
		Func<GWAPIDummyServer.EquipItemRequest, IEnumerator> _equipItemHandler;
		Func<GWAPIDummyServer.EquipRecommendedItemsRequest, IEnumerator> _equipRecommendedItemsHandler;
		Func<GWAPIDummyServer.EventRequest, IEnumerator> _eventHandler;
		Func<GWAPIDummyServer.EvolutionRequest, IEnumerator> _evolutionHandler;
		Func<GWAPIDummyServer.ExchangeItemRequest, IEnumerator> _exchangeItemHandler;
		Func<GWAPIDummyServer.ExecuteCrystalRequest, IEnumerator> _executeCrystalHandler;
		Func<GWAPIDummyServer.ExitRoomRequest, IEnumerator> _exitRoomHandler;
		Func<GWAPIDummyServer.GetAcceptableQuestsRequest, IEnumerator> _getAcceptableQuestsHandler;
		Func<GWAPIDummyServer.GetAchievementsRequest, IEnumerator> _getAchievementsHandler;
		Func<GWAPIDummyServer.GetAvatarItemsRequest, IEnumerator> _getAvatarItemsHandler;
		Func<GWAPIDummyServer.GetBoardListRequest, IEnumerator> _getBoardListHandler;
		Func<GWAPIDummyServer.GetCampaignRankingRequest, IEnumerator> _getCampaignRankingHandler;
		Func<GWAPIDummyServer.GetChannelListRequest, IEnumerator> _getChannelListHandler;
		Func<GWAPIDummyServer.GetCharacterInfosRequest, IEnumerator> _getCharacterInfosHandler;
		Func<GWAPIDummyServer.GetCommentListRequest, IEnumerator> _getCommentListHandler;
		Func<GWAPIDummyServer.GetEventMonsterInfoRequest, IEnumerator> _getEventMonsterInfoHandler;
		Func<GWAPIDummyServer.GetEventQuestStatusRequest, IEnumerator> _getEventQuestStatusHandler;
		Func<GWAPIDummyServer.GetExchangeHistoryRequest, IEnumerator> _getExchangeHistoryHandler;
		Func<GWAPIDummyServer.GetExchangeStockInfosRequest, IEnumerator> _getExchangeStockInfosHandler;
		Func<GWAPIDummyServer.GetFeedInfosRequest, IEnumerator> _getFeedInfosHandler;
		Func<GWAPIDummyServer.GetFriendListRequest, IEnumerator> _getFriendListHandler;
		Func<GWAPIDummyServer.GetGuildBattleRoomInfosRequest, IEnumerator> _getGuildBattleRoomInfosHandler;
		Func<GWAPIDummyServer.GetGuildBattleStatusRequest, IEnumerator> _getGuildBattleStatusHandler;
		Func<GWAPIDummyServer.GetGuildInfoRequest, IEnumerator> _getGuildInfoHandler;
		Func<GWAPIDummyServer.GetGuildInfoToMergeRequest, IEnumerator> _getGuildInfoToMergeHandler;
		Func<GWAPIDummyServer.GetGuildMembersRequest, IEnumerator> _getGuildMembersHandler;
		Func<GWAPIDummyServer.GetGuildRankingRequest, IEnumerator> _getGuildRankingHandler;
		Func<GWAPIDummyServer.GetHelpableRoomExistenceRequest, IEnumerator> _getHelpableRoomExistenceHandler;
		Func<GWAPIDummyServer.GetIncomingFriendRequestsRequest, IEnumerator> _getIncomingFriendRequestsHandler;
		Func<GWAPIDummyServer.GetInventoryRequest, IEnumerator> _getInventoryHandler;
		Func<GWAPIDummyServer.GetInvitationStatusRequest, IEnumerator> _getInvitationStatusHandler;
		Func<GWAPIDummyServer.GetLoginAnnouncementInfosRequest, IEnumerator> _getLoginAnnouncementInfosHandler;
		Func<GWAPIDummyServer.GetLotHistoryRequest, IEnumerator> _getLotHistoryHandler;
		Func<GWAPIDummyServer.GetLotteryInfoRequest, IEnumerator> _getLotteryInfoHandler;
		Func<GWAPIDummyServer.GetMemberInfosRequest, IEnumerator> _getMemberInfosHandler;
		Func<GWAPIDummyServer.GetMockBattleInfosRequest, IEnumerator> _getMockBattleInfosHandler;
		Func<GWAPIDummyServer.GetMockBattleRoomInfosRequest, IEnumerator> _getMockBattleRoomInfosHandler;
		Func<GWAPIDummyServer.GetNewGuildFeedInfosRequest, IEnumerator> _getNewGuildFeedInfosHandler;
		Func<GWAPIDummyServer.GetNewLobbyFeedInfosRequest, IEnumerator> _getNewLobbyFeedInfosHandler;
		Func<GWAPIDummyServer.GetNotFriendListRequest, IEnumerator> _getNotFriendListHandler;
		Func<GWAPIDummyServer.GetNotificationBadgesRequest, IEnumerator> _getNotificationBadgesHandler;
		Func<GWAPIDummyServer.GetNotificationInfosRequest, IEnumerator> _getNotificationInfosHandler;
		Func<GWAPIDummyServer.GetNpcBattleRoomInfosRequest, IEnumerator> _getNpcBattleRoomInfosHandler;
		Func<GWAPIDummyServer.GetOtherUserInfoRequest, IEnumerator> _getOtherUserInfoHandler;
		Func<GWAPIDummyServer.GetOutgoingFriendRequestsRequest, IEnumerator> _getOutgoingFriendRequestsHandler;
		Func<GWAPIDummyServer.GetPassiveSkillListRequest, IEnumerator> _getPassiveSkillListHandler;
		Func<GWAPIDummyServer.GetPvPRoomCountByRankRequest, IEnumerator> _getPvPRoomCountByRankHandler;
		Func<GWAPIDummyServer.GetPvPRoomInfosRequest, IEnumerator> _getPvPRoomInfosHandler;
		Func<GWAPIDummyServer.GetPvpGuildTermRecordInfosRequest, IEnumerator> _getPvpGuildTermRecordInfosHandler;
		Func<GWAPIDummyServer.GetPvpRoomRecordInfosRequest, IEnumerator> _getPvpRoomRecordInfosHandler;
		Func<GWAPIDummyServer.GetQuestsRequest, IEnumerator> _getQuestsHandler;
		Func<GWAPIDummyServer.GetReceivedMailInfosRequest, IEnumerator> _getReceivedMailInfosHandler;
		Func<GWAPIDummyServer.GetRoomRequest, IEnumerator> _getRoomHandler;
		Func<GWAPIDummyServer.GetSentMailInfosRequest, IEnumerator> _getSentMailInfosHandler;
		Func<GWAPIDummyServer.GetSharedLotHistoryRequest, IEnumerator> _getSharedLotHistoryHandler;
		Func<GWAPIDummyServer.GetSharedMonsterBossHpRequest, IEnumerator> _getSharedMonsterBossHpHandler;
		Func<GWAPIDummyServer.GetSharedMonsterCampaignTimeRequest, IEnumerator> _getSharedMonsterCampaignTimeHandler;
		Func<GWAPIDummyServer.GetSharedMonsterQuestListInfoRequest, IEnumerator> _getSharedMonsterQuestListInfoHandler;
		Func<GWAPIDummyServer.GetShopHistoryRequest, IEnumerator> _getShopHistoryHandler;
		Func<GWAPIDummyServer.GetSkillsInfoRequest, IEnumerator> _getSkillsInfoHandler;
		Func<GWAPIDummyServer.GetStockInfosRequest, IEnumerator> _getStockInfosHandler;
		Func<GWAPIDummyServer.GetStoneDetailRequest, IEnumerator> _getStoneDetailHandler;
		Func<GWAPIDummyServer.GetSwitchableCharacterInfosRequest, IEnumerator> _getSwitchableCharacterInfosHandler;
		Func<GWAPIDummyServer.GetTodayPvpRankingRequest, IEnumerator> _getTodayPvpRankingHandler;
		/// <summary>
		/// GetToken here is separate from GetTicket, UpdateTicketToken and RemoveTicket in the
		/// first run. Each has its own request type and handler.
		/// </summary>
		Func<GWAPIDummyServer.GetTokenRequest, IEnumerator> _getTokenHandler;
		Func<GWAPIDummyServer.GetUncheckedMailCountRequest, IEnumerator> _getUncheckedMailCountHandler;
		Func<GWAPIDummyServer.GetUserInfoRequest, IEnumerator> _getUserInfoHandler;
		Func<GWAPIDummyServer.GetUserPvpRankingRequest, IEnumerator> _getUserPvpRankingHandler;
		Func<GWAPIDummyServer.GetUserRankingRequest, IEnumerator> _getUserRankingHandler;
		Func<GWAPIDummyServer.GetWaitingRoomQuestsRequest, IEnumerator> _getWaitingRoomQuestsHandler;
		Func<GWAPIDummyServer.GrantPrefixRequest, IEnumerator> _grantPrefixHandler;
		Func<GWAPIDummyServer.InviteCharactersToRoomRequest, IEnumerator> _inviteCharactersToRoomHandler;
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
		Func<GWAPIDummyServer.LockInventoryRequest, IEnumerator> _lockInventoryHandler;
		/// <summary>
		/// Received and sent mail each have their own lock, unlock and remove handlers. An
		/// operation on one mailbox is answered only by the handler for that side.
		/// </summary>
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
		/// This is the last handler field. Every server call listed above has exactly one slot, so
		/// assigning a handler again replaces the previous one rather than adding to it.
		/// </summary>
		Func<GWAPIDummyServer.WarpToFriendRequest, IEnumerator> _warpToFriendHandler;
	}
}
