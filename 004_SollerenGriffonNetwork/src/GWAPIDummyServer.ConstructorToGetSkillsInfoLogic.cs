/*!
 * @file GWAPIDummyServer.cs
 * @brief ダミーサーバのAPI関数
 */

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Solleren.Griffon.Network;

namespace Solleren.Griffon.Network {
	public partial class GWAPIDummyServer : GWAPIInterface {

		/// <summary>
		/// Builds the dummy around an existing GWAPIInterface and keeps it in _api. ErrorHandler,
		/// BaseUrl and Logger below read and write through _api, so the dummy shares those three
		/// settings with the object passed in. The argument is stored as given: a null api raises
		/// nothing here, and fails with a NullReferenceException only when one of those three
		/// properties is first used.
		/// </summary>
		public GWAPIDummyServer( GWAPIInterface api ) {
			// _api is the only state these members share with the wrapped object; it is assigned
			// once here and not reassigned anywhere in this declaration.
			_api = api;
		}

		/// <summary>
		/// Read-only pass-through: the dummy keeps no handler of its own. The value comes from the
		/// wrapped api at the moment of each read, so it follows any change made to that object's
		/// handler.
		/// </summary>
		public RpcErrorHandler ErrorHandler {
			get { return _api.ErrorHandler; }
		}

		/// <summary>
		/// Both accessors forward to the wrapped object instead of keeping a copy, so the URL is
		/// held in one place only.
		/// </summary>
		public string BaseUrl {
			get { return _api.BaseUrl; }
			// Setting BaseUrl on the dummy therefore also changes it on _api, and any other code
			// holding that same instance sees the new value.
			set { _api.BaseUrl = value; }
		}
		/// <summary>
		/// Same write-through rule as BaseUrl: a logger assigned here replaces the wrapped object's
		/// logger. Reading returns whatever _api holds, including a logger set on _api directly.
		/// </summary>
		public RpcLogger Logger {
			get { return _api.Logger; }
			set { _api.Logger = value; }
		}


		//API----------------------------------------------------------


		public Func<GWAPIDummyServer.BannersRequest,IEnumerator> BannersLogic {
			// Each ...Logic property hands out the handler for one operation as a Func from that
			// operation's request type to an IEnumerator, the shape Unity's StartCoroutine
			// accepts. The property returns the handler itself, not its result, so calling it and
			// stepping through the returned IEnumerator is left to the caller.
			get { return Invoke_Banners; }
		}

		public Func<GWAPIDummyServer.ChangePushNotificationStatusRequest,IEnumerator> ChangePushNotificationStatusLogic {
			// Read-only, like most entries here: the getter returns
			// Invoke_ChangePushNotificationStatus at each read, and this property offers no way to
			// replace it.
			get { return Invoke_ChangePushNotificationStatus; }
		}

		public Func<GWAPIDummyServer.ChangeTrainsRequest,IEnumerator> ChangeTrainsLogic {
			get { return Invoke_ChangeTrains; }
		}

		public Func<GWAPIDummyServer.EnterAtomRequest,IEnumerator> EnterAtomLogic {
			// Every request type is written as GWAPIDummyServer.SomethingRequest, a class nested
			// in this server type, so each handler is typed to the request class of its own
			// operation.
			get { return Invoke_EnterAtom; }
		}

		public Func<GWAPIDummyServer.FlashnewsRequest,IEnumerator> FlashnewsLogic {
			get { return Invoke_Flashnews; }
		}

		public Func<GWAPIDummyServer.GetAvailableBillingsForAndroidRequest,IEnumerator> GetAvailableBillingsForAndroidLogic {
			// The Android-named handlers here, at ProvisionForAndroid and at
			// UpdateAndroidRegistrationId carry no platform check in their properties, so they can
			// be fetched on any platform.
			get { return Invoke_GetAvailableBillingsForAndroid; }
		}

		public Func<GWAPIDummyServer.GetGuildRecruitmentsRequest,IEnumerator> GetGuildRecruitmentsLogic {
			get { return Invoke_GetGuildRecruitments; }
		}

