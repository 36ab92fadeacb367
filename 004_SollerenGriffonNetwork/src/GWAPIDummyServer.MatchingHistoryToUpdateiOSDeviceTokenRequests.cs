/*
 * Declares one nested request class per call inside the partial GWAPIDummyServer class, each a
 * plain bag of public fields with no methods or constructors. Except for the empty partial
 * MatchingHistoryRequest, every class pairs its call arguments with two delegates. Success is an
 * Action typed to the matching Network response class, and Error is an RpcErrorHandler. None of
 * the fields has an initializer, so int fields start at 0, while strings, lists, nullable values
 * and both delegates start as null until a caller assigns them. Nullable int and bool fields let a
 * caller leave a value absent, which a plain int cannot express because 0 is itself a valid value.
 */
namespace Solleren.Griffon.Network
{
    public partial class GWAPIDummyServer : GWAPIInterface
    {
        public partial class MatchingHistoryRequest
        {
        }

        /// <summary>
        /// Takes no call arguments, so one instance differs from another only in the Success and
        /// Error delegates it holds.
        /// </summary>
        public class MatchMakeGuildBattleRequest
        {
            /// <summary>
            /// The Action is typed to MatchMakeGuildBattleResponse, so only a delegate taking that
            /// response type, or a type it converts to, can be stored here; it is null until set.
            /// </summary>
            public global::System.Action<global::Solleren.Griffon.Network.MatchMakeGuildBattleResponse> Success;

            /// <summary>
            /// RpcErrorHandler is the error delegate type shared by every other request class in
            /// this file, so a single handler method can be assigned to the Error field of many
            /// different requests.
            /// </summary>
            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Also takes no arguments, and differs from MatchMakeGuildBattleRequest only in the
        /// response type its Success delegate accepts.
        /// </summary>
        public class MatchMakeRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.MatchMakeResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Holds 34 slot fields, all int?: four each for WeaponRight, WeaponLeft, Head, Body and
        /// Leg (an unsuffixed field plus suffixes 1 to 3), two Accessory fields and twelve Support
        /// fields. Because each slot is nullable, a caller can set any subset, for example only
        /// Head and Support3, and the other 32 stay null rather than 0.
        /// </summary>
        public class MultiEquipItemRequest
        {
            /// <summary>
            /// The unsuffixed field is a fourth, independent slot beside the three numbered ones,
            /// and no field here is derived from another.
            /// </summary>
            public int? WeaponRight;

            public int? WeaponRight1;

            public int? WeaponRight2;

            public int? WeaponRight3;

            public int? WeaponLeft;

            public int? WeaponLeft1;

            public int? WeaponLeft2;

            public int? WeaponLeft3;

            public int? Head;

            public int? Head1;

            public int? Head2;

            public int? Head3;

            public int? Body;

            public int? Body1;

            public int? Body2;

            public int? Body3;

            public int? Leg;

            public int? Leg1;

            public int? Leg2;

            public int? Leg3;

            /// <summary>
            /// The accessory group starts at 1 and has no unsuffixed field, unlike the weapon,
            /// head, body and leg groups.
            /// </summary>
            public int? Accessory1;

            public int? Accessory2;

            /// <summary>
            /// The support group runs from Support1 to Support12, also without an unsuffixed field.
            /// </summary>
            public int? Support1;

            public int? Support2;

            public int? Support3;

            public int? Support4;

            public int? Support5;

            public int? Support6;

            public int? Support7;

            public int? Support8;

            public int? Support9;

            public int? Support10;

            public int? Support11;

            public int? Support12;

            public global::System.Action<global::Solleren.Griffon.Network.MultiEquipItemResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Carries only the two delegates, with no call arguments.
        /// </summary>
        public class ParticipateAsAHelpRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.ParticipateAsAHelpResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class PostCommentRequest
        {
            /// <summary>
            /// A plain int, so an instance whose BoardId was never set holds 0, not null.
            /// </summary>
            public int BoardId;

            /// <summary>
            /// Starts as null; nothing in this class turns an unset comment into an empty string.
            /// </summary>
            public string Comment;

