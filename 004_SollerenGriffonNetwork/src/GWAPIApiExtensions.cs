/*
 * Turns three callback-style calls on GWAPIInterface into awaitable Task objects. Each short
 * overload forwards with a null progress. The longer overload builds a cancellation source, a
 * check closure and an optional progress reporter, then hands them with the task's success
 * callback and ThrowOnError to the matching api method.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Solleren.Griffon.Network
{
    using Solleren.IteratorTasks;

    public static partial class GWAPIApiExtensions
    {
        /// <summary>
        /// BannersAsync(api, 3) becomes BannersAsync(api, 3, null), so no progress is reported.
        /// </summary>
        public static Task<BannersResponse> BannersAsync (
            this GWAPIInterface api
            , int source
        )
        {
            return BannersAsync(api, source, null);
        }

        public static Task<BannersResponse> BannersAsync (
            this GWAPIInterface api
            , int source
            , IProgress<float> progress
        )
        {
            // Each call gets its own source, and the closure reads that source's token, so
            // cancelling this task's Cancellation makes the api's next check throw.
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            // With no progress object the api receives a null reporter rather than a no-op
            // wrapper.
            Action<float> report = null != progress
                                 ? progress.Report
                                 : (Action<float>)null;
            // The task body passes its own success callback to the api, and setting Cancellation
            // ties cts to the returned task.
            return new Task<BannersResponse>(success => api.Banners(source, success, ThrowOnError, throwIfCancellationRequested, report)) { Cancellation = cts };
        }

        public static Task<ChangePushNotificationStatusResponse> ChangePushNotificationStatusAsync (
            this GWAPIInterface api
            , int pushNotificationType
            , bool enabled
        )
        {
            // Same forwarding as BannersAsync: a null progress means no reporter.
            return ChangePushNotificationStatusAsync(api, pushNotificationType, enabled, null);
        }

        public static Task<ChangePushNotificationStatusResponse> ChangePushNotificationStatusAsync (
            this GWAPIInterface api
            , int pushNotificationType
            , bool enabled
            , IProgress<float> progress
        )
        {
            // Setup matches BannersAsync, so each call gets a separate source.
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null != progress
                                 ? progress.Report
                                 : (Action<float>)null;
            // Both arguments pass through before the callbacks, in the order that
            // ChangePushNotificationStatus takes.
            return new Task<ChangePushNotificationStatusResponse>(success => api.ChangePushNotificationStatus(pushNotificationType, enabled, success, ThrowOnError, throwIfCancellationRequested, report)) { Cancellation = cts };
        }

        public static Task<ChangeTrainsResponse> ChangeTrainsAsync (
            this GWAPIInterface api
            , string ticket
            , string token
        )
        {
            // Forwards with a null progress.
            return ChangeTrainsAsync(api, ticket, token, null);
        }

        public static Task<ChangeTrainsResponse> ChangeTrainsAsync (
            this GWAPIInterface api
            , string ticket
            , string token
            , IProgress<float> progress
        )
        {
            var cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null != progress
                                 ? progress.Report
                                 : (Action<float>)null;
            // The ticket and token strings reach the api as given, and any checks on them happen
            // there.
            return new Task<ChangeTrainsResponse>(success => api.ChangeTrains(ticket, token, success, ThrowOnError, throwIfCancellationRequested, report)) { Cancellation = cts };
        }
    }
}