		public Func<GWAPIDummyServer.GetPushNotificationStatusesRequest,IEnumerator> GetPushNotificationStatusesLogic {
			get { return Invoke_GetPushNotificationStatuses; }
		}

		public Func<GWAPIDummyServer.GetSchedulesRequest,IEnumerator> GetSchedulesLogic {
			get { return Invoke_GetSchedules; }
		}

		public Func<GWAPIDummyServer.GetTicketRequest,IEnumerator> GetTicketLogic {
			// GetTicket and UpdateTicketToken are separate entries, each returning its own Invoke_
			// member; neither one can be replaced through these properties.
			get { return Invoke_GetTicket; }
		}

		public Func<GWAPIDummyServer.InformationRequest,IEnumerator> InformationLogic {
			get { return Invoke_Information; }
		}

		public Func<GWAPIDummyServer.ProvisionForAndroidRequest,IEnumerator> ProvisionForAndroidLogic {
			get { return Invoke_ProvisionForAndroid; }
		}

		public Func<GWAPIDummyServer.RecruitMemberRequest,IEnumerator> RecruitMemberLogic {
			get { return Invoke_RecruitMember; }
		}

		public Func<GWAPIDummyServer.ReviewRequest,IEnumerator> ReviewLogic {
			get { return Invoke_Review; }
		}

		public Func<GWAPIDummyServer.SettingsRequest,IEnumerator> SettingsLogic {
			get { return Invoke_Settings; }
		}

		public Func<GWAPIDummyServer.StopRecruitingMemberRequest,IEnumerator> StopRecruitingMemberLogic {
			get { return Invoke_StopRecruitingMember; }
		}

		public Func<GWAPIDummyServer.UpdateAndroidRegistrationIdRequest,IEnumerator> UpdateAndroidRegistrationIdLogic {
			get { return Invoke_UpdateAndroidRegistrationId; }
		}

		public Func<GWAPIDummyServer.UpdateCaRewardUUIDRequest,IEnumerator> UpdateCaRewardUUIDLogic {
			get { return Invoke_UpdateCaRewardUUID; }
		}

		public Func<GWAPIDummyServer.UpdateTicketTokenRequest,IEnumerator> UpdateTicketTokenLogic {
			get { return Invoke_UpdateTicketToken; }
		}

		public Func<GWAPIDummyServer.VersionRequest,IEnumerator> VersionLogic {
			get { return Invoke_Version; }
		}

		public Func<GWAPIDummyServer.AcceptGuildMergerRequest,IEnumerator> AcceptGuildMergerLogic {
			// A second alphabetical run begins here and lasts to the end, separate from the
			// Banners-to-Version run above. Order has no effect on behaviour, since each property
			// reads only its own Invoke_ member.
			get { return Invoke_AcceptGuildMerger; }
		}

		public Func<GWAPIDummyServer.AcceptIncomingFriendRequestRequest,IEnumerator> AcceptIncomingFriendRequestLogic {
			// A request type's name is the operation name plus Request, even when the operation
			// name already ends in Request, hence AcceptIncomingFriendRequestRequest. The same
			// rule gives DeleteOutgoingFriendRequestRequest below.
			get { return Invoke_AcceptIncomingFriendRequest; }
		}

		public Func<GWAPIDummyServer.AcceptInvitationRequest,IEnumerator> AcceptInvitationLogic {
			get { return Invoke_AcceptInvitation; }
		}

		public Func<GWAPIDummyServer.AcceptOfferRequest,IEnumerator> AcceptOfferLogic {
			get { return Invoke_AcceptOffer; }
		}

		public Func<GWAPIDummyServer.AcceptQuestRequest,IEnumerator> AcceptQuestLogic {
			get { return Invoke_AcceptQuest; }
			// One of ten settable entries in this declaration, together with CreateCharacter,
			// CreateRoom, DebugLogin, DeletePrefix, Enhance, ExecuteCrystal, ExitRoom,
			// GetCharacterInfos and GetInventory. The setter assigns Invoke_AcceptQuest, so later
			// reads of this property get the new handler. A delegate fetched before the assignment
			// still refers to the old one.
			set { Invoke_AcceptQuest = value; }
		}

