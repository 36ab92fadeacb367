/*
 * Wraps each callback-based request on GWAPIInterface in a Task from Solleren.IteratorTasks. Every
 * request comes as a pair of overloads: the shorter one forwards to the longer one with a null
 * progress. The longer one builds a fresh CancellationTokenSource, a checkpoint closure over it
 * and an optional progress reporter. It then wraps the API call in a Task whose Cancellation is
 * that same source. No state is shared between calls: each returned task owns its own source, and
 * the request arguments always reach the API ahead of the success, error, checkpoint and progress
 * delegates.
 */
using System.Collections.Generic;
using Solleren.IteratorTasks;

namespace Solleren.Griffon.Network
{
	public static partial class GWAPIApiExtensions
	{
        /// <summary>
        /// Passing null for progress leaves the reporter unset in the longer overload, so
        /// api.EnterAtom receives null as its progress delegate rather than an empty one.
        /// </summary>
        public static Task<EnterAtomResponse> EnterAtomAsync(this GWAPIInterface api, string campaignId, string serialCode)
        {return EnterAtomAsync(api, campaignId, serialCode, null);}
        /// <summary>
        /// campaignId and serialCode are passed to api.EnterAtom unchanged and in front of the
        /// delegates. The order is success, ThrowOnError, the cancellation checkpoint, then the
        /// reporter, and each wrapper in this class keeps that order.
        /// </summary>
        public static Task<EnterAtomResponse> EnterAtomAsync(this GWAPIInterface api, string campaignId, string serialCode, IProgress<float> progress)
        {
            // A new source is made on every call, so no two tasks built here share a source, and
            // calling the same method twice gives two separately cancellable requests.
            var cts = new CancellationTokenSource();
            // The closure captures cts itself and reads cts.Token only when it is invoked. The API
            // can call it at any point during the request: it does nothing while the source is
            // uncancelled, and it throws through ThrowIfCancellationRequested once the source has
            // been cancelled.
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            // Starts as null so that a missing progress object is passed on as null, not wrapped.
            System.Action<float> report = null;
            // Binds Report on this particular progress instance, so each float the API hands the
            // reporter goes straight to progress.Report without any scaling here.
            if (progress != null) report = progress.Report;
            // The Task constructor takes a delegate that receives the success callback, and that
            // callback becomes the API's completion delegate, so the EnterAtomResponse reaches the
            // task only through it. campaignId and serialCode are captured by the lambda, and
            // since they are never reassigned they keep the values given to this method.
            var t = new Task<EnterAtomResponse>(success => api.EnterAtom(campaignId, serialCode, success, ThrowOnError, throwIfCancellationRequested, report));
            // Set after construction and before returning, so the caller receives a task whose
            // Cancellation is the very source the checkpoint closure reads; cancelling that source
            // is what makes the checkpoint throw inside api.EnterAtom.
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// Flashnews has no request arguments, so the only difference from the longer overload is
        /// the null progress.
        /// </summary>
        public static Task<FlashnewsResponse> FlashnewsAsync(this GWAPIInterface api)
        {return FlashnewsAsync(api, null);}
        public static Task<FlashnewsResponse> FlashnewsAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // With no request arguments, the wrapped call consists of the four delegates alone,
            // still in the same positional order.
            var t = new Task<FlashnewsResponse>(success => api.Flashnews(success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// Parameterless request; forwards with null progress, so no reporter is created.
        /// </summary>
        public static Task<GetAvailableBillingsForAndroidResponse> GetAvailableBillingsForAndroidAsync(this GWAPIInterface api)
        {return GetAvailableBillingsForAndroidAsync(api, null);}
        public static Task<GetAvailableBillingsForAndroidResponse> GetAvailableBillingsForAndroidAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // The response type fixes the Task's result type, so success must be called with a
            // GetAvailableBillingsForAndroidResponse.
            var t = new Task<GetAvailableBillingsForAndroidResponse>(success => api.GetAvailableBillingsForAndroid(success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// sortKey is forwarded unchanged, and no range check happens here: any int, negative or
        /// zero included, reaches api.GetGuildRecruitments.
        /// </summary>
        public static Task<GetGuildRecruitmentsResponse> GetGuildRecruitmentsAsync(this GWAPIInterface api, int sortKey)
        {return GetGuildRecruitmentsAsync(api, sortKey, null);}
        public static Task<GetGuildRecruitmentsResponse> GetGuildRecruitmentsAsync(this GWAPIInterface api, int sortKey, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // sortKey is an int parameter captured by the lambda, so the value sent is the one
            // passed to this method, whenever the lambda runs.
            var t = new Task<GetGuildRecruitmentsResponse>(success => api.GetGuildRecruitments(sortKey, success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// Parameterless request forwarded with null progress.
        /// </summary>
        public static Task<GetPushNotificationStatusesResponse> GetPushNotificationStatusesAsync(this GWAPIInterface api)
        {return GetPushNotificationStatusesAsync(api, null);}
        public static Task<GetPushNotificationStatusesResponse> GetPushNotificationStatusesAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // Each delegate passed here is built in this method except ThrowOnError, which is the
            // same handler used by every wrapper in the class.
            var t = new Task<GetPushNotificationStatusesResponse>(success => api.GetPushNotificationStatuses(success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// Parameterless request forwarded with null progress.
        /// </summary>
        public static Task<GetSchedulesResponse> GetSchedulesAsync(this GWAPIInterface api)
        {return GetSchedulesAsync(api, null);}
        public static Task<GetSchedulesResponse> GetSchedulesAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // The checkpoint passed here is tied to this call's own cts, not to any other task's
            // source.
            var t = new Task<GetSchedulesResponse>(success => api.GetSchedules(success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// Parameterless request forwarded with null progress.
        /// </summary>
        public static Task<GetTicketResponse> GetTicketAsync(this GWAPIInterface api)
        {return GetTicketAsync(api, null);}
        public static Task<GetTicketResponse> GetTicketAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // No argument precedes success here, so success is the first argument of
            // api.GetTicket.
            var t = new Task<GetTicketResponse>(success => api.GetTicket(success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// Parameterless request forwarded with null progress.
        /// </summary>
        public static Task<InformationResponse> InformationAsync(this GWAPIInterface api)
        {return InformationAsync(api, null);}
        public static Task<InformationResponse> InformationAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // Same wrapping as above, with the Task typed on InformationResponse.
            var t = new Task<InformationResponse>(success => api.Information(success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// purchaseData and signatures are passed through as given; this layer does not check that
        /// they are non-null or of equal length.
        /// </summary>
        public static Task<ProvisionForAndroidResponse> ProvisionForAndroidAsync(this GWAPIInterface api, List<string> purchaseData, List<string> signatures)
        {return ProvisionForAndroidAsync(api, purchaseData, signatures, null);}
        /// <summary>
        /// The two lists travel as separate arguments, with purchaseData before signatures, ahead
        /// of the four delegates.
        /// </summary>
        public static Task<ProvisionForAndroidResponse> ProvisionForAndroidAsync(this GWAPIInterface api, List<string> purchaseData, List<string> signatures, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // The lambda holds references to the two lists rather than copies, so any change a
            // caller makes to either list before the lambda runs is what api.ProvisionForAndroid
            // sees.
            var t = new Task<ProvisionForAndroidResponse>(success => api.ProvisionForAndroid(purchaseData, signatures, success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// comment is forwarded unchanged, including null or an empty string, with null progress.
        /// </summary>
        public static Task<RecruitMemberResponse> RecruitMemberAsync(this GWAPIInterface api, string comment)
        {return RecruitMemberAsync(api, comment, null);}
        public static Task<RecruitMemberResponse> RecruitMemberAsync(this GWAPIInterface api, string comment, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // comment is captured by the lambda and reaches api.RecruitMember as the only request
            // argument.
            var t = new Task<RecruitMemberResponse>(success => api.RecruitMember(comment, success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// Parameterless request forwarded with null progress.
        /// </summary>
        public static Task<ReviewResponse> ReviewAsync(this GWAPIInterface api)
        {return ReviewAsync(api, null);}
        public static Task<ReviewResponse> ReviewAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // Same wrapping as above, with the Task typed on ReviewResponse.
            var t = new Task<ReviewResponse>(success => api.Review(success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// Parameterless request forwarded with null progress.
        /// </summary>
        public static Task<SettingsResponse> SettingsAsync(this GWAPIInterface api)
        {return SettingsAsync(api, null);}
        public static Task<SettingsResponse> SettingsAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // Same wrapping as above, with the Task typed on SettingsResponse.
            var t = new Task<SettingsResponse>(success => api.Settings(success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// Parameterless request forwarded with null progress.
        /// </summary>
        public static Task<StopRecruitingMemberResponse> StopRecruitingMemberAsync(this GWAPIInterface api)
        {return StopRecruitingMemberAsync(api, null);}
        public static Task<StopRecruitingMemberResponse> StopRecruitingMemberAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // Same wrapping as above, with the Task typed on StopRecruitingMemberResponse.
            var t = new Task<StopRecruitingMemberResponse>(success => api.StopRecruitingMember(success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// registrationId is forwarded unchanged, with null progress.
        /// </summary>
        public static Task<UpdateAndroidRegistrationIdResponse> UpdateAndroidRegistrationIdAsync(this GWAPIInterface api, string registrationId)
        {return UpdateAndroidRegistrationIdAsync(api, registrationId, null);}
        public static Task<UpdateAndroidRegistrationIdResponse> UpdateAndroidRegistrationIdAsync(this GWAPIInterface api, string registrationId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // registrationId is the only request argument and is captured by the lambda.
            var t = new Task<UpdateAndroidRegistrationIdResponse>(success => api.UpdateAndroidRegistrationId(registrationId, success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// uuid is forwarded as a plain string; no format check is made here.
        /// </summary>
        public static Task<UpdateCaRewardUUIDResponse> UpdateCaRewardUUIDAsync(this GWAPIInterface api, string uuid)
        {return UpdateCaRewardUUIDAsync(api, uuid, null);}
        public static Task<UpdateCaRewardUUIDResponse> UpdateCaRewardUUIDAsync(this GWAPIInterface api, string uuid, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // uuid is the only request argument and reaches api.UpdateCaRewardUUID in front of the
            // delegates.
            var t = new Task<UpdateCaRewardUUIDResponse>(success => api.UpdateCaRewardUUID(uuid, success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// token is forwarded unchanged, with null progress.
        /// </summary>
        public static Task<UpdateTicketTokenResponse> UpdateTicketTokenAsync(this GWAPIInterface api, string token)
        {return UpdateTicketTokenAsync(api, token, null);}
        public static Task<UpdateTicketTokenResponse> UpdateTicketTokenAsync(this GWAPIInterface api, string token, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // token is captured by the lambda and sent as the only request argument to
            // api.UpdateTicketToken.
            var t = new Task<UpdateTicketTokenResponse>(success => api.UpdateTicketToken(token, success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// The three version parts stay positional: VersionAsync(api, 1, 2, 3) reaches api.Version
        /// with major 1, minor 2, revision 3.
        /// </summary>
        public static Task<VersionResponse> VersionAsync(this GWAPIInterface api, int major, int minor, int revision)
        {return VersionAsync(api, major, minor, revision, null);}
        public static Task<VersionResponse> VersionAsync(this GWAPIInterface api, int major, int minor, int revision, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // The parts are passed as separate ints, not combined into one value, so swapping two
            // arguments at the call site silently sends a different version.
            var t = new Task<VersionResponse>(success => api.Version(major, minor, revision, success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// notificationId is forwarded unchanged, with null progress.
        /// </summary>
        public static Task<AcceptGuildMergerResponse> AcceptGuildMergerAsync(this GWAPIInterface api, int notificationId)
        {return AcceptGuildMergerAsync(api, notificationId, null);}
        public static Task<AcceptGuildMergerResponse> AcceptGuildMergerAsync(this GWAPIInterface api, int notificationId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // notificationId is the only request argument for api.AcceptGuildMerger.
            var t = new Task<AcceptGuildMergerResponse>(success => api.AcceptGuildMerger(notificationId, success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// friendId is forwarded unchanged, with null progress.
        /// </summary>
        public static Task<AcceptIncomingFriendRequestResponse> AcceptIncomingFriendRequestAsync(this GWAPIInterface api, int friendId)
        {return AcceptIncomingFriendRequestAsync(api, friendId, null);}
        public static Task<AcceptIncomingFriendRequestResponse> AcceptIncomingFriendRequestAsync(this GWAPIInterface api, int friendId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // friendId is the only request argument for api.AcceptIncomingFriendRequest.
            var t = new Task<AcceptIncomingFriendRequestResponse>(success => api.AcceptIncomingFriendRequest(friendId, success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// guildId is forwarded unchanged, with null progress.
        /// </summary>
        public static Task<AcceptInvitationResponse> AcceptInvitationAsync(this GWAPIInterface api, int guildId)
        {return AcceptInvitationAsync(api, guildId, null);}
        public static Task<AcceptInvitationResponse> AcceptInvitationAsync(this GWAPIInterface api, int guildId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // guildId is the only request argument for api.AcceptInvitation.
            var t = new Task<AcceptInvitationResponse>(success => api.AcceptInvitation(guildId, success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// Parameterless request forwarded with null progress.
        /// </summary>
        public static Task<AcceptOfferResponse> AcceptOfferAsync(this GWAPIInterface api)
        {return AcceptOfferAsync(api, null);}
        public static Task<AcceptOfferResponse> AcceptOfferAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // Same wrapping as above, with the Task typed on AcceptOfferResponse.
            var t = new Task<AcceptOfferResponse>(success => api.AcceptOffer(success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// questCode is nullable and passed through as is, so a null quest code reaches
        /// api.AcceptQuest unchanged alongside difficulty.
        /// </summary>
        public static Task<AcceptQuestResponse> AcceptQuestAsync(this GWAPIInterface api, int? questCode, int difficulty)
        {return AcceptQuestAsync(api, questCode, difficulty, null);}
        public static Task<AcceptQuestResponse> AcceptQuestAsync(this GWAPIInterface api, int? questCode, int difficulty, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // questCode comes before difficulty; both are captured by value, so
            // AcceptQuestAsync(api, null, 2) sends null and 2.
            var t = new Task<AcceptQuestResponse>(success => api.AcceptQuest(questCode, difficulty, success, ThrowOnError, throwIfCancellationRequested, report));
            t.Cancellation = cts;
            return t;
        }
        /// <summary>
        /// userId is forwarded unchanged, with null progress.
        /// </summary>
        public static Task<AcceptTransferResponse> AcceptTransferAsync(this GWAPIInterface api, int userId)
        {return AcceptTransferAsync(api, userId, null);}
        public static Task<AcceptTransferResponse> AcceptTransferAsync(this GWAPIInterface api, int userId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            System.Action<float> report = null;
            if (progress != null) report = progress.Report;
            // userId is the only request argument for api.AcceptTransfer.
            var t = new Task<AcceptTransferResponse>(success => api.AcceptTransfer(userId, success, ThrowOnError, throwIfCancellationRequested, report));
            // Without this assignment the task would not hold this request's source, and the
            // checkpoint inside api.AcceptTransfer would read a source that the task does not
            // expose.
            t.Cancellation = cts;
            return t;
        }
	}
}
