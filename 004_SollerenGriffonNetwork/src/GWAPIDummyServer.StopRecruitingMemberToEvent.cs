/*
 * Lets any one API call be answered by a substituted delegate while the other calls pass through
 * to the wrapped _api object. Each method checks its own ...Logic delegate when it is called. If
 * the delegate is set, the arguments, the success callback and the resolved error handler are
 * packed into a matching ...Request object and passed to it. Otherwise the same arguments go to
 * the same-named method of _api. Both paths turn a null error callback into ErrorHandler, and only
 * the _api path receives throwIfCancelRequested and reportProgress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network
{
    public partial class GWAPIDummyServer : GWAPIInterface
    {
        /// <summary>
        /// The conditional evaluates only one branch. When the override is set, the request object
        /// is built and _api.StopRecruitingMember is never called. When it is null, no request
        /// object is created at all. Example: with error null and the override set, the request's
        /// Error holds ErrorHandler; with a non-null error it holds that callback unchanged. This
        /// method does not iterate the enumerator it returns; the caller drives it.
        /// </summary>
        public IEnumerator StopRecruitingMember(System.Action<StopRecruitingMemberResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return StopRecruitingMemberLogic != null ? StopRecruitingMemberLogic(new StopRecruitingMemberRequest() { Success = success, Error = error != null ? error : ErrorHandler }) : _api.StopRecruitingMember(success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// registrationId is forwarded unchanged on both paths. This method does not check it for
        /// null or empty, so any such case reaches the override or _api as given.
        /// </summary>
        public IEnumerator UpdateAndroidRegistrationId(string registrationId, System.Action<UpdateAndroidRegistrationIdResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return UpdateAndroidRegistrationIdLogic != null ? UpdateAndroidRegistrationIdLogic(new UpdateAndroidRegistrationIdRequest() { RegistrationId = registrationId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.UpdateAndroidRegistrationId(registrationId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// The argument lands in the request's Uuid property, whose casing differs from the method
        /// name. Code that reads the request inside an override must use Uuid.
        /// </summary>
        public IEnumerator UpdateCaRewardUUID(string uuid, System.Action<UpdateCaRewardUUIDResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return UpdateCaRewardUUIDLogic != null ? UpdateCaRewardUUIDLogic(new UpdateCaRewardUUIDRequest() { Uuid = uuid, Success = success, Error = error != null ? error : ErrorHandler }) : _api.UpdateCaRewardUUID(uuid, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// UpdateTicketTokenLogic is read on every call, so setting or clearing it between calls
        /// changes where later calls go. An enumerator already returned keeps the path that was
        /// chosen when it was created.
        /// </summary>
        public IEnumerator UpdateTicketToken(string token, System.Action<UpdateTicketTokenResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return UpdateTicketTokenLogic != null ? UpdateTicketTokenLogic(new UpdateTicketTokenRequest() { Token = token, Success = success, Error = error != null ? error : ErrorHandler }) : _api.UpdateTicketToken(token, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// The three ints keep the same positional order on both paths, and swapping them would
        /// still compile because all are int. Example: Version(1, 2, 3, ...) gives Major=1,
        /// Minor=2, Revision=3 on the request, or calls _api.Version(1, 2, 3, ...).
        /// </summary>
        public IEnumerator Version(int major, int minor, int revision, System.Action<VersionResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return VersionLogic != null ? VersionLogic(new VersionRequest() { Major = major, Minor = minor, Revision = revision, Success = success, Error = error != null ? error : ErrorHandler }) : _api.Version(major, minor, revision, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Only a notificationId is sent. CancelGuildMerger and CancelApplicationGuildMerger have
        /// the same shape, while ApplyGuildMerger also takes a guildId.
        /// </summary>
        public IEnumerator AcceptGuildMerger(int notificationId, System.Action<AcceptGuildMergerResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return AcceptGuildMergerLogic != null ? AcceptGuildMergerLogic(new AcceptGuildMergerRequest() { NotificationId = notificationId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.AcceptGuildMerger(notificationId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// The request type name is the method name with Request appended, even though the name
        /// already ends in Request, which gives AcceptIncomingFriendRequestRequest.
        /// </summary>
        public IEnumerator AcceptIncomingFriendRequest(int friendId, System.Action<AcceptIncomingFriendRequestResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return AcceptIncomingFriendRequestLogic != null ? AcceptIncomingFriendRequestLogic(new AcceptIncomingFriendRequestRequest() { FriendId = friendId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.AcceptIncomingFriendRequest(friendId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// guildId is copied into GuildId. No other state of this class goes into the request
        /// beyond the callbacks.
        /// </summary>
        public IEnumerator AcceptInvitation(int guildId, System.Action<AcceptInvitationResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return AcceptInvitationLogic != null ? AcceptInvitationLogic(new AcceptInvitationRequest() { GuildId = guildId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.AcceptInvitation(guildId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// There is no payload, so the request carries only Success and Error. An override can
        /// respond only through those callbacks or through the enumerator it returns.
        /// </summary>
        public IEnumerator AcceptOffer(System.Action<AcceptOfferResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return AcceptOfferLogic != null ? AcceptOfferLogic(new AcceptOfferRequest() { Success = success, Error = error != null ? error : ErrorHandler }) : _api.AcceptOffer(success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// questCode is int?, so null passes through to QuestCode or to _api unchanged, while
        /// difficulty is always a value. Example: AcceptQuest(null, 2, ...) gives QuestCode=null
        /// and Difficulty=2. ClearStoryQuest and CreateRoom take a non-nullable questCode instead.
        /// </summary>
        public IEnumerator AcceptQuest(int? questCode, int difficulty, System.Action<AcceptQuestResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return AcceptQuestLogic != null ? AcceptQuestLogic(new AcceptQuestRequest() { QuestCode = questCode, Difficulty = difficulty, Success = success, Error = error != null ? error : ErrorHandler }) : _api.AcceptQuest(questCode, difficulty, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// userId goes into UserId. AppointSuccessor and BanishMember use the same single-int
        /// request shape, each with its own override delegate.
        /// </summary>
        public IEnumerator AcceptTransfer(int userId, System.Action<AcceptTransferResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return AcceptTransferLogic != null ? AcceptTransferLogic(new AcceptTransferRequest() { UserId = userId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.AcceptTransfer(userId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// The three nullable ints are independent, so any subset may be null, and each one is
        /// forwarded as given. CreateGuild takes the same three values as non-nullable ints.
        /// </summary>
        public IEnumerator AnswerEnquete(int? enqueteAge, int? enqueteStyle, int? enqueteTime, System.Action<AnswerEnqueteResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return AnswerEnqueteLogic != null ? AnswerEnqueteLogic(new AnswerEnqueteRequest() { EnqueteAge = enqueteAge, EnqueteStyle = enqueteStyle, EnqueteTime = enqueteTime, Success = success, Error = error != null ? error : ErrorHandler }) : _api.AnswerEnquete(enqueteAge, enqueteStyle, enqueteTime, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// guildId comes before notificationId in the _api call. Both are int, so the order must
        /// stay in step with _api.ApplyGuildMerger's parameter list.
        /// </summary>
        public IEnumerator ApplyGuildMerger(int guildId, int notificationId, System.Action<ApplyGuildMergerResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return ApplyGuildMergerLogic != null ? ApplyGuildMergerLogic(new ApplyGuildMergerRequest() { GuildId = guildId, NotificationId = notificationId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.ApplyGuildMerger(guildId, notificationId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Only a guildId is sent. CancelTransfer takes no arguments, and AcceptTransfer takes a
        /// userId instead.
        /// </summary>
        public IEnumerator ApplyTransfer(int guildId, System.Action<ApplyTransferResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return ApplyTransferLogic != null ? ApplyTransferLogic(new ApplyTransferRequest() { GuildId = guildId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.ApplyTransfer(guildId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// userId is passed straight through. This method does no check that it names a member.
        /// </summary>
        public IEnumerator AppointSuccessor(int userId, System.Action<AppointSuccessorResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return AppointSuccessorLogic != null ? AppointSuccessorLogic(new AppointSuccessorRequest() { UserId = userId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.AppointSuccessor(userId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Same shape as AppointSuccessor, but routed through its own BanishMemberLogic delegate.
        /// Overriding one does not affect the other.
        /// </summary>
        public IEnumerator BanishMember(int userId, System.Action<BanishMemberResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return BanishMemberLogic != null ? BanishMemberLogic(new BanishMemberRequest() { UserId = userId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.BanishMember(userId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// code and count are forwarded without any range check. A zero or negative count reaches
        /// the override or _api unchanged.
        /// </summary>
        public IEnumerator BuyItem(int code, int count, System.Action<BuyItemResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return BuyItemLogic != null ? BuyItemLogic(new BuyItemRequest() { Code = code, Count = count, Success = success, Error = error != null ? error : ErrorHandler }) : _api.BuyItem(code, count, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Takes only the notificationId, like CancelGuildMerger, but uses its own request type and
        /// its own override delegate.
        /// </summary>
        public IEnumerator CancelApplicationGuildMerger(int notificationId, System.Action<CancelApplicationGuildMergerResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CancelApplicationGuildMergerLogic != null ? CancelApplicationGuildMergerLogic(new CancelApplicationGuildMergerRequest() { NotificationId = notificationId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.CancelApplicationGuildMerger(notificationId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// notificationId goes into NotificationId. When the delegate is null, the call goes
        /// straight to _api.CancelGuildMerger.
        /// </summary>
        public IEnumerator CancelGuildMerger(int notificationId, System.Action<CancelGuildMergerResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CancelGuildMergerLogic != null ? CancelGuildMergerLogic(new CancelGuildMergerRequest() { NotificationId = notificationId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.CancelGuildMerger(notificationId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// There are no arguments, so the request carries only the callbacks. The cancellation hook
        /// and the progress reporter still reach _api on the pass-through path.
        /// </summary>
        public IEnumerator CancelMatchMake(System.Action<CancelMatchMakeResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CancelMatchMakeLogic != null ? CancelMatchMakeLogic(new CancelMatchMakeRequest() { Success = success, Error = error != null ? error : ErrorHandler }) : _api.CancelMatchMake(success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// No payload. The route is chosen only by whether CancelTransferLogic is null at the time
        /// of the call.
        /// </summary>
        public IEnumerator CancelTransfer(System.Action<CancelTransferResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CancelTransferLogic != null ? CancelTransferLogic(new CancelTransferRequest() { Success = success, Error = error != null ? error : ErrorHandler }) : _api.CancelTransfer(success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// name is forwarded exactly as given, with no trimming, null check or length check in this
        /// method.
        /// </summary>
        public IEnumerator ChangeCharacterName(string name, System.Action<ChangeCharacterNameResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return ChangeCharacterNameLogic != null ? ChangeCharacterNameLogic(new ChangeCharacterNameRequest() { Name = name, Success = success, Error = error != null ? error : ErrorHandler }) : _api.ChangeCharacterName(name, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// jobCode is a plain int copied into JobCode. This method keeps no record of the previous
        /// value.
        /// </summary>
        public IEnumerator ChangeJob(int jobCode, System.Action<ChangeJobResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return ChangeJobLogic != null ? ChangeJobLogic(new ChangeJobRequest() { JobCode = jobCode, Success = success, Error = error != null ? error : ErrorHandler }) : _api.ChangeJob(jobCode, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// questCode here is a non-nullable int, unlike AcceptQuest, so a caller cannot send a
        /// missing quest code through this method.
        /// </summary>
        public IEnumerator ClearStoryQuest(int questCode, System.Action<ClearStoryQuestResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return ClearStoryQuestLogic != null ? ClearStoryQuestLogic(new ClearStoryQuestRequest() { QuestCode = questCode, Success = success, Error = error != null ? error : ErrorHandler }) : _api.ClearStoryQuest(questCode, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// No arguments. The override receives only Success and the resolved Error.
        /// </summary>
        public IEnumerator Comeback(System.Action<ComebackResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return ComebackLogic != null ? ComebackLogic(new ComebackRequest() { Success = success, Error = error != null ? error : ErrorHandler }) : _api.Comeback(success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// title and body keep their order on both paths. Both are strings, so swapping them would
        /// still compile unnoticed.
        /// </summary>
        public IEnumerator CreateBoard(string title, string body, System.Action<CreateBoardResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CreateBoardLogic != null ? CreateBoardLogic(new CreateBoardRequest() { Title = title, Body = body, Success = success, Error = error != null ? error : ErrorHandler }) : _api.CreateBoard(title, body, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Four required values and one nullable stateId are sent. Example: CreateCharacter("A", 1,
        /// 0, 2, null, ...) gives Name="A", JobCode=1, Gender=0, Slot=2 and StateId=null.
        /// </summary>
        public IEnumerator CreateCharacter(string name, int jobCode, int gender, int slot, int? stateId, System.Action<CreateCharacterResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CreateCharacterLogic != null ? CreateCharacterLogic(new CreateCharacterRequest() { Name = name, JobCode = jobCode, Gender = gender, Slot = slot, StateId = stateId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.CreateCharacter(name, jobCode, gender, slot, stateId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// The three survey-style ints are required here, unlike AnswerEnquete. canAutoJoin is
        /// passed as a plain bool on both paths.
        /// </summary>
        public IEnumerator CreateGuild(string name, int enqueteAge, int enqueteStyle, int enqueteTime, bool canAutoJoin, System.Action<CreateGuildResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CreateGuildLogic != null ? CreateGuildLogic(new CreateGuildRequest() { Name = name, EnqueteAge = enqueteAge, EnqueteStyle = enqueteStyle, EnqueteTime = enqueteTime, CanAutoJoin = canAutoJoin, Success = success, Error = error != null ? error : ErrorHandler }) : _api.CreateGuild(name, enqueteAge, enqueteStyle, enqueteTime, canAutoJoin, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// feed, allowGuildMembers and allowFriends are three bools in a row. Their order must
        /// match _api.CreateGuildBattleRoom, since a swap would compile.
        /// </summary>
        public IEnumerator CreateGuildBattleRoom(string name, bool feed, bool allowGuildMembers, bool allowFriends, System.Action<CreateGuildBattleRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CreateGuildBattleRoomLogic != null ? CreateGuildBattleRoomLogic(new CreateGuildBattleRoomRequest() { Name = name, Feed = feed, AllowGuildMembers = allowGuildMembers, AllowFriends = allowFriends, Success = success, Error = error != null ? error : ErrorHandler }) : _api.CreateGuildBattleRoom(name, feed, allowGuildMembers, allowFriends, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Same flags as CreateGuildBattleRoom plus a trailing rank int, which is copied into Rank.
        /// </summary>
        public IEnumerator CreateMockBattleRoom(string name, bool feed, bool allowGuildMembers, bool allowFriends, int rank, System.Action<CreateMockBattleRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CreateMockBattleRoomLogic != null ? CreateMockBattleRoomLogic(new CreateMockBattleRoomRequest() { Name = name, Feed = feed, AllowGuildMembers = allowGuildMembers, AllowFriends = allowFriends, Rank = rank, Success = success, Error = error != null ? error : ErrorHandler }) : _api.CreateMockBattleRoom(name, feed, allowGuildMembers, allowFriends, rank, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Same parameter shape as CreateGuildBattleRoom, but routed through its own delegate and
        /// request type.
        /// </summary>
        public IEnumerator CreateNpcBattleRoom(string name, bool feed, bool allowGuildMembers, bool allowFriends, System.Action<CreateNpcBattleRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CreateNpcBattleRoomLogic != null ? CreateNpcBattleRoomLogic(new CreateNpcBattleRoomRequest() { Name = name, Feed = feed, AllowGuildMembers = allowGuildMembers, AllowFriends = allowFriends, Success = success, Error = error != null ? error : ErrorHandler }) : _api.CreateNpcBattleRoom(name, feed, allowGuildMembers, allowFriends, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// No arguments. This is one of several no-payload calls whose request carries only the
        /// callbacks.
        /// </summary>
        public IEnumerator CreateNpcBattleTutorialRoom(System.Action<CreateNpcBattleTutorialRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CreateNpcBattleTutorialRoomLogic != null ? CreateNpcBattleTutorialRoomLogic(new CreateNpcBattleTutorialRoomRequest() { Success = success, Error = error != null ? error : ErrorHandler }) : _api.CreateNpcBattleTutorialRoom(success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Same shape as CreateMockBattleRoom, with the three bools followed by rank. This call
        /// uses CreatePvPRoomLogic as its own override.
        /// </summary>
        public IEnumerator CreatePvPRoom(string name, bool feed, bool allowGuildMembers, bool allowFriends, int rank, System.Action<CreatePvPRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CreatePvPRoomLogic != null ? CreatePvPRoomLogic(new CreatePvPRoomRequest() { Name = name, Feed = feed, AllowGuildMembers = allowGuildMembers, AllowFriends = allowFriends, Rank = rank, Success = success, Error = error != null ? error : ErrorHandler }) : _api.CreatePvPRoom(name, feed, allowGuildMembers, allowFriends, rank, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// inviteCharacterIds is handed over as given, with no copy or null check in this method.
        /// Its elements are int?, so individual entries may be null.
        /// </summary>
        public IEnumerator CreateRoom(int questCode, int difficulty, int slotType, List<int?> inviteCharacterIds, bool helpquest, System.Action<CreateRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CreateRoomLogic != null ? CreateRoomLogic(new CreateRoomRequest() { QuestCode = questCode, Difficulty = difficulty, SlotType = slotType, InviteCharacterIds = inviteCharacterIds, Helpquest = helpquest, Success = success, Error = error != null ? error : ErrorHandler }) : _api.CreateRoom(questCode, difficulty, slotType, inviteCharacterIds, helpquest, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// partyCharacterIds comes before slotType and inviteCharacterIds comes after it. Both
        /// lists keep these positions on both paths, and neither is copied or checked here.
        /// </summary>
        public IEnumerator CreateRoomFromChannel(int questCode, int difficulty, List<int?> partyCharacterIds, int slotType, List<int?> inviteCharacterIds, bool helpquest, System.Action<CreateRoomFromChannelResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return CreateRoomFromChannelLogic != null ? CreateRoomFromChannelLogic(new CreateRoomFromChannelRequest() { QuestCode = questCode, Difficulty = difficulty, PartyCharacterIds = partyCharacterIds, SlotType = slotType, InviteCharacterIds = inviteCharacterIds, Helpquest = helpquest, Success = success, Error = error != null ? error : ErrorHandler }) : _api.CreateRoomFromChannel(questCode, difficulty, partyCharacterIds, slotType, inviteCharacterIds, helpquest, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// stackedItemCode and count are forwarded without validation, in the same two-int shape as
        /// BuyItem and DrawLot.
        /// </summary>
        public IEnumerator DebugDistributeStackedItem(int stackedItemCode, int count, System.Action<DebugDistributeStackedItemResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return DebugDistributeStackedItemLogic != null ? DebugDistributeStackedItemLogic(new DebugDistributeStackedItemRequest() { StackedItemCode = stackedItemCode, Count = count, Success = success, Error = error != null ? error : ErrorHandler }) : _api.DebugDistributeStackedItem(stackedItemCode, count, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// No payload. As in every method here, an override cannot see throwIfCancelRequested or
        /// reportProgress.
        /// </summary>
        public IEnumerator DebugJoinGuildBattleRoom(System.Action<DebugJoinGuildBattleRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return DebugJoinGuildBattleRoomLogic != null ? DebugJoinGuildBattleRoomLogic(new DebugJoinGuildBattleRoomRequest() { Success = success, Error = error != null ? error : ErrorHandler }) : _api.DebugJoinGuildBattleRoom(success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Mirrors DebugJoinGuildBattleRoom through a separate DebugJoinPvPRoomLogic delegate.
        /// </summary>
        public IEnumerator DebugJoinPvPRoom(System.Action<DebugJoinPvPRoomResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return DebugJoinPvPRoomLogic != null ? DebugJoinPvPRoomLogic(new DebugJoinPvPRoomRequest() { Success = success, Error = error != null ? error : ErrorHandler }) : _api.DebugJoinPvPRoom(success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Three strings and a nullable platform are sent. A null platform reaches Platform or
        /// _api.DebugLogin unchanged.
        /// </summary>
        public IEnumerator DebugLogin(string loginId, string deviceSystem, string deviceModel, int? platform, System.Action<DebugLoginResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return DebugLoginLogic != null ? DebugLoginLogic(new DebugLoginRequest() { LoginId = loginId, DeviceSystem = deviceSystem, DeviceModel = deviceModel, Platform = platform, Success = success, Error = error != null ? error : ErrorHandler }) : _api.DebugLogin(loginId, deviceSystem, deviceModel, platform, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// name is forwarded exactly as given, into the request's Name property.
        /// </summary>
        public IEnumerator DebugUpdateUser(string name, System.Action<DebugUpdateUserResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return DebugUpdateUserLogic != null ? DebugUpdateUserLogic(new DebugUpdateUserRequest() { Name = name, Success = success, Error = error != null ? error : ErrorHandler }) : _api.DebugUpdateUser(name, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Boards are identified by a string boardId here, not an int. It is passed through
        /// unchecked.
        /// </summary>
        public IEnumerator DeleteBoard(string boardId, System.Action<DeleteBoardResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return DeleteBoardLogic != null ? DeleteBoardLogic(new DeleteBoardRequest() { BoardId = boardId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.DeleteBoard(boardId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// The request type again has Request appended to a name ending in Request, giving
        /// DeleteOutgoingFriendRequestRequest. friendId goes into FriendId.
        /// </summary>
        public IEnumerator DeleteOutgoingFriendRequest(int friendId, System.Action<DeleteOutgoingFriendRequestResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return DeleteOutgoingFriendRequestLogic != null ? DeleteOutgoingFriendRequestLogic(new DeleteOutgoingFriendRequestRequest() { FriendId = friendId, Success = success, Error = error != null ? error : ErrorHandler }) : _api.DeleteOutgoingFriendRequest(friendId, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// baseItemId and prefixSlot are both ints. Their order must stay aligned with
        /// _api.DeletePrefix.
        /// </summary>
        public IEnumerator DeletePrefix(int baseItemId, int prefixSlot, System.Action<DeletePrefixResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return DeletePrefixLogic != null ? DeletePrefixLogic(new DeletePrefixRequest() { BaseItemId = baseItemId, PrefixSlot = prefixSlot, Success = success, Error = error != null ? error : ErrorHandler }) : _api.DeletePrefix(baseItemId, prefixSlot, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Same code-and-count shape as BuyItem, with no bounds check on count in this method.
        /// </summary>
        public IEnumerator DrawLot(int code, int count, System.Action<DrawLotResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return DrawLotLogic != null ? DrawLotLogic(new DrawLotRequest() { Code = code, Count = count, Success = success, Error = error != null ? error : ErrorHandler }) : _api.DrawLot(code, count, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// materialItemIds is a List&lt;int&gt;, so its entries cannot be null, unlike the
        /// List&lt;int?&gt; parameters of the room calls. The list is passed on without a copy in
        /// this method.
        /// </summary>
        public IEnumerator Enhance(int baseItemId, List<int> materialItemIds, System.Action<EnhanceResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return EnhanceLogic != null ? EnhanceLogic(new EnhanceRequest() { BaseItemId = baseItemId, MaterialItemIds = materialItemIds, Success = success, Error = error != null ? error : ErrorHandler }) : _api.Enhance(baseItemId, materialItemIds, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// Same shape as EquipItem but with a separate delegate, so overriding one does not change
        /// how the other is routed.
        /// </summary>
        public IEnumerator EquipCostumeItem(int itemId, int equipSlot, System.Action<EquipCostumeItemResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return EquipCostumeItemLogic != null ? EquipCostumeItemLogic(new EquipCostumeItemRequest() { ItemId = itemId, EquipSlot = equipSlot, Success = success, Error = error != null ? error : ErrorHandler }) : _api.EquipCostumeItem(itemId, equipSlot, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// itemId and equipSlot are forwarded unchanged on both paths.
        /// </summary>
        public IEnumerator EquipItem(int itemId, int equipSlot, System.Action<EquipItemResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return EquipItemLogic != null ? EquipItemLogic(new EquipItemRequest() { ItemId = itemId, EquipSlot = equipSlot, Success = success, Error = error != null ? error : ErrorHandler }) : _api.EquipItem(itemId, equipSlot, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
        /// <summary>
        /// param is a raw string passed straight through. Nothing here parses or checks it before
        /// the override or _api receives it.
        /// </summary>
        public IEnumerator Event(string param, System.Action<EventResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
        { return EventLogic != null ? EventLogic(new EventRequest() { Param = param, Success = success, Error = error != null ? error : ErrorHandler }) : _api.Event(param, success, error != null ? error : ErrorHandler, throwIfCancelRequested, reportProgress); }
    }
}