		public Func<GWAPIDummyServer.AcceptTransferRequest,IEnumerator> AcceptTransferLogic {
			// Read-only, even though AcceptQuestLogic just above can be reassigned. A setter needs
			// an Invoke_ member that can be written, which a get-only property like this one does
			// not require.
			get { return Invoke_AcceptTransfer; }
		}

		public Func<GWAPIDummyServer.AnswerEnqueteRequest,IEnumerator> AnswerEnqueteLogic {
			get { return Invoke_AnswerEnquete; }
		}

		public Func<GWAPIDummyServer.ApplyGuildMergerRequest,IEnumerator> ApplyGuildMergerLogic {
			get { return Invoke_ApplyGuildMerger; }
		}

		public Func<GWAPIDummyServer.ApplyTransferRequest,IEnumerator> ApplyTransferLogic {
			get { return Invoke_ApplyTransfer; }
		}

		public Func<GWAPIDummyServer.AppointSuccessorRequest,IEnumerator> AppointSuccessorLogic {
			get { return Invoke_AppointSuccessor; }
		}

		public Func<GWAPIDummyServer.BanishMemberRequest,IEnumerator> BanishMemberLogic {
			get { return Invoke_BanishMember; }
		}

		public Func<GWAPIDummyServer.BuyItemRequest,IEnumerator> BuyItemLogic {
			get { return Invoke_BuyItem; }
		}

		public Func<GWAPIDummyServer.CancelApplicationGuildMergerRequest,IEnumerator> CancelApplicationGuildMergerLogic {
			get { return Invoke_CancelApplicationGuildMerger; }
		}

		public Func<GWAPIDummyServer.CancelGuildMergerRequest,IEnumerator> CancelGuildMergerLogic {
			get { return Invoke_CancelGuildMerger; }
		}

		public Func<GWAPIDummyServer.CancelMatchMakeRequest,IEnumerator> CancelMatchMakeLogic {
			get { return Invoke_CancelMatchMake; }
		}

		public Func<GWAPIDummyServer.CancelTransferRequest,IEnumerator> CancelTransferLogic {
			get { return Invoke_CancelTransfer; }
		}

		public Func<GWAPIDummyServer.ChangeCharacterNameRequest,IEnumerator> ChangeCharacterNameLogic {
			get { return Invoke_ChangeCharacterName; }
		}

		public Func<GWAPIDummyServer.ChangeJobRequest,IEnumerator> ChangeJobLogic {
			get { return Invoke_ChangeJob; }
		}

		public Func<GWAPIDummyServer.ClearStoryQuestRequest,IEnumerator> ClearStoryQuestLogic {
			get { return Invoke_ClearStoryQuest; }
		}

		public Func<GWAPIDummyServer.ComebackRequest,IEnumerator> ComebackLogic {
			get { return Invoke_Comeback; }
		}

		public Func<GWAPIDummyServer.CreateBoardRequest,IEnumerator> CreateBoardLogic {
			get { return Invoke_CreateBoard; }
		}

		public Func<GWAPIDummyServer.CreateCharacterRequest,IEnumerator> CreateCharacterLogic {
			get { return Invoke_CreateCharacter; }
			// Assigning here affects every later reader of CreateCharacterLogic, not only the code
			// that set it, because the getter reads the same member the setter writes.
			set { Invoke_CreateCharacter = value; }
		}

		public Func<GWAPIDummyServer.CreateGuildRequest,IEnumerator> CreateGuildLogic {
			// Read-only, unlike CreateCharacterLogic just above; the getter hands back
			// Invoke_CreateGuild unchanged on each read.
			get { return Invoke_CreateGuild; }
		}

		public Func<GWAPIDummyServer.CreateGuildBattleRoomRequest,IEnumerator> CreateGuildBattleRoomLogic {
			get { return Invoke_CreateGuildBattleRoom; }
		}

		public Func<GWAPIDummyServer.CreateMockBattleRoomRequest,IEnumerator> CreateMockBattleRoomLogic {
			get { return Invoke_CreateMockBattleRoom; }
		}

