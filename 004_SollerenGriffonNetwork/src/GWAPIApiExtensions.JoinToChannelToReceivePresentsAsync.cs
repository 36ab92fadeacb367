/*
 * Wraps callback-style GWAPIInterface requests as cancellable iterator Tasks, with one extension
 * method per request. Every wrapper takes the same steps: it makes a new CancellationTokenSource,
 * builds a closure that throws once that source is cancelled, turns the optional progress sink
 * into a float callback or leaves it null, and constructs a Task. That Task's body passes its
 * success callback, ThrowOnError, the cancellation check and the progress callback to the matching
 * api method. The same source is stored as the Task's Cancellation, so the Task and the check seen
 * by the api share one cancellation state. Overloads without a progress argument forward null to
 * the full overload.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
	using Solleren.IteratorTasks;

	public static partial class GWAPIApiExtensions {
		/// <summary>
		/// Only the progress-taking form of this request appears here, so callers pass progress
		/// explicitly, and null is allowed. kind and number are captured by the lambda and reach
		/// api.JoinToChannel unchanged and in that order. Because both are int, swapping them would
		/// still compile.
		/// </summary>
		public static Task<JoinToChannelResponse> JoinToChannelAsync(this GWAPIInterface api, int kind, int number, IProgress<float> progress) {

			// A new source is made on each call, so cancelling one returned Task does not cancel
			// any other request issued through these wrappers.
			var cts = new CancellationTokenSource();
			// The closure reads cts.Token each time it is invoked, not once here, so a cancel made
			// after the Task is created is seen on the next invocation. It throws rather than
			// returning a flag, so whoever calls it sees cancellation as an exception.
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			// This stays null when no progress sink is given, so the api method receives null
			// rather than a do-nothing delegate.
			Action<float> report = null;
			if (progress != null) {
				// The method group binds to this particular progress instance, so every report
				// goes to the sink the caller passed in.
				report = progress.Report;
			}
			// The api request is not issued directly in this method. It sits inside the lambda,
			// which gets its success callback from the Task and hands the api call's return value
			// back to it. After the request's own arguments, the callbacks come in a fixed order:
			// success, error handler, cancellation check, progress. Every wrapper in this class
			// uses that order.
			var task = new Task<JoinToChannelResponse> ((Action<JoinToChannelResponse> success) => {
				return api.JoinToChannel (kind, number, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			// This is assigned after construction, but the lambda above already captures cts, so
			// the Task's Cancellation and the check given to the api refer to the same source.
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// Forwards a null progress, which reaches the api as a null report callback.
		/// </summary>
		public static Task<JoinToGuildChannelResponse> JoinToGuildChannelAsync(this GWAPIInterface api) {
			return JoinToGuildChannelAsync(api, null);
		}

		/// <summary>
		/// Same shape as JoinToChannelAsync, but this request takes no arguments of its own, so
		/// only the four callbacks are passed.
		/// </summary>
		public static Task<JoinToGuildChannelResponse> JoinToGuildChannelAsync(this GWAPIInterface api, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<JoinToGuildChannelResponse> ((Action<JoinToGuildChannelResponse> success) => {
				return api.JoinToGuildChannel (success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// Only the progress-taking form is shown for the lobby channel; pass null to skip progress
		/// reporting.
		/// </summary>
		public static Task<JoinToLobbyChannelResponse> JoinToLobbyChannelAsync(this GWAPIInterface api, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<JoinToLobbyChannelResponse> ((Action<JoinToLobbyChannelResponse> success) => {
				return api.JoinToLobbyChannel (success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// Convenience form with null progress; skillCode and skillLevel are passed on unchanged.
		/// </summary>
		public static Task<LearnSkillResponse> LearnSkillAsync(this GWAPIInterface api, int skillCode, int skillLevel) {
			return LearnSkillAsync(api, skillCode, skillLevel, null);
		}

		/// <summary>
		/// skillCode and skillLevel are both int and go positionally into api.LearnSkill, so their
		/// order here has to match that method's parameters.
		/// </summary>
		public static Task<LearnSkillResponse> LearnSkillAsync(this GWAPIInterface api, int skillCode, int skillLevel, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<LearnSkillResponse> ((Action<LearnSkillResponse> success) => {
				return api.LearnSkill (skillCode, skillLevel, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// Forwards null progress; the returned Task is the caller's only handle for cancelling
		/// this request.
		/// </summary>
		public static Task<LeaveGuildResponse> LeaveGuildAsync(this GWAPIInterface api) {
			return LeaveGuildAsync(api, null);
		}

		public static Task<LeaveGuildResponse> LeaveGuildAsync(this GWAPIInterface api, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<LeaveGuildResponse> ((Action<LeaveGuildResponse> success) => {
				return api.LeaveGuild (success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// locked is forwarded as given, and no default is applied in either overload.
		/// </summary>
		public static Task<LockInventoryResponse> LockInventoryAsync(this GWAPIInterface api, int itemId, bool locked) {
			return LockInventoryAsync(api, itemId, locked, null);
		}

		/// <summary>
		/// itemId and locked are captured by value, since they are int and bool, so the api
		/// receives exactly what was passed when this method was called.
		/// </summary>
		public static Task<LockInventoryResponse> LockInventoryAsync(this GWAPIInterface api, int itemId, bool locked, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<LockInventoryResponse> ((Action<LockInventoryResponse> success) => {
				return api.LockInventory (itemId, locked, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// receivedMailIds is forwarded to the full overload together with a null progress.
		/// </summary>
		public static Task<LockReceivedMailsResponse> LockReceivedMailsAsync(this GWAPIInterface api, List<int> receivedMailIds) {
			return LockReceivedMailsAsync(api, receivedMailIds, null);
		}

		/// <summary>
		/// The list is not copied here. The lambda captures the reference, so changes the caller
		/// makes to receivedMailIds before the Task runs its body are what the api receives. A null
		/// list is forwarded too, with no check.
		/// </summary>
		public static Task<LockReceivedMailsResponse> LockReceivedMailsAsync(this GWAPIInterface api, List<int> receivedMailIds, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<LockReceivedMailsResponse> ((Action<LockReceivedMailsResponse> success) => {
				return api.LockReceivedMails (receivedMailIds, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// The same reference-capture rule as in LockReceivedMailsAsync applies to sentMailIds.
		/// </summary>
		public static Task<LockSentMailsResponse> LockSentMailsAsync(this GWAPIInterface api, List<int> sentMailIds) {
			return LockSentMailsAsync(api, sentMailIds, null);
		}

		/// <summary>
		/// The mail id list goes to api.LockSentMails first, ahead of the four callbacks, following
		/// the same argument order as the received-mail wrapper.
		/// </summary>
		public static Task<LockSentMailsResponse> LockSentMailsAsync(this GWAPIInterface api, List<int> sentMailIds, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<LockSentMailsResponse> ((Action<LockSentMailsResponse> success) => {
				return api.LockSentMails (sentMailIds, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// LoginUser takes no request arguments, so the two overloads differ only in whether
		/// progress is null.
		/// </summary>
		public static Task<LoginUserResponse> LoginUserAsync(this GWAPIInterface api) {
			return LoginUserAsync(api, null);
		}

		/// <summary>
		/// Each call creates its own source, so a cancelled login Task leaves any later
		/// LoginUserAsync call unaffected.
		/// </summary>
		public static Task<LoginUserResponse> LoginUserAsync(this GWAPIInterface api, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<LoginUserResponse> ((Action<LoginUserResponse> success) => {
				return api.LoginUser (success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// notificationId is forwarded with a null progress.
		/// </summary>
		public static Task<MarkAsReadResponse> MarkAsReadAsync(this GWAPIInterface api, int notificationId) {
			return MarkAsReadAsync(api, notificationId, null);
		}

		public static Task<MarkAsReadResponse> MarkAsReadAsync(this GWAPIInterface api, int notificationId, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<MarkAsReadResponse> ((Action<MarkAsReadResponse> success) => {
				return api.MarkAsRead (notificationId, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// loginAnnouncementId is forwarded with a null progress.
		/// </summary>
		public static Task<MarkLoginAnnouncementAsReadResponse> MarkLoginAnnouncementAsReadAsync(this GWAPIInterface api, int loginAnnouncementId) {
			return MarkLoginAnnouncementAsReadAsync(api, loginAnnouncementId, null);
		}

		/// <summary>
		/// The single int id is captured by value in the lambda, so later changes to the caller's
		/// variable do not reach the request.
		/// </summary>
		public static Task<MarkLoginAnnouncementAsReadResponse> MarkLoginAnnouncementAsReadAsync(this GWAPIInterface api, int loginAnnouncementId, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<MarkLoginAnnouncementAsReadResponse> ((Action<MarkLoginAnnouncementAsReadResponse> success) => {
				return api.MarkLoginAnnouncementAsRead (loginAnnouncementId, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// Both ids are nullable and forwarded as given, null included; nothing here requires
		/// either one to be set.
		/// </summary>
		public static Task<MatchGuildResponse> MatchGuildAsync(this GWAPIInterface api, int? masterAllianceCode, int? guildId) {
			return MatchGuildAsync(api, masterAllianceCode, guildId, null);
		}

		/// <summary>
		/// masterAllianceCode and guildId share the type int?, so a swapped pair at this call or
		/// inside the lambda would compile without error.
		/// </summary>
		public static Task<MatchGuildResponse> MatchGuildAsync(this GWAPIInterface api, int? masterAllianceCode, int? guildId, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<MatchGuildResponse> ((Action<MatchGuildResponse> success) => {
				return api.MatchGuild (masterAllianceCode, guildId, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// This request takes no arguments; only the progress choice is made here.
		/// </summary>
		public static Task<MatchMakeResponse> MatchMakeAsync(this GWAPIInterface api) {
			return MatchMakeAsync(api, null);
		}

		public static Task<MatchMakeResponse> MatchMakeAsync(this GWAPIInterface api, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<MatchMakeResponse> ((Action<MatchMakeResponse> success) => {
				return api.MatchMake (success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// Forwards null progress, exactly as MatchMakeAsync does.
		/// </summary>
		public static Task<MatchMakeGuildBattleResponse> MatchMakeGuildBattleAsync(this GWAPIInterface api) {
			return MatchMakeGuildBattleAsync(api, null);
		}

		public static Task<MatchMakeGuildBattleResponse> MatchMakeGuildBattleAsync(this GWAPIInterface api, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<MatchMakeGuildBattleResponse> ((Action<MatchMakeGuildBattleResponse> success) => {
				return api.MatchMakeGuildBattle (success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// Forwards null progress to the full overload below.
		/// </summary>
		public static Task<MatchingHistoryResponse> MatchingHistoryAsync(this GWAPIInterface api) {
			return MatchingHistoryAsync(api, null);
		}

		public static Task<MatchingHistoryResponse> MatchingHistoryAsync(this GWAPIInterface api, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<MatchingHistoryResponse> ((Action<MatchingHistoryResponse> success) => {
				return api.MatchingHistory (success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// Thirty-four nullable slot values are forwarded with null progress, in this order: four
		/// right-weapon, four left-weapon, four each for head, body and leg, then two accessories
		/// and twelve supports. Because every slot has type int?, a misplaced argument compiles and
		/// silently lands in another slot.
		/// </summary>
		public static Task<MultiEquipItemResponse> MultiEquipItemAsync(this GWAPIInterface api, int? weaponRight, int? weaponRight1, int? weaponRight2, int? weaponRight3, int? weaponLeft, int? weaponLeft1, int? weaponLeft2, int? weaponLeft3, int? head, int? head1, int? head2, int? head3, int? body, int? body1, int? body2, int? body3, int? leg, int? leg1, int? leg2, int? leg3, int? accessory1, int? accessory2, int? support1, int? support2, int? support3, int? support4, int? support5, int? support6, int? support7, int? support8, int? support9, int? support10, int? support11, int? support12) {
			return MultiEquipItemAsync(api, weaponRight, weaponRight1, weaponRight2, weaponRight3, weaponLeft, weaponLeft1, weaponLeft2, weaponLeft3, head, head1, head2, head3, body, body1, body2, body3, leg, leg1, leg2, leg3, accessory1, accessory2, support1, support2, support3, support4, support5, support6, support7, support8, support9, support10, support11, support12, null);
		}

		public static Task<MultiEquipItemResponse> MultiEquipItemAsync(this GWAPIInterface api, int? weaponRight, int? weaponRight1, int? weaponRight2, int? weaponRight3, int? weaponLeft, int? weaponLeft1, int? weaponLeft2, int? weaponLeft3, int? head, int? head1, int? head2, int? head3, int? body, int? body1, int? body2, int? body3, int? leg, int? leg1, int? leg2, int? leg3, int? accessory1, int? accessory2, int? support1, int? support2, int? support3, int? support4, int? support5, int? support6, int? support7, int? support8, int? support9, int? support10, int? support11, int? support12, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<MultiEquipItemResponse> ((Action<MultiEquipItemResponse> success) => {
				// The 34 slot values come before the callbacks, in the same order as this method's
				// parameters. Any null is passed through as is, without being replaced.
				return api.MultiEquipItem (weaponRight, weaponRight1, weaponRight2, weaponRight3, weaponLeft, weaponLeft1, weaponLeft2, weaponLeft3, head, head1, head2, head3, body, body1, body2, body3, leg, leg1, leg2, leg3, accessory1, accessory2, support1, support2, support3, support4, support5, support6, support7, support8, support9, support10, support11, support12, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// This request takes no arguments; only the progress choice is made here.
		/// </summary>
		public static Task<ParticipateAsAHelpResponse> ParticipateAsAHelpAsync(this GWAPIInterface api) {
			return ParticipateAsAHelpAsync(api, null);
		}

		public static Task<ParticipateAsAHelpResponse> ParticipateAsAHelpAsync(this GWAPIInterface api, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<ParticipateAsAHelpResponse> ((Action<ParticipateAsAHelpResponse> success) => {
				return api.ParticipateAsAHelp (success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// boardId and comment are forwarded with null progress.
		/// </summary>
		public static Task<PostCommentResponse> PostCommentAsync(this GWAPIInterface api, int boardId, string comment) {
			return PostCommentAsync(api, boardId, comment, null);
		}

		/// <summary>
		/// comment is passed through without a null or length check, so whatever string the caller
		/// gives reaches api.PostComment.
		/// </summary>
		public static Task<PostCommentResponse> PostCommentAsync(this GWAPIInterface api, int boardId, string comment, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<PostCommentResponse> ((Action<PostCommentResponse> success) => {
				return api.PostComment (boardId, comment, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// stampType is forwarded with null progress.
		/// </summary>
		public static Task<PressStampResponse> PressStampAsync(this GWAPIInterface api, int stampType) {
			return PressStampAsync(api, stampType, null);
		}

		public static Task<PressStampResponse> PressStampAsync(this GWAPIInterface api, int stampType, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<PressStampResponse> ((Action<PressStampResponse> success) => {
				return api.PressStamp (stampType, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// questCode and difficulty are forwarded with null progress.
		/// </summary>
		public static Task<QuickMatchResponse> QuickMatchAsync(this GWAPIInterface api, int questCode, int difficulty) {
			return QuickMatchAsync(api, questCode, difficulty, null);
		}

		/// <summary>
		/// Both arguments are int and go positionally into api.QuickMatch, so keeping their order
		/// matters here and in the lambda.
		/// </summary>
		public static Task<QuickMatchResponse> QuickMatchAsync(this GWAPIInterface api, int questCode, int difficulty, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<QuickMatchResponse> ((Action<QuickMatchResponse> success) => {
				return api.QuickMatch (questCode, difficulty, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// The list reference is forwarded with null progress.
		/// </summary>
		public static Task<ReadMailsResponse> ReadMailsAsync(this GWAPIInterface api, List<int> receivedMailIds) {
			return ReadMailsAsync(api, receivedMailIds, null);
		}

		/// <summary>
		/// As in the lock wrappers, receivedMailIds is captured by reference, so the api sees the
		/// list as it stands when the Task runs its body.
		/// </summary>
		public static Task<ReadMailsResponse> ReadMailsAsync(this GWAPIInterface api, List<int> receivedMailIds, IProgress<float> progress) {

			var cts = new CancellationTokenSource();
			Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
			Action<float> report = null;
			if (progress != null) {
				report = progress.Report;
			}
			var task = new Task<ReadMailsResponse> ((Action<ReadMailsResponse> success) => {
				return api.ReadMails (receivedMailIds, success, ThrowOnError, throwIfCancellationRequested, report);
			});
			task.Cancellation = cts;
			return task;
		}
		/// <summary>
		/// Forwards receivedMailIds with a null progress to the overload that takes a progress
		/// argument.
		/// </summary>
		public static Task<ReceivePresentsResponse> ReceivePresentsAsync(this GWAPIInterface api, List<int> receivedMailIds) {
			return ReceivePresentsAsync(api, receivedMailIds, null);
		}
	}
}
