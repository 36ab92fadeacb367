/*
 * Wraps three GWAPIInterface calls as coroutine-style iterators that yield the inner call, pairing
 * each caller's success and progress callbacks with the shared ThrowOnError handler and a
 * cancellation check.
 */
using System;
using System.Collections;
using Solleren.IteratorTasks;

namespace Solleren.Griffon.Network
{
    public static partial class GWAPIApiExtensions
    {
        /// <summary>
        /// Being an iterator, this does nothing until enumerated; the first MoveNext yields the API
        /// call.
        /// </summary>
        public static IEnumerator UpdateUserName(
            this GWAPIInterface api,
            CancellationToken ctoken,
            string name,
            string invitationCode,
            Action<UpdateUserNameResponse> success,
            Action<float> report)
        {
            yield return api.UpdateUserName(name, invitationCode, success, ThrowOnError, ctoken.ThrowIfCancellationRequested, report);
        }

        public static IEnumerator Version(
            this GWAPIInterface api,
            int major,
            int minor,
            int revision,
            Action<VersionResponse> success,
            CancellationTokenSource cts,
            Action<float> report)
        {
            // The lambda reads cts.Token each time it runs, so it reflects the source's
            // cancellation state at that moment.
            yield return api.Version(major, minor, revision, success, ThrowOnError, () => cts.Token.ThrowIfCancellationRequested(), report);
        }

        public static IEnumerator WarpToFriend(
            this GWAPIInterface api,
            int friendId,
            Action<WarpToFriendResponse> success,
            CancellationTokenSource cts,
            Action<float> report)
        {
            // Same pattern as Version, with the friend's id as the only request argument.
            yield return api.WarpToFriend(friendId, success, ThrowOnError, () => cts.Token.ThrowIfCancellationRequested(), report);
        }
    }
}