		public Func<GWAPIDummyServer.CreateNpcBattleRoomRequest,IEnumerator> CreateNpcBattleRoomLogic {
			get { return Invoke_CreateNpcBattleRoom; }
		}

		public Func<GWAPIDummyServer.CreateNpcBattleTutorialRoomRequest,IEnumerator> CreateNpcBattleTutorialRoomLogic {
			get { return Invoke_CreateNpcBattleTutorialRoom; }
		}

		public Func<GWAPIDummyServer.CreatePvPRoomRequest,IEnumerator> CreatePvPRoomLogic {
			get { return Invoke_CreatePvPRoom; }
		}

		public Func<GWAPIDummyServer.CreateRoomRequest,IEnumerator> CreateRoomLogic {
			get { return Invoke_CreateRoom; }
			// Among the room-creation entries, only CreateRoomLogic has a setter.
			// CreateGuildBattleRoom, CreateMockBattleRoom, CreateNpcBattleRoom,
			// CreateNpcBattleTutorialRoom, CreatePvPRoom and CreateRoomFromChannel are read-only.
			set { Invoke_CreateRoom = value; }
		}

		public Func<GWAPIDummyServer.CreateRoomFromChannelRequest,IEnumerator> CreateRoomFromChannelLogic {
			get { return Invoke_CreateRoomFromChannel; }
		}

		public Func<GWAPIDummyServer.DebugDistributeStackedItemRequest,IEnumerator> DebugDistributeStackedItemLogic {
			// The Debug-prefixed entries are exposed in the same way as the others; nothing in
			// these properties limits them to debug builds.
			get { return Invoke_DebugDistributeStackedItem; }
		}

		public Func<GWAPIDummyServer.DebugJoinGuildBattleRoomRequest,IEnumerator> DebugJoinGuildBattleRoomLogic {
			get { return Invoke_DebugJoinGuildBattleRoom; }
		}

		public Func<GWAPIDummyServer.DebugJoinPvPRoomRequest,IEnumerator> DebugJoinPvPRoomLogic {
			get { return Invoke_DebugJoinPvPRoom; }
		}

		public Func<GWAPIDummyServer.DebugLoginRequest,IEnumerator> DebugLoginLogic {
			get { return Invoke_DebugLogin; }
			// DebugLogin is the only Debug entry with a setter. The new handler is what every
			// later read of DebugLoginLogic returns.
			set { Invoke_DebugLogin = value; }
		}

		public Func<GWAPIDummyServer.DebugUpdateUserRequest,IEnumerator> DebugUpdateUserLogic {
			get { return Invoke_DebugUpdateUser; }
		}

		public Func<GWAPIDummyServer.DeleteBoardRequest,IEnumerator> DeleteBoardLogic {
			get { return Invoke_DeleteBoard; }
		}

		public Func<GWAPIDummyServer.DeleteOutgoingFriendRequestRequest,IEnumerator> DeleteOutgoingFriendRequestLogic {
			get { return Invoke_DeleteOutgoingFriendRequest; }
		}

		public Func<GWAPIDummyServer.DeletePrefixRequest,IEnumerator> DeletePrefixLogic {
			get { return Invoke_DeletePrefix; }
			// DeletePrefix can be replaced; this setter passes the value on unchecked, null
			// included.
			set { Invoke_DeletePrefix = value; }
		}

		public Func<GWAPIDummyServer.DrawLotRequest,IEnumerator> DrawLotLogic {
			get { return Invoke_DrawLot; }
		}

		public Func<GWAPIDummyServer.EnhanceRequest,IEnumerator> EnhanceLogic {
			get { return Invoke_Enhance; }
			// Enhance is settable, while the nearby Evolution and EquipItem entries are not; this
			// setter writes Invoke_Enhance and nothing else.
			set { Invoke_Enhance = value; }
		}

		public Func<GWAPIDummyServer.EquipCostumeItemRequest,IEnumerator> EquipCostumeItemLogic {
			get { return Invoke_EquipCostumeItem; }
		}

		public Func<GWAPIDummyServer.EquipItemRequest,IEnumerator> EquipItemLogic {
			get { return Invoke_EquipItem; }
		}

