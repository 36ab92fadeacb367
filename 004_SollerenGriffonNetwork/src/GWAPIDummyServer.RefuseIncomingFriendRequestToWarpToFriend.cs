/*
 * Routes each call in this part of GWAPIDummyServer either to an in-process handler or to the
 * matching method on the wrapped _api object, so any single call can be answered locally while the
 * rest go through _api. Each method checks its own delegate member named after it with a Logic
 * suffix. If that delegate is set, the method packs the arguments and callbacks into the matching
 * Request object and returns the delegate's enumerator. Otherwise it forwards the same arguments
 * to _api. On both paths a null error callback is replaced by ErrorHandler, and no work runs until
 * the caller steps the returned IEnumerator, for example as a Unity coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Solleren.Griffon.Network {
    public partial class GWAPIDummyServer : GWAPIInterface {
        /// <summary>
        /// The route is chosen when the method is called, not when the enumerator is first stepped,
        /// because this method has no yield of its own. Setting or clearing
        /// RefuseIncomingFriendRequestLogic later only affects later calls; an enumerator already
        /// handed out keeps the source it came from. Every method below follows this rule.
        /// </summary>
        public IEnumerator RefuseIncomingFriendRequest(int friendId, System.Action<RefuseIncomingFriendRequestResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            // A non-null delegate takes over the whole call, and _api is not touched on this path.
            if (RefuseIncomingFriendRequestLogic != null) {
                // The request carries only friendId and the two result callbacks.
                // throwIfCancelRequested and reportProgress are not part of it, so an override
                // cannot see them. Example: a call with error = null builds a request whose Error
                // is ErrorHandler rather than null.
                return RefuseIncomingFriendRequestLogic(new RefuseIncomingFriendRequestRequest() { FriendId = friendId, Success = success, Error = error ?? ErrorHandler });
            } else {
                // Every argument passes through unchanged except for the same null-error
                // substitution. A caller that gives no error handler therefore reaches
                // ErrorHandler on either path.
                return _api.RefuseIncomingFriendRequest(friendId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// jobCode is copied as a plain int into JobCode with no range check here. Whichever side
        /// answers the call sees exactly the value the caller gave.
        /// </summary>
        public IEnumerator RegisterAsSwitchableJob(int jobCode, System.Action<RegisterAsSwitchableJobResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RegisterAsSwitchableJobLogic != null) {
                // Only the job code and callbacks reach the override; cancellation and progress
                // stay on the _api path.
                return RegisterAsSwitchableJobLogic(new RegisterAsSwitchableJobRequest() { JobCode = jobCode, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RegisterAsSwitchableJob(jobCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// Takes no input beyond the callbacks, so the request built for the override holds only
        /// Success and Error.
        /// </summary>
        public IEnumerator RegisterUser(System.Action<RegisterUserResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RegisterUserLogic != null) {
                return RegisterUserLogic(new RegisterUserRequest() { Success = success, Error = error ?? ErrorHandler });
            } else {
                // With no override set, registration is entirely _api's work, including whether
                // success or error is invoked.
                return _api.RegisterUser(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// notificationId goes into NotificationId unchanged, and the same value is passed to _api
        /// on the other path.
        /// </summary>
        public IEnumerator RejectGuildMerger(int notificationId, System.Action<RejectGuildMergerResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RejectGuildMergerLogic != null) {
                return RejectGuildMergerLogic(new RejectGuildMergerRequest() { NotificationId = notificationId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RejectGuildMerger(notificationId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// guildId is forwarded as given, with no check that it is positive or nonzero.
        /// </summary>
        public IEnumerator RejectInvitation(int guildId, System.Action<RejectInvitationResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RejectInvitationLogic != null) {
                return RejectInvitationLogic(new RejectInvitationRequest() { GuildId = guildId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RejectInvitation(guildId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// Like RegisterUser, the request carries no data fields, only the two callbacks after the
        /// error fallback.
        /// </summary>
        public IEnumerator RejectOffer(System.Action<RejectOfferResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RejectOfferLogic != null) {
                return RejectOfferLogic(new RejectOfferRequest() { Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RejectOffer(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// userId is copied into UserId; the method does not compare it with any other state in
        /// this class.
        /// </summary>
        public IEnumerator RejectTransfer(int userId, System.Action<RejectTransferResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RejectTransferLogic != null) {
                return RejectTransferLogic(new RejectTransferRequest() { UserId = userId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RejectTransfer(userId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// characterId goes into CharacterId unchanged. Both paths receive the same id, so swapping
        /// an override in or out does not change what the caller passes.
        /// </summary>
        public IEnumerator RemoveCharacter(int characterId, System.Action<RemoveCharacterResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RemoveCharacterLogic != null) {
                return RemoveCharacterLogic(new RemoveCharacterRequest() { CharacterId = characterId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RemoveCharacter(characterId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// The request stores a reference to the caller's receivedMailIds list, since
        /// List&lt;int&gt; is a reference type. Changes the caller makes to that list after this
        /// call are seen by the override when it reads the request. An empty or null list is passed
        /// on as is, with no check here.
        /// </summary>
        public IEnumerator RemoveReceivedMails(int mailCategory, List<int> receivedMailIds, System.Action<RemoveReceivedMailsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RemoveReceivedMailsLogic != null) {
                // MailCategory and ReceivedMailIds are both set, so an override can filter by
                // category and id together.
                return RemoveReceivedMailsLogic(new RemoveReceivedMailsRequest() { MailCategory = mailCategory, ReceivedMailIds = receivedMailIds, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RemoveReceivedMails(mailCategory, receivedMailIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// sentMailIds is handed over by reference on both paths, so the caller should not mutate
        /// the list until the returned enumerator has finished.
        /// </summary>
        public IEnumerator RemoveSentMails(List<int> sentMailIds, System.Action<RemoveSentMailsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RemoveSentMailsLogic != null) {
                return RemoveSentMailsLogic(new RemoveSentMailsRequest() { SentMailIds = sentMailIds, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RemoveSentMails(sentMailIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// A query with no inputs; the result arrives only through success or the error handler,
        /// never through the return value.
        /// </summary>
        public IEnumerator RentableFriends(System.Action<RentableFriendsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RentableFriendsLogic != null) {
                return RentableFriendsLogic(new RentableFriendsRequest() { Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RentableFriends(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// Same shape as RentableFriends: no data fields, and the enumerator drives the call.
        /// </summary>
        public IEnumerator RentedStatus(System.Action<RentedStatusResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RentedStatusLogic != null) {
                return RentedStatusLogic(new RentedStatusRequest() { Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RentedStatus(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// No parameters besides the callbacks, so an override answers solely by invoking Success
        /// or Error.
        /// </summary>
        public IEnumerator ResetSkill(System.Action<ResetSkillResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (ResetSkillLogic != null) {
                return ResetSkillLogic(new ResetSkillRequest() { Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.ResetSkill(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// masterAchievementCode is copied into MasterAchievementCode without change.
        /// </summary>
        public IEnumerator RewardAchievement(int masterAchievementCode, System.Action<RewardAchievementResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RewardAchievementLogic != null) {
                return RewardAchievementLogic(new RewardAchievementRequest() { MasterAchievementCode = masterAchievementCode, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RewardAchievement(masterAchievementCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// Carries no data fields; whether the reward is granted is decided by the override or by
        /// _api.
        /// </summary>
        public IEnumerator RewardForAppInstall(System.Action<RewardForAppInstallResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (RewardForAppInstallLogic != null) {
                return RewardForAppInstallLogic(new RewardForAppInstallRequest() { Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.RewardForAppInstall(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// invitationCode is passed through as given; a null or empty string reaches the override
        /// or _api unchanged.
        /// </summary>
        public IEnumerator SearchForFriends(string invitationCode, System.Action<SearchForFriendsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SearchForFriendsLogic != null) {
                return SearchForFriendsLogic(new SearchForFriendsRequest() { InvitationCode = invitationCode, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SearchForFriends(invitationCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// rank is an int? and stays nullable on both paths. For example, rank = null with name
        /// "abc" yields a request with Rank = null and Name = "abc", while the three plain ints
        /// always carry a value.
        /// </summary>
        public IEnumerator SearchGuilds(int enqueteAge, int enqueteStyle, int enqueteTime, int? rank, string name, System.Action<SearchGuildsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SearchGuildsLogic != null) {
                // All five search inputs are copied into SearchGuildsRequest one-to-one, in the
                // same order as the parameters.
                return SearchGuildsLogic(new SearchGuildsRequest() { EnqueteAge = enqueteAge, EnqueteStyle = enqueteStyle, EnqueteTime = enqueteTime, Rank = rank, Name = name, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SearchGuilds(enqueteAge, enqueteStyle, enqueteTime, rank, name, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// difficulties is a List&lt;int?&gt;, so single entries may be null alongside real values.
        /// All three lists go to the request or to _api by reference, not copied.
        /// </summary>
        public IEnumerator SearchRooms(List<int> questCodes, List<int> roomStates, List<int?> difficulties, System.Action<SearchRoomsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SearchRoomsLogic != null) {
                return SearchRoomsLogic(new SearchRoomsRequest() { QuestCodes = questCodes, RoomStates = roomStates, Difficulties = difficulties, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SearchRooms(questCodes, roomStates, difficulties, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// roomToken is passed through unchanged, with no null or empty check here.
        /// </summary>
        public IEnumerator SearchRoomsByToken(string roomToken, System.Action<SearchRoomsByTokenResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SearchRoomsByTokenLogic != null) {
                return SearchRoomsByTokenLogic(new SearchRoomsByTokenRequest() { RoomToken = roomToken, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SearchRoomsByToken(roomToken, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// name is forwarded as given; how a null name is treated is up to the override or _api.
        /// </summary>
        public IEnumerator SearchUsers(string name, System.Action<SearchUsersResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SearchUsersLogic != null) {
                return SearchUsersLogic(new SearchUsersRequest() { Name = name, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SearchUsers(name, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// characterId is copied into CharacterId; nothing here checks that the character exists.
        /// </summary>
        public IEnumerator SelectCharacter(int characterId, System.Action<SelectCharacterResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SelectCharacterLogic != null) {
                return SelectCharacterLogic(new SelectCharacterRequest() { CharacterId = characterId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SelectCharacter(characterId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// Both drewAt and Rarity are plain ints and reach the handler exactly as the caller gave
        /// them.
        /// </summary>
        public IEnumerator SellDrewItems(int drewAt, int rarity, System.Action<SellDrewItemsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SellDrewItemsLogic != null) {
                return SellDrewItemsLogic(new SellDrewItemsRequest() { DrewAt = drewAt, Rarity = rarity, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SellDrewItems(drewAt, rarity, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// itemIds is passed by reference into ItemIds, so an empty list reaches the handler as an
        /// empty list rather than as null.
        /// </summary>
        public IEnumerator SellInventory(List<int> itemIds, System.Action<SellInventoryResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SellInventoryLogic != null) {
                return SellInventoryLogic(new SellInventoryRequest() { ItemIds = itemIds, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SellInventory(itemIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// friendId goes into FriendId as in the other friend calls in this class, and the same
        /// callback fallback applies.
        /// </summary>
        public IEnumerator SendFriendRequest(int friendId, System.Action<SendFriendRequestResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SendFriendRequestLogic != null) {
                return SendFriendRequestLogic(new SendFriendRequestRequest() { FriendId = friendId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SendFriendRequest(friendId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// userId is copied into UserId; on the _api path it is the first argument, ahead of the
        /// callbacks.
        /// </summary>
        public IEnumerator SendInvitation(int userId, System.Action<SendInvitationResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SendInvitationLogic != null) {
                return SendInvitationLogic(new SendInvitationRequest() { UserId = userId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SendInvitation(userId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// All six present and reply fields are int?, so any of them may be left null. For example,
        /// a call with only presentGold = 100 and the rest null builds a request with PresentGold =
        /// 100 and the other five null. receiverUserIds goes over by reference on both paths.
        /// </summary>
        public IEnumerator SendMail(List<int> receiverUserIds, string subject, string content, int? presentItemId, int? presentStackedItemCode, int? presentStackedItemCount, int? presentCp, int? presentGold, int? replyTo, System.Action<SendMailResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SendMailLogic != null) {
                // Subject and Content are stored as given; nothing here checks length or emptiness
                // before the override sees them.
                return SendMailLogic(new SendMailRequest() { ReceiverUserIds = receiverUserIds, Subject = subject, Content = content, PresentItemId = presentItemId, PresentStackedItemCode = presentStackedItemCode, PresentStackedItemCount = presentStackedItemCount, PresentCp = presentCp, PresentGold = presentGold, ReplyTo = replyTo, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SendMail(receiverUserIds, subject, content, presentItemId, presentStackedItemCode, presentStackedItemCount, presentCp, presentGold, replyTo, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// Unlike SendMail, replyTo here is a plain int, so the request always carries a numeric
        /// ReplyTo, never null.
        /// </summary>
        public IEnumerator SendMailToAdministration(string subject, string content, int replyTo, System.Action<SendMailToAdministrationResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SendMailToAdministrationLogic != null) {
                return SendMailToAdministrationLogic(new SendMailToAdministrationRequest() { Subject = subject, Content = content, ReplyTo = replyTo, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SendMailToAdministration(subject, content, replyTo, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// The three avatar values are copied field by field into Hairstyle, Haircolor and Face.
        /// </summary>
        public IEnumerator SetAvatarItems(int hairstyle, int haircolor, int face, System.Action<SetAvatarItemsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SetAvatarItemsLogic != null) {
                return SetAvatarItemsLogic(new SetAvatarItemsRequest() { Hairstyle = hairstyle, Haircolor = haircolor, Face = face, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SetAvatarItems(hairstyle, haircolor, face, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// passiveSkills is a List&lt;int?&gt;, so single slots can be null. The list is shared by
        /// reference with the request or _api.
        /// </summary>
        public IEnumerator SetPassiveSkills(List<int?> passiveSkills, System.Action<SetPassiveSkillsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SetPassiveSkillsLogic != null) {
                return SetPassiveSkillsLogic(new SetPassiveSkillsRequest() { PassiveSkills = passiveSkills, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SetPassiveSkills(passiveSkills, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// friendId goes into FriendId; the override receives the same shape of request as
        /// SendFriendRequest, but a different request type.
        /// </summary>
        public IEnumerator SmartBefriend(int friendId, System.Action<SmartBefriendResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SmartBefriendLogic != null) {
                return SmartBefriendLogic(new SmartBefriendRequest() { FriendId = friendId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SmartBefriend(friendId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// characterId goes into CharacterId unchanged, as in RemoveCharacter, but it is routed
        /// through its own StopRemoveCharacterLogic delegate.
        /// </summary>
        public IEnumerator StopRemoveCharacter(int characterId, System.Action<StopRemoveCharacterResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (StopRemoveCharacterLogic != null) {
                return StopRemoveCharacterLogic(new StopRemoveCharacterRequest() { CharacterId = characterId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.StopRemoveCharacter(characterId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// jobCode goes into JobCode as in RegisterAsSwitchableJob, but through the separate
        /// SwitchJobLogic delegate.
        /// </summary>
        public IEnumerator SwitchJob(int jobCode, System.Action<SwitchJobResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (SwitchJobLogic != null) {
                return SwitchJobLogic(new SwitchJobRequest() { JobCode = jobCode, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.SwitchJob(jobCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// showToggleableEquipment is an int, not a bool. It is copied as is, so values other than
        /// 0 or 1 are not filtered here.
        /// </summary>
        public IEnumerator ToggleEquipment(int showToggleableEquipment, System.Action<ToggleEquipmentResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (ToggleEquipmentLogic != null) {
                return ToggleEquipmentLogic(new ToggleEquipmentRequest() { ShowToggleableEquipment = showToggleableEquipment, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.ToggleEquipment(showToggleableEquipment, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// No inputs beyond the callbacks; the applicant list comes back only through success.
        /// </summary>
        public IEnumerator TransferApplicants(System.Action<TransferApplicantsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (TransferApplicantsLogic != null) {
                return TransferApplicantsLogic(new TransferApplicantsRequest() { Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.TransferApplicants(success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// equipSlot is copied into EquipSlot with no range check.
        /// </summary>
        public IEnumerator UnequipCostumeItem(int equipSlot, System.Action<UnequipCostumeItemResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UnequipCostumeItemLogic != null) {
                return UnequipCostumeItemLogic(new UnequipCostumeItemRequest() { EquipSlot = equipSlot, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UnequipCostumeItem(equipSlot, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// Same shape as UnequipCostumeItem but with its own request type and its own delegate, so
        /// each call can be overridden separately.
        /// </summary>
        public IEnumerator UnequipItem(int equipSlot, System.Action<UnequipItemResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UnequipItemLogic != null) {
                return UnequipItemLogic(new UnequipItemRequest() { EquipSlot = equipSlot, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UnequipItem(equipSlot, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// friendId goes into FriendId; an override set for other friend calls does not affect this
        /// one, since each has its own delegate.
        /// </summary>
        public IEnumerator Unfriend(int friendId, System.Action<UnfriendResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UnfriendLogic != null) {
                return UnfriendLogic(new UnfriendRequest() { FriendId = friendId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.Unfriend(friendId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// receivedMailIds is shared by reference with the handler, as in RemoveReceivedMails, but
        /// this request carries no mail category.
        /// </summary>
        public IEnumerator UnlockReceivedMails(List<int> receivedMailIds, System.Action<UnlockReceivedMailsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UnlockReceivedMailsLogic != null) {
                return UnlockReceivedMailsLogic(new UnlockReceivedMailsRequest() { ReceivedMailIds = receivedMailIds, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UnlockReceivedMails(receivedMailIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// sentMailIds is passed by reference on both paths; the caller keeps ownership of the
        /// list.
        /// </summary>
        public IEnumerator UnlockSentMails(List<int> sentMailIds, System.Action<UnlockSentMailsResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UnlockSentMailsLogic != null) {
                return UnlockSentMailsLogic(new UnlockSentMailsRequest() { SentMailIds = sentMailIds, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UnlockSentMails(sentMailIds, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// stateId is copied into StateId unchanged.
        /// </summary>
        public IEnumerator UpdateCharacterState(int stateId, System.Action<UpdateCharacterStateResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UpdateCharacterStateLogic != null) {
                return UpdateCharacterStateLogic(new UpdateCharacterStateRequest() { StateId = stateId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UpdateCharacterState(stateId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// name and description are plain strings, while the other four inputs are nullable. For
        /// example, enqueteAge = null with canAutoJoin = true gives a request whose EnqueteAge is
        /// null and CanAutoJoin is true. The method keeps the null rather than replacing it with a
        /// default.
        /// </summary>
        public IEnumerator UpdateGuildInfo(string name, string description, int? enqueteAge, int? enqueteStyle, int? enqueteTime, bool? canAutoJoin, System.Action<UpdateGuildInfoResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UpdateGuildInfoLogic != null) {
                // All six inputs map one-to-one onto request fields, matching the order of the
                // _api call.
                return UpdateGuildInfoLogic(new UpdateGuildInfoRequest() { Name = name, Description = description, EnqueteAge = enqueteAge, EnqueteStyle = enqueteStyle, EnqueteTime = enqueteTime, CanAutoJoin = canAutoJoin, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UpdateGuildInfo(name, description, enqueteAge, enqueteStyle, enqueteTime, canAutoJoin, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// invitationCode is forwarded as given on both paths.
        /// </summary>
        public IEnumerator UpdateInvitationCode(string invitationCode, System.Action<UpdateInvitationCodeResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UpdateInvitationCodeLogic != null) {
                return UpdateInvitationCodeLogic(new UpdateInvitationCodeRequest() { InvitationCode = invitationCode, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UpdateInvitationCode(invitationCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// characterId goes into CharacterId with no check against any character list held by this
        /// class.
        /// </summary>
        public IEnumerator UpdateLeaderCharacter(int characterId, System.Action<UpdateLeaderCharacterResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UpdateLeaderCharacterLogic != null) {
                return UpdateLeaderCharacterLogic(new UpdateLeaderCharacterRequest() { CharacterId = characterId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UpdateLeaderCharacter(characterId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// Five plain ints are copied field by field: Angle, EquipHead, EquipBody, EquipAccessory1
        /// and EquipAccessory2. None are nullable, so each request carries all five values.
        /// </summary>
        public IEnumerator UpdateScreenShot(int angle, int equipHead, int equipBody, int equipAccessory1, int equipAccessory2, System.Action<UpdateScreenShotResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UpdateScreenShotLogic != null) {
                return UpdateScreenShotLogic(new UpdateScreenShotRequest() { Angle = angle, EquipHead = equipHead, EquipBody = equipBody, EquipAccessory1 = equipAccessory1, EquipAccessory2 = equipAccessory2, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UpdateScreenShot(angle, equipHead, equipBody, equipAccessory1, equipAccessory2, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// The four slots are int?, so a caller can send null for any slot. For example, skillSlot2
        /// = null with the other three set gives a request with only SkillSlot2 null.
        /// </summary>
        public IEnumerator UpdateSkillSlot(int? skillSlot1, int? skillSlot2, int? skillSlot3, int? skillSlot4, System.Action<UpdateSkillSlotResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UpdateSkillSlotLogic != null) {
                return UpdateSkillSlotLogic(new UpdateSkillSlotRequest() { SkillSlot1 = skillSlot1, SkillSlot2 = skillSlot2, SkillSlot3 = skillSlot3, SkillSlot4 = skillSlot4, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UpdateSkillSlot(skillSlot1, skillSlot2, skillSlot3, skillSlot4, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// onceId goes into OnceId unchanged.
        /// </summary>
        public IEnumerator UpdateTutorialState(int onceId, System.Action<UpdateTutorialStateResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UpdateTutorialStateLogic != null) {
                return UpdateTutorialStateLogic(new UpdateTutorialStateRequest() { OnceId = onceId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UpdateTutorialState(onceId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// comment is passed through as given, with no length or null check here.
        /// </summary>
        public IEnumerator UpdateUserComment(string comment, System.Action<UpdateUserCommentResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UpdateUserCommentLogic != null) {
                return UpdateUserCommentLogic(new UpdateUserCommentRequest() { Comment = comment, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UpdateUserComment(comment, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// Both strings are forwarded together, Name and InvitationCode, in a single request.
        /// </summary>
        public IEnumerator UpdateUserName(string name, string invitationCode, System.Action<UpdateUserNameResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (UpdateUserNameLogic != null) {
                return UpdateUserNameLogic(new UpdateUserNameRequest() { Name = name, InvitationCode = invitationCode, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.UpdateUserName(name, invitationCode, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
        /// <summary>
        /// friendId goes into FriendId. As in every method here, the override and the _api route
        /// are fixed at call time, and the returned enumerator must be stepped for anything to
        /// happen.
        /// </summary>
        public IEnumerator WarpToFriend(int friendId, System.Action<WarpToFriendResponse> success, RpcErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress) {
            if (WarpToFriendLogic != null) {
                return WarpToFriendLogic(new WarpToFriendRequest() { FriendId = friendId, Success = success, Error = error ?? ErrorHandler });
            } else {
                return _api.WarpToFriend(friendId, success, error ?? ErrorHandler, throwIfCancelRequested, reportProgress);
            }
        }
    }
}