            public global::System.Action<global::Solleren.Griffon.Network.PostCommentResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class PressStampRequest
        {
            /// <summary>
            /// Non-nullable, so leaving it unassigned leaves the value 0.
            /// </summary>
            public int StampType;

            public global::System.Action<global::Solleren.Griffon.Network.PressStampResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Holds two independent lists, and the class enforces no relation between their lengths or
        /// the order of their entries.
        /// </summary>
        public class ProvisionForAndroidRequest
        {
            /// <summary>
            /// Null until assigned, and a null list and an empty list are different values to any
            /// code that reads this field.
            /// </summary>
            public global::System.Collections.Generic.List<string> PurchaseData;

            public global::System.Collections.Generic.List<string> Signatures;

            public global::System.Action<global::Solleren.Griffon.Network.ProvisionForAndroidResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// QuestCode and Difficulty are plain ints, so exactly one difficulty value is held;
        /// compare SearchRoomsRequest, whose Difficulties list allows null entries.
        /// </summary>
        public class QuickMatchRequest
        {
            public int QuestCode;

            public int Difficulty;

            public global::System.Action<global::Solleren.Griffon.Network.QuickMatchResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class ReadMailsRequest
        {
            /// <summary>
            /// The same field name appears in ReceivePresentsRequest, RemoveReceivedMailsRequest
            /// and UnlockReceivedMailsRequest. List&lt;int&gt; does not reject repeats, so the same
            /// id can appear twice.
            /// </summary>
            public global::System.Collections.Generic.List<int> ReceivedMailIds;

            public global::System.Action<global::Solleren.Griffon.Network.ReadMailsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Has the same shape as ReadMailsRequest; only the response type of Success differs.
        /// </summary>
        public class ReceivePresentsRequest
        {
            public global::System.Collections.Generic.List<int> ReceivedMailIds;

            public global::System.Action<global::Solleren.Griffon.Network.ReceivePresentsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// This class and RecommendedUsersRequest below take no call arguments.
        /// </summary>
        public class RecommendedGuildsRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.RecommendedGuildsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class RecommendedUsersRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.RecommendedUsersResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// The Comment string is null until set; StopRecruitingMemberRequest further down carries
        /// no comment at all.
        /// </summary>
        public class RecruitMemberRequest
        {
            public string Comment;

            public global::System.Action<global::Solleren.Griffon.Network.RecruitMemberResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Has the same single-FriendId shape as SendFriendRequestRequest, SmartBefriendRequest,
        /// UnfriendRequest and WarpToFriendRequest; only the response type of Success tells them
        /// apart.
        /// </summary>
        public class RefuseIncomingFriendRequestRequest
        {
            public int FriendId;

            public global::System.Action<global::Solleren.Griffon.Network.RefuseIncomingFriendRequestResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Has the same JobCode-only shape as SwitchJobRequest, and an unset JobCode reads as 0.
        /// </summary>
        public class RegisterAsSwitchableJobRequest
        {
            public int JobCode;

            public global::System.Action<global::Solleren.Griffon.Network.RegisterAsSwitchableJobResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Takes no arguments, unlike DebugRegisterUserRequest, which also carries a LoginId
        /// string.
        /// </summary>
        public class RegisterUserRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.RegisterUserResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Identified by a plain int NotificationId, defaulting to 0.
        /// </summary>
        public class RejectGuildMergerRequest
        {
            public int NotificationId;

            public global::System.Action<global::Solleren.Griffon.Network.RejectGuildMergerResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// GuildId is a plain int here, while SearchGuildsRequest and UpdateGuildInfoRequest carry
        /// no guild id.
        /// </summary>
        public class RejectInvitationRequest
        {
            public int GuildId;

            public global::System.Action<global::Solleren.Griffon.Network.RejectInvitationResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Carries no arguments beyond the delegates.
        /// </summary>
        public class RejectOfferRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.RejectOfferResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Takes a single UserId, the same shape as SendInvitationRequest.
        /// </summary>
        public class RejectTransferRequest
        {
            public int UserId;

            public global::System.Action<global::Solleren.Griffon.Network.RejectTransferResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Takes a single CharacterId, the same shape as StopRemoveCharacterRequest,
        /// SelectCharacterRequest and UpdateLeaderCharacterRequest.
        /// </summary>
        public class RemoveCharacterRequest
        {
            public int CharacterId;

            public global::System.Action<global::Solleren.Griffon.Network.RemoveCharacterResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class RemoveReceivedMailsRequest
        {
            /// <summary>
            /// A plain int rather than an enum type, so any int value, including the default 0, is
            /// accepted when compiling.
            /// </summary>
            public int MailCategory;

            /// <summary>
            /// Unlike ReadMailsRequest, these ids travel together with the MailCategory field
            /// above.
            /// </summary>
            public global::System.Collections.Generic.List<int> ReceivedMailIds;

            public global::System.Action<global::Solleren.Griffon.Network.RemoveReceivedMailsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class RemoveSentMailsRequest
        {
            /// <summary>
            /// Has the same shape as UnlockSentMailsRequest, a list of sent-mail ids that stays
            /// null until assigned.
            /// </summary>
            public global::System.Collections.Generic.List<int> SentMailIds;

            public global::System.Action<global::Solleren.Griffon.Network.RemoveSentMailsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// RentableFriendsRequest, RentedStatusRequest, ResetSkillRequest and ReviewRequest all
        /// carry no call arguments.
        /// </summary>
        public class RentableFriendsRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.RentableFriendsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class RentedStatusRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.RentedStatusResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class ResetSkillRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.ResetSkillResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class ReviewRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.ReviewResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class RewardAchievementRequest
        {
            /// <summary>
            /// A single plain int code, so it reads as 0 when left unset.
            /// </summary>
            public int MasterAchievementCode;

            public global::System.Action<global::Solleren.Griffon.Network.RewardAchievementResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Takes no arguments beyond the delegates.
        /// </summary>
        public class RewardForAppInstallRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.RewardForAppInstallResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SearchForFriendsRequest
        {
            /// <summary>
            /// A string, so no format or length is enforced here; UpdateInvitationCodeRequest and
            /// UpdateUserNameRequest carry a field with the same name.
            /// </summary>
            public string InvitationCode;

            public global::System.Action<global::Solleren.Griffon.Network.SearchForFriendsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Mixes required and optional filters: the three Enquete fields are plain ints defaulting
        /// to 0, while Rank and Name can be null. UpdateGuildInfoRequest uses the same three
        /// Enquete names but makes each of them nullable.
        /// </summary>
        public class SearchGuildsRequest
        {
            public int EnqueteAge;

            public int EnqueteStyle;

            public int EnqueteTime;

            /// <summary>
            /// Nullable, so no rank is distinguishable from rank 0.
            /// </summary>
            public int? Rank;

            public string Name;

            public global::System.Action<global::Solleren.Griffon.Network.SearchGuildsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SearchRoomsByTokenRequest
        {
            /// <summary>
            /// Held as raw text, with no parsing or validation in this class.
            /// </summary>
            public string RoomToken;

            public global::System.Action<global::Solleren.Griffon.Network.SearchRoomsByTokenResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SearchRoomsRequest
        {
            /// <summary>
            /// All three filter lists start as null, and an empty list is a separate value from
            /// null.
            /// </summary>
            public global::System.Collections.Generic.List<int> QuestCodes;

            public global::System.Collections.Generic.List<int> RoomStates;

            /// <summary>
            /// Entries are int?, so a list like [1, null, 3] is valid, while QuestCodes and
            /// RoomStates cannot hold null entries.
            /// </summary>
            public global::System.Collections.Generic.List<int?> Difficulties;

            public global::System.Action<global::Solleren.Griffon.Network.SearchRoomsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SearchUsersRequest
        {
            /// <summary>
            /// The same lone Name string appears in CheckNameRequest, while UpdateUserNameRequest
            /// pairs it with an InvitationCode.
            /// </summary>
            public string Name;

            public global::System.Action<global::Solleren.Griffon.Network.SearchUsersResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SelectCharacterRequest
        {
            public int CharacterId;

            public global::System.Action<global::Solleren.Griffon.Network.SelectCharacterResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// DrewAt and Rarity are both plain ints, so each defaults to 0 when not set.
        /// </summary>
        public class SellDrewItemsRequest
        {
            public int DrewAt;

            public int Rarity;

            public global::System.Action<global::Solleren.Griffon.Network.SellDrewItemsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SellInventoryRequest
        {
            /// <summary>
            /// Null until assigned, and repeated ids are not rejected by List&lt;int&gt;.
            /// </summary>
            public global::System.Collections.Generic.List<int> ItemIds;

            public global::System.Action<global::Solleren.Griffon.Network.SellInventoryResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SendFriendRequestRequest
        {
            public int FriendId;

            public global::System.Action<global::Solleren.Griffon.Network.SendFriendRequestResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SendInvitationRequest
        {
            /// <summary>
            /// Takes a single plain int UserId.
            /// </summary>
            public int UserId;

            public global::System.Action<global::Solleren.Griffon.Network.SendInvitationResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// ReceiverUserIds is a list, so one request can name several receivers. Every present
        /// field and ReplyTo is int?, so a mail without a present leaves all of them null, and this
        /// class does not stop a caller from setting several present fields at once.
        /// </summary>
        public class SendMailRequest
        {
            public global::System.Collections.Generic.List<int> ReceiverUserIds;

            public string Subject;

            public string Content;

            /// <summary>
            /// A single item id, kept apart from the stacked code and count pair that follows.
            /// </summary>
            public int? PresentItemId;

            public int? PresentStackedItemCode;

            public int? PresentStackedItemCount;

            public int? PresentCp;

            public int? PresentGold;

            /// <summary>
            /// Nullable here, so a new mail leaves it null rather than 0.
            /// </summary>
            public int? ReplyTo;

            public global::System.Action<global::Solleren.Griffon.Network.SendMailResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SendMailToAdministrationRequest
        {
            public string Subject;

            public string Content;

            /// <summary>
            /// A plain int here, unlike the int? in SendMailRequest, so an unset value reads as 0,
            /// not null.
            /// </summary>
            public int ReplyTo;

            public global::System.Action<global::Solleren.Griffon.Network.SendMailToAdministrationResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Hairstyle, Haircolor and Face are plain ints, so all three are held on every request and
        /// each defaults to 0.
        /// </summary>
        public class SetAvatarItemsRequest
        {
            public int Hairstyle;

            public int Haircolor;

            public int Face;

            public global::System.Action<global::Solleren.Griffon.Network.SetAvatarItemsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SetPassiveSkillsRequest
        {
            /// <summary>
            /// Entries are int?, so a list such as [5, null, 7] can hold a null in the middle while
            /// later positions still hold values.
            /// </summary>
            public global::System.Collections.Generic.List<int?> PassiveSkills;

            public global::System.Action<global::Solleren.Griffon.Network.SetPassiveSkillsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Takes no arguments beyond the delegates.
        /// </summary>
        public class SettingsRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.SettingsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SmartBefriendRequest
        {
            public int FriendId;

            public global::System.Action<global::Solleren.Griffon.Network.SmartBefriendResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// The counterpart name to RecruitMemberRequest, but it carries no Comment.
        /// </summary>
        public class StopRecruitingMemberRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.StopRecruitingMemberResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class StopRemoveCharacterRequest
        {
            public int CharacterId;

            public global::System.Action<global::Solleren.Griffon.Network.StopRemoveCharacterResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class SwitchJobRequest
        {
            public int JobCode;

            public global::System.Action<global::Solleren.Griffon.Network.SwitchJobResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Typed as int rather than bool, so any int fits, and the class does not limit it to 0 and
        /// 1.
        /// </summary>
        public class ToggleEquipmentRequest
        {
            public int ShowToggleableEquipment;

            public global::System.Action<global::Solleren.Griffon.Network.ToggleEquipmentResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Carries no arguments beyond the delegates.
        /// </summary>
        public class TransferApplicantsRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.TransferApplicantsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Has the same single EquipSlot int shape as UnequipItemRequest; only the response type
        /// differs.
        /// </summary>
        public class UnequipCostumeItemRequest
        {
            public int EquipSlot;

            public global::System.Action<global::Solleren.Griffon.Network.UnequipCostumeItemResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UnequipItemRequest
        {
            public int EquipSlot;

            public global::System.Action<global::Solleren.Griffon.Network.UnequipItemResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UnfriendRequest
        {
            public int FriendId;

            public global::System.Action<global::Solleren.Griffon.Network.UnfriendResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UnlockReceivedMailsRequest
        {
            /// <summary>
            /// Has the same list shape as the other received-mail requests, with no MailCategory,
            /// unlike RemoveReceivedMailsRequest.
            /// </summary>
            public global::System.Collections.Generic.List<int> ReceivedMailIds;

            public global::System.Action<global::Solleren.Griffon.Network.UnlockReceivedMailsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UnlockSentMailsRequest
        {
            public global::System.Collections.Generic.List<int> SentMailIds;

            public global::System.Action<global::Solleren.Griffon.Network.UnlockSentMailsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UpdateAndroidRegistrationIdRequest
        {
            /// <summary>
            /// A string that is null until set; UpdateiOSDeviceTokenRequest keeps its own
            /// DeviceToken field instead of reusing this one.
            /// </summary>
            public string RegistrationId;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateAndroidRegistrationIdResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UpdateCaRewardUUIDRequest
        {
            /// <summary>
            /// Typed as string rather than System.Guid, so no UUID format is checked when the value
            /// is assigned.
            /// </summary>
            public string Uuid;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateCaRewardUUIDResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UpdateCharacterStateRequest
        {
            /// <summary>
            /// A plain int, so 0 is held when the caller leaves it unassigned.
            /// </summary>
            public int StateId;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateCharacterStateResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Every field here is nullable: Name and Description are strings, the three Enquete fields
        /// are int? and CanAutoJoin is bool?, so any combination can be left null, for example only
        /// CanAutoJoin = true.
        /// </summary>
        public class UpdateGuildInfoRequest
        {
            public string Name;

            public string Description;

            public int? EnqueteAge;

            public int? EnqueteStyle;

            public int? EnqueteTime;

            /// <summary>
            /// bool? holds three states, null, true and false, where a plain bool would hold false
            /// by default.
            /// </summary>
            public bool? CanAutoJoin;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateGuildInfoResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UpdateInvitationCodeRequest
        {
            public string InvitationCode;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateInvitationCodeResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UpdateLeaderCharacterRequest
        {
            /// <summary>
            /// Takes a single plain int CharacterId.
            /// </summary>
            public int CharacterId;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateLeaderCharacterResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Angle and the four Equip fields are plain ints, so all five are held on every request
        /// and any unset one is 0.
        /// </summary>
        public class UpdateScreenShotRequest
        {
            public int Angle;

            public int EquipHead;

            public int EquipBody;

            public int EquipAccessory1;

            public int EquipAccessory2;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateScreenShotResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Four int? slots, so for example SkillSlot2 can be null while SkillSlot1 and SkillSlot3
        /// hold values.
        /// </summary>
        public class UpdateSkillSlotRequest
        {
            public int? SkillSlot1;

            public int? SkillSlot2;

            public int? SkillSlot3;

            public int? SkillSlot4;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateSkillSlotResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UpdateTicketTokenRequest
        {
            /// <summary>
            /// RemoveTicketRequest also has a Token field, together with a Ticket string.
            /// </summary>
            public string Token;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateTicketTokenResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UpdateTutorialStateRequest
        {
            /// <summary>
            /// A plain int id that defaults to 0.
            /// </summary>
            public int OnceId;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateTutorialStateResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UpdateUserCommentRequest
        {
            public string Comment;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateUserCommentResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Pairs Name with InvitationCode; both strings are null until set.
        /// </summary>
        public class UpdateUserNameRequest
        {
            public string Name;

            public string InvitationCode;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateUserNameResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Major, Minor and Revision are three separate ints with no combined form, so version
        /// 1.2.3 is held as Major = 1, Minor = 2, Revision = 3, and each defaults to 0.
        /// </summary>
        public class VersionRequest
        {
            public int Major;

            public int Minor;

            public int Revision;

            public global::System.Action<global::Solleren.Griffon.Network.VersionResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class WarpToFriendRequest
        {
            public int FriendId;

            public global::System.Action<global::Solleren.Griffon.Network.WarpToFriendResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Slot is a plain int, so an unassigned slot reads as 0.
        /// </summary>
        public class BuySlotRequest
        {
            public int Slot;

            public global::System.Action<global::Solleren.Griffon.Network.BuySlotResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class CheckNameRequest
        {
            public string Name;

            public global::System.Action<global::Solleren.Griffon.Network.CheckNameResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Important is an int rather than a bool, so values other than 0 and 1 can be stored.
        /// </summary>
        public class DebugAdminFeedRequest
        {
            public string Message;

            public string Detail;

            public int Important;

            public global::System.Action<global::Solleren.Griffon.Network.DebugAdminFeedResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugDeleteCharacterRequest
        {
            public int CharacterId;

            public global::System.Action<global::Solleren.Griffon.Network.DebugDeleteCharacterResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// The class keeps no link between PrefixSlotCount and how many of PrefixSlot1 to
        /// PrefixSlot3 are non-null, so a count of 2 with all three slots null can still be built.
        /// </summary>
        public class DebugDistributeItemRequest
        {
            public int ItemCode;

            public int PrefixSlotCount;

            public int? PrefixSlot1;

            public int? PrefixSlot2;

            public int? PrefixSlot3;

            /// <summary>
            /// Nullable, so an absent count is distinct from a count of 0.
            /// </summary>
            public int? Count;

            public global::System.Action<global::Solleren.Griffon.Network.DebugDistributeItemResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugDistributePointRequest
        {
            /// <summary>
            /// Gold and Cp are both int?, so either one can be set alone.
            /// </summary>
            public int? Gold;

            public int? Cp;

            public global::System.Action<global::Solleren.Griffon.Network.DebugDistributePointResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Its optional ItemCode, StackedItemCode, Count, Gold and Cp mirror the present fields of
        /// SendMailRequest, but there is no receiver list or ReplyTo.
        /// </summary>
        public class DebugDistributePresentRequest
        {
            public string Subject;

            public string Content;

            public int? ItemCode;

            public int? StackedItemCode;

            public int? Count;

            public int? Gold;

            public int? Cp;

            public global::System.Action<global::Solleren.Griffon.Network.DebugDistributePresentResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugDistributeSkillPointRequest
        {
            /// <summary>
            /// CharacterId and SkillPoint are plain ints, so both default to 0.
            /// </summary>
            public int CharacterId;

            public int SkillPoint;

            public global::System.Action<global::Solleren.Griffon.Network.DebugDistributeSkillPointResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugDistributeSuiteRequest
        {
            /// <summary>
            /// A string code, unlike the int item and quest codes used elsewhere in this file.
            /// </summary>
            public string SuiteCode;

            public global::System.Action<global::Solleren.Griffon.Network.DebugDistributeSuiteResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugDummyFeedRequest
        {
            /// <summary>
            /// Kind is a plain int, while MasterItemCode can be null.
            /// </summary>
            public int Kind;

            public string Message;

            public string Detail;

            public int? MasterItemCode;

            public global::System.Action<global::Solleren.Griffon.Network.DebugDummyFeedResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugDummyGuildNotificationRequest
        {
            /// <summary>
            /// GuildId, Kind and State are plain ints, while SenderUserId and SenderGuildId are
            /// int?, so either sender can be left null independently of the other.
            /// </summary>
            public int GuildId;

            public int Kind;

            public int State;

            public string Message;

            public int? SenderUserId;

            public int? SenderGuildId;

            public global::System.Action<global::Solleren.Griffon.Network.DebugDummyGuildNotificationResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugGuildRankExpRequest
        {
            /// <summary>
            /// Pairs Exp with a target GuildId; DebugUserRankExpRequest carries Exp with no id at
            /// all.
            /// </summary>
            public int Exp;

            public int GuildId;

            public global::System.Action<global::Solleren.Griffon.Network.DebugGuildRankExpResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugLevelupRequest
        {
            /// <summary>
            /// Level and CharacterId are plain ints, so both default to 0.
            /// </summary>
            public int Level;

            public int CharacterId;

            public global::System.Action<global::Solleren.Griffon.Network.DebugLevelupResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugPvPFeedRequest
        {
            /// <summary>
            /// A string token alongside a plain int WinRoomId that defaults to 0.
            /// </summary>
            public string TeamBattleToken;

            public int WinRoomId;

            public global::System.Action<global::Solleren.Griffon.Network.DebugPvPFeedResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugRegisterUserRequest
        {
            /// <summary>
            /// The only debug request here that carries a login id string.
            /// </summary>
            public string LoginId;

            public global::System.Action<global::Solleren.Griffon.Network.DebugRegisterUserResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// DebugResetJoinedAtRequest and DebugResetQuestRequest carry no call arguments.
        /// </summary>
        public class DebugResetJoinedAtRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.DebugResetJoinedAtResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugResetQuestRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.DebugResetQuestResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Unlike ResetSkillRequest, which takes no arguments, this request names a CharacterId.
        /// </summary>
        public class DebugResetSkillsRequest
        {
            public int CharacterId;

            public global::System.Action<global::Solleren.Griffon.Network.DebugResetSkillsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugTransferGuildRequest
        {
            public int GuildId;

            public global::System.Action<global::Solleren.Griffon.Network.DebugTransferGuildResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// QuestCode and Difficulty have the same plain int shape as in QuickMatchRequest.
        /// </summary>
        public class DebugUpdateQuestStepRequest
        {
            public int QuestCode;

            public int Difficulty;

            public global::System.Action<global::Solleren.Griffon.Network.DebugUpdateQuestStepResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class DebugUserRankExpRequest
        {
            public int Exp;

            public global::System.Action<global::Solleren.Griffon.Network.DebugUserRankExpResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// Takes no arguments, in contrast to MultiEquipItemRequest with its 34 explicit slots.
        /// </summary>
        public class EquipRecommendedItemsRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.EquipRecommendedItemsResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// This class and GetAvailableBillingsForNaverRequest below carry no arguments.
        /// </summary>
        public class GetAvailableBillingsForIosRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.GetAvailableBillingsForIosResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class GetAvailableBillingsForNaverRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.GetAvailableBillingsForNaverResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class GetNotificationBadgesRequest
        {
            /// <summary>
            /// Null until assigned, and repeated option values are not rejected by List&lt;int&gt;.
            /// </summary>
            public global::System.Collections.Generic.List<int> Options;

            /// <summary>
            /// Nullable, so an absent value stays distinct from 0.
            /// </summary>
            public int? GuildCommentboardLastAt;

            public global::System.Action<global::Solleren.Griffon.Network.GetNotificationBadgesResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class GetRoomRequest
        {
            /// <summary>
            /// GetRoomRequest and ParticipateRoomRequest share this single RoomId shape.
            /// </summary>
            public int RoomId;

            public global::System.Action<global::Solleren.Griffon.Network.GetRoomResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class ParticipateRoomRequest
        {
            public int RoomId;

            public global::System.Action<global::Solleren.Griffon.Network.ParticipateRoomResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class ProvisionForIosRequest
        {
            /// <summary>
            /// A single Receipt string, whereas ProvisionForAndroidRequest takes two lists and
            /// ProvisionForNaverRequest takes a Result and a Signature.
            /// </summary>
            public string Receipt;

            public global::System.Action<global::Solleren.Griffon.Network.ProvisionForIosResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class ProvisionForNaverRequest
        {
            /// <summary>
            /// Result and Signature are separate strings, and nothing here checks that they belong
            /// together.
            /// </summary>
            public string Result;

            public string Signature;

            public global::System.Action<global::Solleren.Griffon.Network.ProvisionForNaverResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class RemoveTicketRequest
        {
            /// <summary>
            /// Ticket and Token are both strings that stay null until assigned.
            /// </summary>
            public string Ticket;

            public string Token;

            public global::System.Action<global::Solleren.Griffon.Network.RemoveTicketResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class RetireQuestRequest
        {
            /// <summary>
            /// Uses QuestId, not the QuestCode name used by QuickMatchRequest and
            /// DebugUpdateQuestStepRequest.
            /// </summary>
            public int CharacterId;

            public int QuestId;

            public global::System.Action<global::Solleren.Griffon.Network.RetireQuestResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        /// <summary>
        /// StartGameRequest and UpdateEventAssetsStatusRequest carry no call arguments.
        /// </summary>
        public class StartGameRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.StartGameResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UpdateEventAssetsStatusRequest
        {
            public global::System.Action<global::Solleren.Griffon.Network.UpdateEventAssetsStatusResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }

        public class UpdateiOSDeviceTokenRequest
        {
            /// <summary>
            /// A string that is null until set, with no format check in this class.
            /// </summary>
            public string DeviceToken;

            public global::System.Action<global::Solleren.Griffon.Network.UpdateiOSDeviceTokenResponse> Success;

            public global::Solleren.Griffon.Network.RpcErrorHandler Error;
        }
    }
}