		public Func<GWAPIDummyServer.EventRequest,IEnumerator> EventLogic {
			get { return Invoke_Event; }
		}

		public Func<GWAPIDummyServer.EvolutionRequest,IEnumerator> EvolutionLogic {
			get { return Invoke_Evolution; }
		}

		public Func<GWAPIDummyServer.ExchangeItemRequest,IEnumerator> ExchangeItemLogic {
			get { return Invoke_ExchangeItem; }
		}

		public Func<GWAPIDummyServer.ExecuteCrystalRequest,IEnumerator> ExecuteCrystalLogic {
			get { return Invoke_ExecuteCrystal; }
			// ExecuteCrystal is settable. Its setter only assigns Invoke_ExecuteCrystal and does
			// not touch _api, so the BaseUrl, Logger and ErrorHandler pass-throughs are unaffected
			// by it.
			set { Invoke_ExecuteCrystal = value; }
		}

		public Func<GWAPIDummyServer.ExitRoomRequest,IEnumerator> ExitRoomLogic {
			get { return Invoke_ExitRoom; }
			// ExitRoom is settable alongside CreateRoom, so the CreateRoom and ExitRoom handlers
			// can both be replaced while the other room entries stay read-only.
			set { Invoke_ExitRoom = value; }
		}

		public Func<GWAPIDummyServer.GetAcceptableQuestsRequest,IEnumerator> GetAcceptableQuestsLogic {
			get { return Invoke_GetAcceptableQuests; }
		}

		public Func<GWAPIDummyServer.GetAchievementsRequest,IEnumerator> GetAchievementsLogic {
			get { return Invoke_GetAchievements; }
		}

		public Func<GWAPIDummyServer.GetAvatarItemsRequest,IEnumerator> GetAvatarItemsLogic {
			get { return Invoke_GetAvatarItems; }
		}

		public Func<GWAPIDummyServer.GetBoardListRequest,IEnumerator> GetBoardListLogic {
			get { return Invoke_GetBoardList; }
		}

		public Func<GWAPIDummyServer.GetCampaignRankingRequest,IEnumerator> GetCampaignRankingLogic {
			get { return Invoke_GetCampaignRanking; }
		}

		public Func<GWAPIDummyServer.GetChannelListRequest,IEnumerator> GetChannelListLogic {
			get { return Invoke_GetChannelList; }
		}

		public Func<GWAPIDummyServer.GetCharacterInfosRequest,IEnumerator> GetCharacterInfosLogic {
			get { return Invoke_GetCharacterInfos; }
			// GetCharacterInfos and GetInventory are the only settable Get entries; every other
			// Get...Logic property here is read-only.
			set { Invoke_GetCharacterInfos = value; }
		}

		public Func<GWAPIDummyServer.GetCommentListRequest,IEnumerator> GetCommentListLogic {
			get { return Invoke_GetCommentList; }
		}

		public Func<GWAPIDummyServer.GetEventMonsterInfoRequest,IEnumerator> GetEventMonsterInfoLogic {
			get { return Invoke_GetEventMonsterInfo; }
		}

		public Func<GWAPIDummyServer.GetEventQuestStatusRequest,IEnumerator> GetEventQuestStatusLogic {
			get { return Invoke_GetEventQuestStatus; }
		}

		public Func<GWAPIDummyServer.GetExchangeHistoryRequest,IEnumerator> GetExchangeHistoryLogic {
			get { return Invoke_GetExchangeHistory; }
		}

		public Func<GWAPIDummyServer.GetExchangeStockInfosRequest,IEnumerator> GetExchangeStockInfosLogic {
			get { return Invoke_GetExchangeStockInfos; }
		}

		public Func<GWAPIDummyServer.GetFeedInfosRequest,IEnumerator> GetFeedInfosLogic {
			get { return Invoke_GetFeedInfos; }
		}

		public Func<GWAPIDummyServer.GetFriendListRequest,IEnumerator> GetFriendListLogic {
			get { return Invoke_GetFriendList; }
		}

		public Func<GWAPIDummyServer.GetGuildBattleRoomInfosRequest,IEnumerator> GetGuildBattleRoomInfosLogic {
			get { return Invoke_GetGuildBattleRoomInfos; }
		}

