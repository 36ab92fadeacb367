/*
 * Declares plain request classes nested in the dummy server. Each one holds a call's inputs as
 * public fields, followed by a Success delegate typed to the matching response class and an Error
 * delegate of type RpcErrorHandler. The classes have no constructors or methods, so callers fill
 * them with object initializers. Any field left unset keeps its language default: 0 for int, false
 * for bool, and null for strings, lists, nullable ints and both delegates. Nullable int fields let
 * an absent value differ from 0, which plain int fields cannot express. The classes share no state
 * and reference one another only through their response types.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

namespace Solleren.Griffon.Network{

public partial class GWAPIDummyServer : GWAPIInterface{

	/// <summary>
	/// Every request class in this file follows the same layout, with inputs first and then Success
	/// and Error. Here the single input is a plain int, so a request built without NotificationId
	/// holds 0, and that cannot be told apart from a deliberate 0.
	/// </summary>
	public class AcceptGuildMergerRequest{
		public int NotificationId;
		/// <summary>
		/// Success accepts only an AcceptGuildMergerResponse. Like every delegate field here it
		/// stays null until assigned, and invoking it while null throws a NullReferenceException.
		/// </summary>
		public Action<AcceptGuildMergerResponse> Success;
		/// <summary>
		/// Every request here uses the same RpcErrorHandler type for Error, so one handler method
		/// can be assigned to many different requests.
		/// </summary>
		public RpcErrorHandler Error;
	}
	public class AcceptIncomingFriendRequestRequest{
		public int FriendId;
		public Action<AcceptIncomingFriendRequestResponse> Success;
		public RpcErrorHandler Error;
	}
	public class AcceptInvitationRequest{
		public int GuildId;
		public Action<AcceptInvitationResponse> Success;
		public RpcErrorHandler Error;
	}
	/// <summary>
	/// This class carries no inputs, only the two callbacks, as do others such as
	/// CancelMatchMakeRequest and GetUserInfoRequest.
	/// </summary>
	public class AcceptOfferRequest{
		public Action<AcceptOfferResponse> Success;
		public RpcErrorHandler Error;
	}
	public class AcceptQuestRequest{
		/// <summary>
		/// QuestCode is nullable here, unlike the plain int QuestCode in CreateRoomRequest and
		/// ClearStoryQuestRequest, so null and 0 are distinct. Difficulty stays a plain int that
		/// defaults to 0.
		/// </summary>
		public int? QuestCode;
		public int Difficulty;
		public Action<AcceptQuestResponse> Success;
		public RpcErrorHandler Error;
	}
	public class AcceptTransferRequest{
		public int UserId;
		public Action<AcceptTransferResponse> Success;
		public RpcErrorHandler Error;
	}
	public class AnswerEnqueteRequest{
		/// <summary>
		/// Each of the three fields can be left null independently. CreateGuildRequest declares the
		/// same three names as plain ints, which read 0 when not set.
		/// </summary>
		public int? EnqueteAge;
		public int? EnqueteStyle;
		public int? EnqueteTime;
		public Action<AnswerEnqueteResponse> Success;
		public RpcErrorHandler Error;
	}
	public class ApplyGuildMergerRequest{
		/// <summary>
		/// The two int ids are independent, so an initializer that sets only GuildId leaves
		/// NotificationId at 0.
		/// </summary>
		public int GuildId;
		public int NotificationId;
		public Action<ApplyGuildMergerResponse> Success;
		public RpcErrorHandler Error;
	}
	public class ApplyTransferRequest{
		public int GuildId;
		public Action<ApplyTransferResponse> Success;
		public RpcErrorHandler Error;
	}
	public class AppointSuccessorRequest{
		public int UserId;
		public Action<AppointSuccessorResponse> Success;
		public RpcErrorHandler Error;
	}
	public class BanishMemberRequest{
		public int UserId;
		public Action<BanishMemberResponse> Success;
		public RpcErrorHandler Error;
	}
	public class BannersRequest{
		/// <summary>
		/// Source is a plain int with no range check in this class, so any value, including a
		/// negative one, can be stored.
		/// </summary>
		public int Source;
		public Action<BannersResponse> Success;
		public RpcErrorHandler Error;
	}
	public class BuyItemRequest{
		/// <summary>
		/// For example, new BuyItemRequest { Code = 3 } leaves Count at 0. Nothing in this class
		/// rejects a zero or negative Count.
		/// </summary>
		public int Code;
		public int Count;
		public Action<BuyItemResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CancelApplicationGuildMergerRequest{
		public int NotificationId;
		public Action<CancelApplicationGuildMergerResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CancelGuildMergerRequest{
		public int NotificationId;
		public Action<CancelGuildMergerResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CancelMatchMakeRequest{
		public Action<CancelMatchMakeResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CancelTransferRequest{
		public Action<CancelTransferResponse> Success;
		public RpcErrorHandler Error;
	}
	public class ChangeCharacterNameRequest{
		/// <summary>
		/// Name defaults to null, not to an empty string, if the initializer omits it.
		/// </summary>
		public string Name;
		public Action<ChangeCharacterNameResponse> Success;
		public RpcErrorHandler Error;
	}
	public class ChangeJobRequest{
		public int JobCode;
		public Action<ChangeJobResponse> Success;
		public RpcErrorHandler Error;
	}
	public class ChangePushNotificationStatusRequest{
		/// <summary>
		/// A request that sets only PushNotificationType carries Enabled as false, since bool
		/// defaults to false.
		/// </summary>
		public int PushNotificationType;
		public bool Enabled;
		public Action<ChangePushNotificationStatusResponse> Success;
		public RpcErrorHandler Error;
	}
	public class ChangeTrainsRequest{
		/// <summary>
		/// Ticket and Token are separate strings with no link enforced between them, and either may
		/// be null.
		/// </summary>
		public string Ticket;
		public string Token;
		public Action<ChangeTrainsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class ClearStoryQuestRequest{
		public int QuestCode;
		public Action<ClearStoryQuestResponse> Success;
		public RpcErrorHandler Error;
	}
	public class ComebackRequest{
		public Action<ComebackResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CreateBoardRequest{
		public string Title;
		public string Body;
		public Action<CreateBoardResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CreateCharacterRequest{
		/// <summary>
		/// Name, JobCode, Gender and Slot fall back to null or 0 when unset. StateId is the only
		/// nullable field, so it alone can stay null.
		/// </summary>
		public string Name;
		public int JobCode;
		public int Gender;
		public int Slot;
		public int? StateId;
		public Action<CreateCharacterResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CreateGuildBattleRoomRequest{
		/// <summary>
		/// The guild battle, NPC battle, mock battle and PvP room requests share the Name, Feed,
		/// AllowGuildMembers and AllowFriends fields. Only the mock battle and PvP variants add
		/// Rank.
		/// </summary>
		public string Name;
		/// <summary>
		/// All three bools default to false, so a request that sets only Name has every flag off.
		/// </summary>
		public bool Feed;
		public bool AllowGuildMembers;
		public bool AllowFriends;
		public Action<CreateGuildBattleRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CreateGuildRequest{
		public string Name;
		public int EnqueteAge;
		public int EnqueteStyle;
		public int EnqueteTime;
		/// <summary>
		/// CanAutoJoin is false unless the initializer sets it.
		/// </summary>
		public bool CanAutoJoin;
		public Action<CreateGuildResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CreateMockBattleRoomRequest{
		public string Name;
		public bool Feed;
		public bool AllowGuildMembers;
		public bool AllowFriends;
		/// <summary>
		/// Rank is a plain int and is 0 when omitted.
		/// </summary>
		public int Rank;
		public Action<CreateMockBattleRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CreateNpcBattleRoomRequest{
		public string Name;
		public bool Feed;
		public bool AllowGuildMembers;
		public bool AllowFriends;
		public Action<CreateNpcBattleRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CreateNpcBattleTutorialRoomRequest{
		public Action<CreateNpcBattleTutorialRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CreatePvPRoomRequest{
		public string Name;
		public bool Feed;
		public bool AllowGuildMembers;
		public bool AllowFriends;
		public int Rank;
		public Action<CreatePvPRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CreateRoomFromChannelRequest{
		public int QuestCode;
		public int Difficulty;
		/// <summary>
		/// PartyCharacterIds and InviteCharacterIds are lists of nullable ints. Either list may
		/// itself be null and may also hold null entries mixed with ids, and nothing here removes
		/// duplicates.
		/// </summary>
		public List<int?> PartyCharacterIds;
		public int SlotType;
		public List<int?> InviteCharacterIds;
		/// <summary>
		/// Helpquest defaults to false. CreateRoomRequest below has the same fields except
		/// PartyCharacterIds.
		/// </summary>
		public bool Helpquest;
		public Action<CreateRoomFromChannelResponse> Success;
		public RpcErrorHandler Error;
	}
	public class CreateRoomRequest{
		public int QuestCode;
		public int Difficulty;
		public int SlotType;
		public List<int?> InviteCharacterIds;
		public bool Helpquest;
		public Action<CreateRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class DebugDistributeStackedItemRequest{
		/// <summary>
		/// Count is an int, so the largest value it can hold is int.MaxValue, 2147483647.
		/// </summary>
		public int StackedItemCode;
		public int Count;
		public Action<DebugDistributeStackedItemResponse> Success;
		public RpcErrorHandler Error;
	}
	public class DebugJoinGuildBattleRoomRequest{
		public Action<DebugJoinGuildBattleRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class DebugJoinPvPRoomRequest{
		public Action<DebugJoinPvPRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class DebugLoginRequest{
		/// <summary>
		/// Platform is a nullable int, so omitting it leaves null rather than 0. GetTokenRequest
		/// declares the same DeviceSystem, DeviceModel and Platform fields alongside AccountToken
		/// and ContractHash.
		/// </summary>
		public string LoginId;
		public string DeviceSystem;
		public string DeviceModel;
		public int? Platform;
		public Action<DebugLoginResponse> Success;
		public RpcErrorHandler Error;
	}
	public class DebugUpdateUserRequest{
		public string Name;
		public Action<DebugUpdateUserResponse> Success;
		public RpcErrorHandler Error;
	}
	public class DeleteBoardRequest{
		/// <summary>
		/// BoardId is a string here, whereas GetCommentListRequest holds BoardId as an int, so the
		/// two cannot be exchanged without conversion.
		/// </summary>
		public string BoardId;
		public Action<DeleteBoardResponse> Success;
		public RpcErrorHandler Error;
	}
	public class DeleteOutgoingFriendRequestRequest{
		public int FriendId;
		public Action<DeleteOutgoingFriendRequestResponse> Success;
		public RpcErrorHandler Error;
	}
	public class DeletePrefixRequest{
		/// <summary>
		/// Both ints are 0 if unset. GrantPrefixRequest declares the same BaseItemId and PrefixSlot
		/// names, plus MaterialItemId and AuxiliaryItemCode.
		/// </summary>
		public int BaseItemId;
		public int PrefixSlot;
		public Action<DeletePrefixResponse> Success;
		public RpcErrorHandler Error;
	}
	public class DrawLotRequest{
		public int Code;
		public int Count;
		public Action<DrawLotResponse> Success;
		public RpcErrorHandler Error;
	}
	public class EnhanceRequest{
		public int BaseItemId;
		/// <summary>
		/// MaterialItemIds is a List&lt;int&gt;, so it cannot hold null entries, although the list
		/// reference is null until assigned. EvolutionRequest takes a single int MaterialItemId
		/// instead.
		/// </summary>
		public List<int> MaterialItemIds;
		public Action<EnhanceResponse> Success;
		public RpcErrorHandler Error;
	}
	public class EnterAtomRequest{
		/// <summary>
		/// CampaignId and SerialCode are independent strings, each null when omitted.
		/// </summary>
		public string CampaignId;
		public string SerialCode;
		public Action<EnterAtomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class EquipCostumeItemRequest{
		/// <summary>
		/// EquipCostumeItemRequest and EquipItemRequest have identical inputs, so they differ only
		/// in the response type their Success callback accepts.
		/// </summary>
		public int ItemId;
		public int EquipSlot;
		public Action<EquipCostumeItemResponse> Success;
		public RpcErrorHandler Error;
	}
	public class EquipItemRequest{
		public int ItemId;
		public int EquipSlot;
		public Action<EquipItemResponse> Success;
		public RpcErrorHandler Error;
	}
	public class EventRequest{
		/// <summary>
		/// Param is one string, and this class places no limit on its length or content.
		/// </summary>
		public string Param;
		public Action<EventResponse> Success;
		public RpcErrorHandler Error;
	}
	public class EvolutionRequest{
		public int BaseItemId;
		public int MaterialItemId;
		public Action<EvolutionResponse> Success;
		public RpcErrorHandler Error;
	}
	public class ExchangeItemRequest{
		public int Code;
		public Action<ExchangeItemResponse> Success;
		public RpcErrorHandler Error;
	}
	public class ExecuteCrystalRequest{
		public int BaseItemId;
		/// <summary>
		/// CrystalCount defaults to 0 when only BaseItemId is set.
		/// </summary>
		public int CrystalCount;
		public Action<ExecuteCrystalResponse> Success;
		public RpcErrorHandler Error;
	}
	public class ExitRoomRequest{
		public Action<ExitRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class FlashnewsRequest{
		public Action<FlashnewsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetAcceptableQuestsRequest{
		/// <summary>
		/// CharacterIds holds non-nullable ints. AreaCode and Difficulty read 0 unless set.
		/// </summary>
		public int AreaCode;
		public int Difficulty;
		public List<int> CharacterIds;
		public Action<GetAcceptableQuestsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetAchievementsRequest{
		public Action<GetAchievementsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetAvailableBillingsForAndroidRequest{
		public Action<GetAvailableBillingsForAndroidResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetAvatarItemsRequest{
		public Action<GetAvatarItemsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetBoardListRequest{
		public Action<GetBoardListResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetCampaignRankingRequest{
		/// <summary>
		/// CampaignCode may be left null. GetEventQuestStatusRequest declares the same nullable
		/// field.
		/// </summary>
		public int? CampaignCode;
		public Action<GetCampaignRankingResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetChannelListRequest{
		public int? Kind;
		public Action<GetChannelListResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetCharacterInfosRequest{
		/// <summary>
		/// CharacterId and UserId are independent nullables, so a request may set either, both or
		/// neither. This class does not force a choice.
		/// </summary>
		public int? CharacterId;
		public int? UserId;
		public Action<GetCharacterInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetCommentListRequest{
		public int BoardId;
		public Action<GetCommentListResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetEventMonsterInfoRequest{
		public Action<GetEventMonsterInfoResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetEventQuestStatusRequest{
		public int? CampaignCode;
		public Action<GetEventQuestStatusResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetExchangeHistoryRequest{
		public int ExchangeCode;
		public Action<GetExchangeHistoryResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetExchangeStockInfosRequest{
		public int ExchangeCode;
		public Action<GetExchangeStockInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetFeedInfosRequest{
		/// <summary>
		/// FeedKind is a list of nullable ints, so it can carry several values and also null
		/// entries.
		/// </summary>
		public List<int?> FeedKind;
		public Action<GetFeedInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetFriendListRequest{
		public Action<GetFriendListResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetGuildBattleRoomInfosRequest{
		public Action<GetGuildBattleRoomInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetGuildBattleStatusRequest{
		public int? GuildBattleCode;
		public Action<GetGuildBattleStatusResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetGuildInfoRequest{
		public int? GuildId;
		public Action<GetGuildInfoResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetGuildInfoToMergeRequest{
		public Action<GetGuildInfoToMergeResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetGuildMembersRequest{
		public int? QuestCode;
		public int Difficulty;
		public Action<GetGuildMembersResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetGuildRankingRequest{
		/// <summary>
		/// GetGuildRankingRequest and GetUserRankingRequest share the fields RankingType,
		/// RankingTerm, Target, Page and Focus, each 0 unless set. GetUserPvpRankingRequest keeps
		/// only RankingTerm and Focus.
		/// </summary>
		public int RankingType;
		public int RankingTerm;
		public int Target;
		public int Page;
		public int Focus;
		public Action<GetGuildRankingResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetGuildRecruitmentsRequest{
		public int SortKey;
		public Action<GetGuildRecruitmentsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetHelpableRoomExistenceRequest{
		public Action<GetHelpableRoomExistenceResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetIncomingFriendRequestsRequest{
		public Action<GetIncomingFriendRequestsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetInventoryRequest{
		public Action<GetInventoryResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetInvitationStatusRequest{
		public Action<GetInvitationStatusResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetLoginAnnouncementInfosRequest{
		public Action<GetLoginAnnouncementInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetLotHistoryRequest{
		public Action<GetLotHistoryResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetLotteryInfoRequest{
		/// <summary>
		/// These are two fixed int fields rather than a list, so exactly two codes fit, and an
		/// unset one reads 0.
		/// </summary>
		public int LotteryCode1;
		public int LotteryCode2;
		public Action<GetLotteryInfoResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetMemberInfosRequest{
		/// <summary>
		/// A null UserIds list is distinct from an empty one. GetNotFriendListRequest declares the
		/// same field.
		/// </summary>
		public List<int> UserIds;
		public Action<GetMemberInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetMockBattleInfosRequest{
		public Action<GetMockBattleInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetMockBattleRoomInfosRequest{
		public Action<GetMockBattleRoomInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetNewGuildFeedInfosRequest{
		/// <summary>
		/// LastGotAt can be null as distinct from 0. GetNewLobbyFeedInfosRequest declares the same
		/// field.
		/// </summary>
		public int? LastGotAt;
		public Action<GetNewGuildFeedInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetNewLobbyFeedInfosRequest{
		public int? LastGotAt;
		public Action<GetNewLobbyFeedInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetNotFriendListRequest{
		public List<int> UserIds;
		public Action<GetNotFriendListResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetNotificationInfosRequest{
		public Action<GetNotificationInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetNpcBattleRoomInfosRequest{
		public Action<GetNpcBattleRoomInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetOtherUserInfoRequest{
		public int UserId;
		public Action<GetOtherUserInfoResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetOutgoingFriendRequestsRequest{
		public Action<GetOutgoingFriendRequestsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetPassiveSkillListRequest{
		public Action<GetPassiveSkillListResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetPushNotificationStatusesRequest{
		public Action<GetPushNotificationStatusesResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetPvpGuildTermRecordInfosRequest{
		public Action<GetPvpGuildTermRecordInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetPvPRoomCountByRankRequest{
		public Action<GetPvPRoomCountByRankResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetPvPRoomInfosRequest{
		public int Rank;
		public Action<GetPvPRoomInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetPvpRoomRecordInfosRequest{
		public int SessionHour;
		public Action<GetPvpRoomRecordInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetQuestsRequest{
		/// <summary>
		/// GetQuestsRequest and GetWaitingRoomQuestsRequest have identical inputs. QuestCodes and
		/// Difficulties are separate lists, and no rule here ties their lengths together.
		/// </summary>
		public int? AreaId;
		public int? Kind;
		public List<int?> QuestCodes;
		public List<int?> Difficulties;
		public Action<GetQuestsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetReceivedMailInfosRequest{
		public int MailCategory;
		public Action<GetReceivedMailInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetSchedulesRequest{
		public Action<GetSchedulesResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetSentMailInfosRequest{
		public Action<GetSentMailInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetSharedLotHistoryRequest{
		public Action<GetSharedLotHistoryResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetSharedMonsterBossHpRequest{
		public int QuestCode;
		public int Difficulty;
		public Action<GetSharedMonsterBossHpResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetSharedMonsterCampaignTimeRequest{
		public Action<GetSharedMonsterCampaignTimeResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetSharedMonsterQuestListInfoRequest{
		public Action<GetSharedMonsterQuestListInfoResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetShopHistoryRequest{
		public Action<GetShopHistoryResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetSkillsInfoRequest{
		/// <summary>
		/// Either nullable field can be left null independently of the other.
		/// </summary>
		public int? CharacterId;
		public int? JobCode;
		public Action<GetSkillsInfoResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetStockInfosRequest{
		public Action<GetStockInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetStoneDetailRequest{
		public Action<GetStoneDetailResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetSwitchableCharacterInfosRequest{
		public Action<GetSwitchableCharacterInfosResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetTicketRequest{
		public Action<GetTicketResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetTodayPvpRankingRequest{
		public Action<GetTodayPvpRankingResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetTokenRequest{
		/// <summary>
		/// AccountToken and ContractHash are stored exactly as assigned. This class neither
		/// validates nor transforms them.
		/// </summary>
		public string AccountToken;
		public string DeviceSystem;
		public string DeviceModel;
		public string ContractHash;
		public int? Platform;
		public Action<GetTokenResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetUncheckedMailCountRequest{
		public Action<GetUncheckedMailCountResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetUserInfoRequest{
		public Action<GetUserInfoResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetUserPvpRankingRequest{
		public int RankingTerm;
		public int Focus;
		public Action<GetUserPvpRankingResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetUserRankingRequest{
		public int RankingType;
		public int RankingTerm;
		public int Target;
		public int Page;
		public int Focus;
		public Action<GetUserRankingResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GetWaitingRoomQuestsRequest{
		public int? AreaId;
		public int? Kind;
		public List<int?> QuestCodes;
		public List<int?> Difficulties;
		public Action<GetWaitingRoomQuestsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class GrantPrefixRequest{
		public int BaseItemId;
		public int MaterialItemId;
		public int PrefixSlot;
		/// <summary>
		/// AuxiliaryItemCode is the only nullable field here, so it can stay null while the three
		/// int fields read 0 when unset.
		/// </summary>
		public int? AuxiliaryItemCode;
		public Action<GrantPrefixResponse> Success;
		public RpcErrorHandler Error;
	}
	public class InformationRequest{
		public Action<InformationResponse> Success;
		public RpcErrorHandler Error;
	}
	public class InviteCharactersToRoomRequest{
		/// <summary>
		/// SlotType and InviteCharacterIds match the fields of the same names in CreateRoomRequest,
		/// paired here with RoomId.
		/// </summary>
		public int RoomId;
		public int SlotType;
		public List<int?> InviteCharacterIds;
		public Action<InviteCharactersToRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class JoinGuildBattleRoomRequest{
		/// <summary>
		/// The guild battle, mock battle, NPC battle and PvP join requests each hold only an int
		/// RoomId. JoinRoomRequest takes a NotificationId instead.
		/// </summary>
		public int RoomId;
		public Action<JoinGuildBattleRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class JoinMockBattleRoomRequest{
		public int RoomId;
		public Action<JoinMockBattleRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class JoinNpcBattleRoomRequest{
		public int RoomId;
		public Action<JoinNpcBattleRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class JoinPvPRoomRequest{
		public int RoomId;
		public Action<JoinPvPRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class JoinRoomRequest{
		public int NotificationId;
		public Action<JoinRoomResponse> Success;
		public RpcErrorHandler Error;
	}
	public class JoinToChannelRequest{
		/// <summary>
		/// A request that sets only Kind leaves Number at 0. GetChannelListRequest holds Kind as a
		/// nullable int instead.
		/// </summary>
		public int Kind;
		public int Number;
		public Action<JoinToChannelResponse> Success;
		public RpcErrorHandler Error;
	}
	public class JoinToGuildChannelRequest{
		public Action<JoinToGuildChannelResponse> Success;
		public RpcErrorHandler Error;
	}
	public class JoinToLobbyChannelRequest{
		public Action<JoinToLobbyChannelResponse> Success;
		public RpcErrorHandler Error;
	}
	public class LearnSkillRequest{
		/// <summary>
		/// SkillCode and SkillLevel both default to 0.
		/// </summary>
		public int SkillCode;
		public int SkillLevel;
		public Action<LearnSkillResponse> Success;
		public RpcErrorHandler Error;
	}
	public class LeaveGuildRequest{
		public Action<LeaveGuildResponse> Success;
		public RpcErrorHandler Error;
	}
	public class LockInventoryRequest{
		public int ItemId;
		/// <summary>
		/// Because Locked is a bool, the same request type can either set or clear the flag for
		/// ItemId.
		/// </summary>
		public bool Locked;
		public Action<LockInventoryResponse> Success;
		public RpcErrorHandler Error;
	}
	public class LockReceivedMailsRequest{
		/// <summary>
		/// ReceivedMailIds here and SentMailIds below are List&lt;int&gt; fields, each null until
		/// assigned.
		/// </summary>
		public List<int> ReceivedMailIds;
		public Action<LockReceivedMailsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class LockSentMailsRequest{
		public List<int> SentMailIds;
		public Action<LockSentMailsResponse> Success;
		public RpcErrorHandler Error;
	}
	public class LoginUserRequest{
		public Action<LoginUserResponse> Success;
		public RpcErrorHandler Error;
	}
	public class MarkAsReadRequest{
		public int NotificationId;
		public Action<MarkAsReadResponse> Success;
		public RpcErrorHandler Error;
	}
	public class MarkLoginAnnouncementAsReadRequest{
		public int LoginAnnouncementId;
		public Action<MarkLoginAnnouncementAsReadResponse> Success;
		public RpcErrorHandler Error;
	}
	public class MatchGuildRequest{
		/// <summary>
		/// MasterAllianceCode and GuildId are independent nullables, so either can be omitted.
		/// </summary>
		public int? MasterAllianceCode;
		public int? GuildId;
		public Action<MatchGuildResponse> Success;
		public RpcErrorHandler Error;
	}
	public partial class MatchingHistoryRequest{
		/// <summary>
		/// MatchingHistoryRequest is the only request class in this file declared partial, so the
		/// compiler merges any other partial declaration of the same name into this type. This
		/// declaration holds just the two callbacks.
		/// </summary>
		public Action<MatchingHistoryResponse> Success;
		public RpcErrorHandler Error;
	}
}
}
