/*
 * Extension methods give each GWAPIInterface operation a task-based form built on
 * Solleren.IteratorTasks. Each operation has a short overload that passes a null progress to a
 * longer overload. The longer overload creates its own CancellationTokenSource and wraps a token
 * check and an optional progress reporter in delegates. It then builds a Task whose body passes
 * the operation arguments, the success callback, ThrowOnError and those delegates to the matching
 * callback-style method on the api. The source is stored in the task's Cancellation property, so
 * cancelling through the task reaches the check the api method calls; no state is shared between
 * calls.
 */
using System.Collections.Generic;
using Solleren.IteratorTasks;


namespace Solleren.Griffon.Network
{
    public static partial class GWAPIApiExtensions
    {
        /// <summary>
        /// Forwards to the progress-taking overload with progress set to null, so SelectCharacter
        /// ends up with a null report delegate rather than a no-op one.
        /// </summary>
        public static Task<SelectCharacterResponse> SelectCharacterAsync (this GWAPIInterface api, int characterId)
        {
            return api.SelectCharacterAsync (characterId, null);
        }

        /// <summary>
        /// Every progress-taking overload below follows this same pattern. No argument is validated
        /// here; characterId is captured by the task body and passed to SelectCharacter unchanged.
        /// </summary>
        public static Task<SelectCharacterResponse> SelectCharacterAsync (this GWAPIInterface api, int characterId, IProgress<float> progress)
        {
            // A fresh source per call, so cancelling one returned task never affects another
            // request built by these wrappers.
            var cts = new CancellationTokenSource ();
            // The api method sees cancellation only as this parameterless delegate. Each
            // invocation reads cts.Token at that moment, so a cancel requested after the task was
            // built still makes the next check throw.
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            // With no progress, null is passed on instead of an empty delegate, so the api method
            // must accept a null report. Otherwise progress.Report is bound as a delegate to this
            // particular progress instance.
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            // The body receives success from the Task and returns what SelectCharacter returns.
            // Arguments go in a fixed order: the operation's own values first, then success,
            // ThrowOnError, the cancellation check and the reporter; every wrapper in this class
            // keeps that order.
            var task = new Task<SelectCharacterResponse> ((success) => {
                return api.SelectCharacter (characterId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            // Setting this after construction works because the closure refers to cts directly,
            // not to the task. Without it, cts would be reachable only inside the closure and
            // nothing could cancel it.
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for selling drawn items; both ints go through unchanged.
        /// </summary>
        public static Task<SellDrewItemsResponse> SellDrewItemsAsync (this GWAPIInterface api, int drewAt, int rarity)
        {
            return api.SellDrewItemsAsync (drewAt, rarity, null);
        }

        /// <summary>
        /// drewAt and rarity are value parameters captured by the closure, so the caller cannot
        /// change them after this call returns; no range check is made on either.
        /// </summary>
        public static Task<SellDrewItemsResponse> SellDrewItemsAsync (this GWAPIInterface api, int drewAt, int rarity, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<SellDrewItemsResponse> ((success) => {
                // Two int arguments of the same type precede the callbacks, so swapping drewAt and
                // rarity here would still compile but send the wrong request.
                return api.SellDrewItems (drewAt, rarity, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Passes null progress; itemIds, including a null list, is forwarded as given.
        /// </summary>
        public static Task<SellInventoryResponse> SellInventoryAsync (this GWAPIInterface api, List<int> itemIds)
        {
            return api.SellInventoryAsync (itemIds, null);
        }

        /// <summary>
        /// The list is captured by reference, not copied. Items the caller adds or removes after
        /// this returns but before the body runs are seen by SellInventory. An empty list is
        /// forwarded like any other.
        /// </summary>
        public static Task<SellInventoryResponse> SellInventoryAsync (this GWAPIInterface api, List<int> itemIds, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<SellInventoryResponse> ((success) => {
                return api.SellInventory (itemIds, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for sending a friend request.
        /// </summary>
        public static Task<SendFriendRequestResponse> SendFriendRequestAsync (this GWAPIInterface api, int friendId)
        {
            return api.SendFriendRequestAsync (friendId, null);
        }

        /// <summary>
        /// Same wrapping as SelectCharacterAsync, with friendId as the only operation argument.
        /// </summary>
        public static Task<SendFriendRequestResponse> SendFriendRequestAsync (this GWAPIInterface api, int friendId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<SendFriendRequestResponse> ((success) => {
                return api.SendFriendRequest (friendId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for sending an invitation to userId.
        /// </summary>
        public static Task<SendInvitationResponse> SendInvitationAsync (this GWAPIInterface api, int userId)
        {
            return api.SendInvitationAsync (userId, null);
        }

        /// <summary>
        /// Same wrapping as SelectCharacterAsync; userId is forwarded unchanged to SendInvitation.
        /// </summary>
        public static Task<SendInvitationResponse> SendInvitationAsync (this GWAPIInterface api, int userId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<SendInvitationResponse> ((success) => {
                return api.SendInvitation (userId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Shortcut taking every mail field; the only change is the appended null progress.
        /// </summary>
        public static Task<SendMailResponse> SendMailAsync (this GWAPIInterface api, List<int> receiverUserIds, string subject, string content, int? presentItemId, int? presentStackedItemCode, int? presentStackedItemCount, int? presentCp, int? presentGold, int? replyTo)
        {
            return api.SendMailAsync (receiverUserIds, subject, content, presentItemId, presentStackedItemCode, presentStackedItemCount, presentCp, presentGold, replyTo, null);
        }

        /// <summary>
        /// The six nullable ints are forwarded as they are, nulls included. This wrapper supplies
        /// no defaults and does not check that receiverUserIds is non-null or non-empty. The
        /// recipient list is captured by reference like the other list arguments.
        /// </summary>
        public static Task<SendMailResponse> SendMailAsync (this GWAPIInterface api, List<int> receiverUserIds, string subject, string content, int? presentItemId, int? presentStackedItemCode, int? presentStackedItemCount, int? presentCp, int? presentGold, int? replyTo, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<SendMailResponse> ((success) => {
                // Nine operation arguments come before the four callback arguments. subject and
                // content are both strings and the present fields are all int?, so a reordering
                // here would still compile while sending the wrong request; it must follow
                // SendMail's parameter order exactly.
                return api.SendMail (receiverUserIds, subject, content, presentItemId, presentStackedItemCode, presentStackedItemCount, presentCp, presentGold, replyTo, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut. Here replyTo is a plain int, not int? as in SendMailAsync, so
        /// callers must always supply a value.
        /// </summary>
        public static Task<SendMailToAdministrationResponse> SendMailToAdministrationAsync (this GWAPIInterface api, string subject, string content, int replyTo)
        {
            return api.SendMailToAdministrationAsync (subject, content, replyTo, null);
        }

        /// <summary>
        /// Same wrapping as the others; subject, content and replyTo are forwarded unchanged to
        /// SendMailToAdministration.
        /// </summary>
        public static Task<SendMailToAdministrationResponse> SendMailToAdministrationAsync (this GWAPIInterface api, string subject, string content, int replyTo, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<SendMailToAdministrationResponse> ((success) => {
                return api.SendMailToAdministration (subject, content, replyTo, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for the three avatar values.
        /// </summary>
        public static Task<SetAvatarItemsResponse> SetAvatarItemsAsync (this GWAPIInterface api, int hairstyle, int haircolor, int face)
        {
            return api.SetAvatarItemsAsync (hairstyle, haircolor, face, null);
        }

        /// <summary>
        /// hairstyle, haircolor and face are all ints with no range check, so their order in the
        /// call below is the only thing that keeps them apart.
        /// </summary>
        public static Task<SetAvatarItemsResponse> SetAvatarItemsAsync (this GWAPIInterface api, int hairstyle, int haircolor, int face, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<SetAvatarItemsResponse> ((success) => {
                return api.SetAvatarItems (hairstyle, haircolor, face, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut; the list of nullable skill ids is forwarded as given.
        /// </summary>
        public static Task<SetPassiveSkillsResponse> SetPassiveSkillsAsync (this GWAPIInterface api, List<int?> passiveSkills)
        {
            return api.SetPassiveSkillsAsync (passiveSkills, null);
        }

        /// <summary>
        /// Entries in passiveSkills may be null because the element type is int?. The wrapper
        /// passes those nulls through, and it passes the list itself by reference, so later
        /// mutations by the caller are visible to the body.
        /// </summary>
        public static Task<SetPassiveSkillsResponse> SetPassiveSkillsAsync (this GWAPIInterface api, List<int?> passiveSkills, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<SetPassiveSkillsResponse> ((success) => {
                return api.SetPassiveSkills (passiveSkills, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for SmartBefriend.
        /// </summary>
        public static Task<SmartBefriendResponse> SmartBefriendAsync (this GWAPIInterface api, int friendId)
        {
            return api.SmartBefriendAsync (friendId, null);
        }

        /// <summary>
        /// Same wrapping as SelectCharacterAsync; friendId goes unchanged to SmartBefriend, a
        /// different api method from SendFriendRequest.
        /// </summary>
        public static Task<SmartBefriendResponse> SmartBefriendAsync (this GWAPIInterface api, int friendId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<SmartBefriendResponse> ((success) => {
                return api.SmartBefriend (friendId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for StopRemoveCharacter.
        /// </summary>
        public static Task<StopRemoveCharacterResponse> StopRemoveCharacterAsync (this GWAPIInterface api, int characterId)
        {
            return api.StopRemoveCharacterAsync (characterId, null);
        }

        /// <summary>
        /// Same wrapping pattern, with characterId forwarded unchanged.
        /// </summary>
        public static Task<StopRemoveCharacterResponse> StopRemoveCharacterAsync (this GWAPIInterface api, int characterId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<StopRemoveCharacterResponse> ((success) => {
                return api.StopRemoveCharacter (characterId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for SwitchJob.
        /// </summary>
        public static Task<SwitchJobResponse> SwitchJobAsync (this GWAPIInterface api, int jobCode)
        {
            return api.SwitchJobAsync (jobCode, null);
        }

        /// <summary>
        /// jobCode is forwarded without checking it against any set of valid codes.
        /// </summary>
        public static Task<SwitchJobResponse> SwitchJobAsync (this GWAPIInterface api, int jobCode, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<SwitchJobResponse> ((success) => {
                return api.SwitchJob (jobCode, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut. showToggleableEquipment is an int, not a bool, and is passed
        /// through as given.
        /// </summary>
        public static Task<ToggleEquipmentResponse> ToggleEquipmentAsync (this GWAPIInterface api, int showToggleableEquipment)
        {
            return api.ToggleEquipmentAsync (showToggleableEquipment, null);
        }

        /// <summary>
        /// No normalisation of showToggleableEquipment happens here, so whatever int the caller
        /// supplies reaches ToggleEquipment unchanged.
        /// </summary>
        public static Task<ToggleEquipmentResponse> ToggleEquipmentAsync (this GWAPIInterface api, int showToggleableEquipment, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<ToggleEquipmentResponse> ((success) => {
                return api.ToggleEquipment (showToggleableEquipment, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for an operation that takes no arguments of its own.
        /// </summary>
        public static Task<TransferApplicantsResponse> TransferApplicantsAsync (this GWAPIInterface api)
        {
            return api.TransferApplicantsAsync (null);
        }

        /// <summary>
        /// The only method here with no operation arguments; TransferApplicants receives just the
        /// four callback values.
        /// </summary>
        public static Task<TransferApplicantsResponse> TransferApplicantsAsync (this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<TransferApplicantsResponse> ((success) => {
                return api.TransferApplicants (success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for removing a costume item from equipSlot.
        /// </summary>
        public static Task<UnequipCostumeItemResponse> UnequipCostumeItemAsync (this GWAPIInterface api, int equipSlot)
        {
            return api.UnequipCostumeItemAsync (equipSlot, null);
        }

        /// <summary>
        /// Same shape as UnequipItemAsync but calls UnequipCostumeItem, a separate api method, for
        /// the same kind of slot argument.
        /// </summary>
        public static Task<UnequipCostumeItemResponse> UnequipCostumeItemAsync (this GWAPIInterface api, int equipSlot, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<UnequipCostumeItemResponse> ((success) => {
                return api.UnequipCostumeItem (equipSlot, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for removing an item from equipSlot.
        /// </summary>
        public static Task<UnequipItemResponse> UnequipItemAsync (this GWAPIInterface api, int equipSlot)
        {
            return api.UnequipItemAsync (equipSlot, null);
        }

        /// <summary>
        /// equipSlot is forwarded without a range check to UnequipItem.
        /// </summary>
        public static Task<UnequipItemResponse> UnequipItemAsync (this GWAPIInterface api, int equipSlot, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<UnequipItemResponse> ((success) => {
                return api.UnequipItem (equipSlot, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for Unfriend.
        /// </summary>
        public static Task<UnfriendResponse> UnfriendAsync (this GWAPIInterface api, int friendId)
        {
            return api.UnfriendAsync (friendId, null);
        }

        /// <summary>
        /// Same wrapping pattern, with friendId forwarded unchanged.
        /// </summary>
        public static Task<UnfriendResponse> UnfriendAsync (this GWAPIInterface api, int friendId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<UnfriendResponse> ((success) => {
                return api.Unfriend (friendId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut; receivedMailIds is forwarded as given.
        /// </summary>
        public static Task<UnlockReceivedMailsResponse> UnlockReceivedMailsAsync (this GWAPIInterface api, List<int> receivedMailIds)
        {
            return api.UnlockReceivedMailsAsync (receivedMailIds, null);
        }

        /// <summary>
        /// The id list is captured by reference, so changes made to it before the body runs reach
        /// UnlockReceivedMails.
        /// </summary>
        public static Task<UnlockReceivedMailsResponse> UnlockReceivedMailsAsync (this GWAPIInterface api, List<int> receivedMailIds, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<UnlockReceivedMailsResponse> ((success) => {
                return api.UnlockReceivedMails (receivedMailIds, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut; sentMailIds is forwarded as given.
        /// </summary>
        public static Task<UnlockSentMailsResponse> UnlockSentMailsAsync (this GWAPIInterface api, List<int> sentMailIds)
        {
            return api.UnlockSentMailsAsync (sentMailIds, null);
        }

        /// <summary>
        /// Mirrors UnlockReceivedMailsAsync but calls UnlockSentMails; the list is again captured
        /// by reference, not copied.
        /// </summary>
        public static Task<UnlockSentMailsResponse> UnlockSentMailsAsync (this GWAPIInterface api, List<int> sentMailIds, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<UnlockSentMailsResponse> ((success) => {
                return api.UnlockSentMails (sentMailIds, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut for UpdateCharacterState.
        /// </summary>
        public static Task<UpdateCharacterStateResponse> UpdateCharacterStateAsync (this GWAPIInterface api, int stateId)
        {
            return api.UpdateCharacterStateAsync (stateId, null);
        }

        /// <summary>
        /// Same wrapping pattern; stateId is forwarded unchanged.
        /// </summary>
        public static Task<UpdateCharacterStateResponse> UpdateCharacterStateAsync (this GWAPIInterface api, int stateId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<UpdateCharacterStateResponse> ((success) => {
                return api.UpdateCharacterState (stateId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Null-progress shortcut carrying all guild fields unchanged.
        /// </summary>
        public static Task<UpdateGuildInfoResponse> UpdateGuildInfoAsync (this GWAPIInterface api, string name, string description, int? enqueteAge, int? enqueteStyle, int? enqueteTime, bool? canAutoJoin)
        {
            return api.UpdateGuildInfoAsync (name, description, enqueteAge, enqueteStyle, enqueteTime, canAutoJoin, null);
        }

        /// <summary>
        /// name and description may be null, and the four nullable values (three int?, one bool?)
        /// are forwarded with nulls intact. This wrapper does not decide what a null field means
        /// for the update.
        /// </summary>
        public static Task<UpdateGuildInfoResponse> UpdateGuildInfoAsync (this GWAPIInterface api, string name, string description, int? enqueteAge, int? enqueteStyle, int? enqueteTime, bool? canAutoJoin, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource ();
            var throwIfCancellationRequested = new System.Action (() => { cts.Token.ThrowIfCancellationRequested (); });
            var report = progress == null ? null : new System.Action<float> (progress.Report);

            var task = new Task<UpdateGuildInfoResponse> ((success) => {
                // name and description are both strings, and enqueteAge, enqueteStyle and
                // enqueteTime are all int?. The positional order here must match UpdateGuildInfo,
                // or values would silently land in the wrong fields.
                return api.UpdateGuildInfo (name, description, enqueteAge, enqueteStyle, enqueteTime, canAutoJoin, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;

            return task;
        }

        /// <summary>
        /// Forwards invitationCode and a null progress to the progress-taking
        /// UpdateInvitationCodeAsync overload.
        /// </summary>
        public static Task<UpdateInvitationCodeResponse> UpdateInvitationCodeAsync (this GWAPIInterface api, string invitationCode)
        {
            return api.UpdateInvitationCodeAsync (invitationCode, null);
        }
    }
}