		public Func<GWAPIDummyServer.GetGuildBattleStatusRequest,IEnumerator> GetGuildBattleStatusLogic {
			get { return Invoke_GetGuildBattleStatus; }
		}

		public Func<GWAPIDummyServer.GetGuildInfoRequest,IEnumerator> GetGuildInfoLogic {
			get { return Invoke_GetGuildInfo; }
		}

		public Func<GWAPIDummyServer.GetGuildInfoToMergeRequest,IEnumerator> GetGuildInfoToMergeLogic {
			// GetGuildInfo and GetGuildInfoToMerge take different request types and read different
			// members, so each property returns its own handler.
			get { return Invoke_GetGuildInfoToMerge; }
		}

		public Func<GWAPIDummyServer.GetGuildMembersRequest,IEnumerator> GetGuildMembersLogic {
			get { return Invoke_GetGuildMembers; }
		}

		public Func<GWAPIDummyServer.GetGuildRankingRequest,IEnumerator> GetGuildRankingLogic {
			get { return Invoke_GetGuildRanking; }
		}

		public Func<GWAPIDummyServer.GetHelpableRoomExistenceRequest,IEnumerator> GetHelpableRoomExistenceLogic {
			get { return Invoke_GetHelpableRoomExistence; }
		}

		public Func<GWAPIDummyServer.GetIncomingFriendRequestsRequest,IEnumerator> GetIncomingFriendRequestsLogic {
			get { return Invoke_GetIncomingFriendRequests; }
		}

		public Func<GWAPIDummyServer.GetInventoryRequest,IEnumerator> GetInventoryLogic {
			get { return Invoke_GetInventory; }
			// This setter works like the one on GetCharacterInfosLogic: later reads return the
			// assigned delegate, and delegates fetched earlier keep the old one.
			set { Invoke_GetInventory = value; }
		}

		public Func<GWAPIDummyServer.GetInvitationStatusRequest,IEnumerator> GetInvitationStatusLogic {
			get { return Invoke_GetInvitationStatus; }
		}

		public Func<GWAPIDummyServer.GetLoginAnnouncementInfosRequest,IEnumerator> GetLoginAnnouncementInfosLogic {
			get { return Invoke_GetLoginAnnouncementInfos; }
		}

		public Func<GWAPIDummyServer.GetLotHistoryRequest,IEnumerator> GetLotHistoryLogic {
			get { return Invoke_GetLotHistory; }
		}

		public Func<GWAPIDummyServer.GetLotteryInfoRequest,IEnumerator> GetLotteryInfoLogic {
			get { return Invoke_GetLotteryInfo; }
		}

		public Func<GWAPIDummyServer.GetMemberInfosRequest,IEnumerator> GetMemberInfosLogic {
			get { return Invoke_GetMemberInfos; }
		}

		public Func<GWAPIDummyServer.GetMockBattleInfosRequest,IEnumerator> GetMockBattleInfosLogic {
			get { return Invoke_GetMockBattleInfos; }
		}

		public Func<GWAPIDummyServer.GetMockBattleRoomInfosRequest,IEnumerator> GetMockBattleRoomInfosLogic {
			get { return Invoke_GetMockBattleRoomInfos; }
		}

		public Func<GWAPIDummyServer.GetNewGuildFeedInfosRequest,IEnumerator> GetNewGuildFeedInfosLogic {
			get { return Invoke_GetNewGuildFeedInfos; }
		}

		public Func<GWAPIDummyServer.GetNewLobbyFeedInfosRequest,IEnumerator> GetNewLobbyFeedInfosLogic {
			get { return Invoke_GetNewLobbyFeedInfos; }
		}

		public Func<GWAPIDummyServer.GetNotFriendListRequest,IEnumerator> GetNotFriendListLogic {
			get { return Invoke_GetNotFriendList; }
		}

		public Func<GWAPIDummyServer.GetNotificationInfosRequest,IEnumerator> GetNotificationInfosLogic {
			get { return Invoke_GetNotificationInfos; }
		}

		public Func<GWAPIDummyServer.GetNpcBattleRoomInfosRequest,IEnumerator> GetNpcBattleRoomInfosLogic {
			// GetNpcBattleRoomInfos is related by name to CreateNpcBattleRoomLogic above, but the
			// two are independent properties with separate request types.
			get { return Invoke_GetNpcBattleRoomInfos; }
		}

		public Func<GWAPIDummyServer.GetOtherUserInfoRequest,IEnumerator> GetOtherUserInfoLogic {
			get { return Invoke_GetOtherUserInfo; }
		}

		public Func<GWAPIDummyServer.GetOutgoingFriendRequestsRequest,IEnumerator> GetOutgoingFriendRequestsLogic {
			get { return Invoke_GetOutgoingFriendRequests; }
		}

		public Func<GWAPIDummyServer.GetPassiveSkillListRequest,IEnumerator> GetPassiveSkillListLogic {
			get { return Invoke_GetPassiveSkillList; }
		}

		public Func<GWAPIDummyServer.GetPvPRoomCountByRankRequest,IEnumerator> GetPvPRoomCountByRankLogic {
			// Case differs between the PvP and Pvp spellings: GetPvpGuildTermRecordInfos and
			// GetPvpRoomRecordInfos below must be referenced with a lowercase vp, unlike the two
			// PvP entries here.
			get { return Invoke_GetPvPRoomCountByRank; }
		}

		public Func<GWAPIDummyServer.GetPvPRoomInfosRequest,IEnumerator> GetPvPRoomInfosLogic {
			get { return Invoke_GetPvPRoomInfos; }
		}

		public Func<GWAPIDummyServer.GetPvpGuildTermRecordInfosRequest,IEnumerator> GetPvpGuildTermRecordInfosLogic {
			get { return Invoke_GetPvpGuildTermRecordInfos; }
		}

		public Func<GWAPIDummyServer.GetPvpRoomRecordInfosRequest,IEnumerator> GetPvpRoomRecordInfosLogic {
			get { return Invoke_GetPvpRoomRecordInfos; }
		}

		public Func<GWAPIDummyServer.GetQuestsRequest,IEnumerator> GetQuestsLogic {
			get { return Invoke_GetQuests; }
		}

		public Func<GWAPIDummyServer.GetReceivedMailInfosRequest,IEnumerator> GetReceivedMailInfosLogic {
			get { return Invoke_GetReceivedMailInfos; }
		}

		public Func<GWAPIDummyServer.GetSentMailInfosRequest,IEnumerator> GetSentMailInfosLogic {
			get { return Invoke_GetSentMailInfos; }
		}

		public Func<GWAPIDummyServer.GetSharedLotHistoryRequest,IEnumerator> GetSharedLotHistoryLogic {
			get { return Invoke_GetSharedLotHistory; }
		}

		public Func<GWAPIDummyServer.GetSharedMonsterBossHpRequest,IEnumerator> GetSharedMonsterBossHpLogic {
			// The three GetSharedMonster entries each read their own member, so each is fetched
			// and invoked on its own.
			get { return Invoke_GetSharedMonsterBossHp; }
		}

		public Func<GWAPIDummyServer.GetSharedMonsterCampaignTimeRequest,IEnumerator> GetSharedMonsterCampaignTimeLogic {
			get { return Invoke_GetSharedMonsterCampaignTime; }
		}

		public Func<GWAPIDummyServer.GetSharedMonsterQuestListInfoRequest,IEnumerator> GetSharedMonsterQuestListInfoLogic {
			get { return Invoke_GetSharedMonsterQuestListInfo; }
		}

		public Func<GWAPIDummyServer.GetShopHistoryRequest,IEnumerator> GetShopHistoryLogic {
			get { return Invoke_GetShopHistory; }
		}

		public Func<GWAPIDummyServer.GetSkillsInfoRequest,IEnumerator> GetSkillsInfoLogic {
			// Last entry. Like every accessor here, it returns its member directly with no
			// caching, so each read reflects the current value of Invoke_GetSkillsInfo.
			get { return Invoke_GetSkillsInfo; }
		}
	}
}
