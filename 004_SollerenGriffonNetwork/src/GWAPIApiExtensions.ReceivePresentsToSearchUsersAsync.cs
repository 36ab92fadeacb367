/*
 * Wraps each call on GWAPIInterface into a Task from Solleren.IteratorTasks so callers can start,
 * cancel and watch the request as a task value. Every method with a progress parameter builds one
 * CancellationTokenSource and one cancel-check delegate that closes over it. It also sets up an
 * optional progress delegate, then creates a task whose body forwards the caller's arguments plus
 * the task's success callback, the class's ThrowOnError handler, the cancel check and the progress
 * delegate to the matching API method. The same source is then stored on the task's Cancellation
 * property, so cancelling through the task is what the API's cancel check sees. The shorter
 * overloads only pass a null progress.
 */
using System;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    using Solleren.IteratorTasks;

    public static partial class GWAPIApiExtensions
    {
        /// <summary>
        /// Only this form, with an explicit progress argument, exists for ReceivePresents in this
        /// listing. The receivedMailIds list is captured by reference in the task body, so changes
        /// made to it before the body runs are what the API call receives.
        /// </summary>
        public static Task<ReceivePresentsResponse> ReceivePresentsAsync(this GWAPIInterface api, List<int> receivedMailIds, IProgress<float> progress)
        {
            // The source is created per call and is shared by two parties: the cancel check below
            // and the task's Cancellation property. Each returned task therefore cancels on its
            // own, and cancelling one never affects another.
            var cts = new CancellationTokenSource();

            // Wrapping the token check in a parameterless delegate lets the API method poll for
            // cancellation at its own chosen points without taking a dependency on the source
            // type. The lambda reads cts when it runs, not when it is built, so it always sees the
            // state set through task.Cancellation.
            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            // Stays null when no progress sink is given, so the API method receives null rather
            // than a delegate; binding progress.Report on a null progress would throw here, before
            // any task exists.
            Action<float> report = null;
            if (progress != null)
            {
                // A method-group conversion: each value the API reports, for example 0.5f, goes
                // straight to progress.Report with no scaling or clamping in this code.
                report = progress.Report;
            }

            // The task type hands its body a success callback; the body passes that callback on
            // and returns whatever the API method returns. When the body actually runs is decided
            // by the task type, not here.
            var task = new Task<ReceivePresentsResponse>((success) =>
            {
                // Argument order is fixed for every wrapper in this class: the request's own
                // parameters first, then success, ThrowOnError, the cancel check and the progress
                // delegate last.
                return api.ReceivePresents(receivedMailIds, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            // This assignment must follow task creation and uses the same cts the cancel check
            // closes over; assigning a different source would leave the API polling a token nobody
            // can cancel.
            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Convenience overload with no progress reporting; it forwards a null progress, so the API
        /// call gets a null report delegate.
        /// </summary>
        public static Task<RecommendedGuildsResponse> RecommendedGuildsAsync(this GWAPIInterface api)
        {
            return RecommendedGuildsAsync(api, null);
        }

        /// <summary>
        /// Takes no request arguments, so the API call receives only the four plumbing values built
        /// here.
        /// </summary>
        public static Task<RecommendedGuildsResponse> RecommendedGuildsAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RecommendedGuildsResponse>((success) =>
            {
                // Returns the API's own return value as the task body's result, typed as
                // RecommendedGuildsResponse.
                return api.RecommendedGuilds(success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Same as the two-argument form with progress set to null.
        /// </summary>
        public static Task<RecommendedUsersResponse> RecommendedUsersAsync(this GWAPIInterface api)
        {
            return RecommendedUsersAsync(api, null);
        }

        /// <summary>
        /// Built the same way as RecommendedGuildsAsync; only the API method and the response type
        /// differ.
        /// </summary>
        public static Task<RecommendedUsersResponse> RecommendedUsersAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RecommendedUsersResponse>((success) =>
            {
                return api.RecommendedUsers(success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Delegates to the progress overload with null, keeping one code path for building the
        /// task.
        /// </summary>
        public static Task<RefuseIncomingFriendRequestResponse> RefuseIncomingFriendRequestAsync(this GWAPIInterface api, int friendId)
        {
            return RefuseIncomingFriendRequestAsync(api, friendId, null);
        }

        /// <summary>
        /// friendId is an int copied into the closure at call time, so later changes to the
        /// caller's variable do not affect the request.
        /// </summary>
        public static Task<RefuseIncomingFriendRequestResponse> RefuseIncomingFriendRequestAsync(this GWAPIInterface api, int friendId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RefuseIncomingFriendRequestResponse>((success) =>
            {
                return api.RefuseIncomingFriendRequest(friendId, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Passes jobCode through unchanged with progress reporting turned off.
        /// </summary>
        public static Task<RegisterAsSwitchableJobResponse> RegisterAsSwitchableJobAsync(this GWAPIInterface api, int jobCode)
        {
            return RegisterAsSwitchableJobAsync(api, jobCode, null);
        }

        /// <summary>
        /// No range check is made on jobCode here; whatever value is given, for example 0 or a
        /// negative code, reaches the API as is.
        /// </summary>
        public static Task<RegisterAsSwitchableJobResponse> RegisterAsSwitchableJobAsync(this GWAPIInterface api, int jobCode, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RegisterAsSwitchableJobResponse>((success) =>
            {
                return api.RegisterAsSwitchableJob(jobCode, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// No-argument registration call; forwards a null progress.
        /// </summary>
        public static Task<RegisterUserResponse> RegisterUserAsync(this GWAPIInterface api)
        {
            return RegisterUserAsync(api, null);
        }

        /// <summary>
        /// Each call creates a fresh task and source, so calling this twice yields two independent
        /// tasks that cancel separately.
        /// </summary>
        public static Task<RegisterUserResponse> RegisterUserAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RegisterUserResponse>((success) =>
            {
                return api.RegisterUser(success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards notificationId with a null progress.
        /// </summary>
        public static Task<RejectGuildMergerResponse> RejectGuildMergerAsync(this GWAPIInterface api, int notificationId)
        {
            return RejectGuildMergerAsync(api, notificationId, null);
        }

        /// <summary>
        /// notificationId goes to the API unchanged; this wrapper does not check it.
        /// </summary>
        public static Task<RejectGuildMergerResponse> RejectGuildMergerAsync(this GWAPIInterface api, int notificationId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RejectGuildMergerResponse>((success) =>
            {
                return api.RejectGuildMerger(notificationId, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards guildId with a null progress.
        /// </summary>
        public static Task<RejectInvitationResponse> RejectInvitationAsync(this GWAPIInterface api, int guildId)
        {
            return RejectInvitationAsync(api, guildId, null);
        }

        /// <summary>
        /// The cancel check and progress delegate are built exactly as in the other wrappers; only
        /// guildId is request data.
        /// </summary>
        public static Task<RejectInvitationResponse> RejectInvitationAsync(this GWAPIInterface api, int guildId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RejectInvitationResponse>((success) =>
            {
                return api.RejectInvitation(guildId, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// No request arguments; forwards a null progress.
        /// </summary>
        public static Task<RejectOfferResponse> RejectOfferAsync(this GWAPIInterface api)
        {
            return RejectOfferAsync(api, null);
        }

        /// <summary>
        /// Identical plumbing to RegisterUserAsync, with RejectOffer as the target and
        /// RejectOfferResponse as the result type.
        /// </summary>
        public static Task<RejectOfferResponse> RejectOfferAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RejectOfferResponse>((success) =>
            {
                return api.RejectOffer(success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards userId with a null progress.
        /// </summary>
        public static Task<RejectTransferResponse> RejectTransferAsync(this GWAPIInterface api, int userId)
        {
            return RejectTransferAsync(api, userId, null);
        }

        /// <summary>
        /// userId is captured by value in the task body, the same as the other int arguments.
        /// </summary>
        public static Task<RejectTransferResponse> RejectTransferAsync(this GWAPIInterface api, int userId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RejectTransferResponse>((success) =>
            {
                return api.RejectTransfer(userId, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards characterId with a null progress.
        /// </summary>
        public static Task<RemoveCharacterResponse> RemoveCharacterAsync(this GWAPIInterface api, int characterId)
        {
            return RemoveCharacterAsync(api, characterId, null);
        }

        /// <summary>
        /// characterId is not validated here; any int reaches RemoveCharacter.
        /// </summary>
        public static Task<RemoveCharacterResponse> RemoveCharacterAsync(this GWAPIInterface api, int characterId, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RemoveCharacterResponse>((success) =>
            {
                return api.RemoveCharacter(characterId, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards both the category and the id list, adding a null progress.
        /// </summary>
        public static Task<RemoveReceivedMailsResponse> RemoveReceivedMailsAsync(this GWAPIInterface api, int mailCategory, List<int> receivedMailIds)
        {
            return RemoveReceivedMailsAsync(api, mailCategory, receivedMailIds, null);
        }

        /// <summary>
        /// mailCategory is copied, but receivedMailIds is a list reference: the API sees the list
        /// as it stands when the body runs, not a snapshot taken now. A null or empty list is
        /// passed on unchecked.
        /// </summary>
        public static Task<RemoveReceivedMailsResponse> RemoveReceivedMailsAsync(this GWAPIInterface api, int mailCategory, List<int> receivedMailIds, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RemoveReceivedMailsResponse>((success) =>
            {
                return api.RemoveReceivedMails(mailCategory, receivedMailIds, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards sentMailIds with a null progress.
        /// </summary>
        public static Task<RemoveSentMailsResponse> RemoveSentMailsAsync(this GWAPIInterface api, List<int> sentMailIds)
        {
            return RemoveSentMailsAsync(api, sentMailIds, null);
        }

        /// <summary>
        /// As with RemoveReceivedMailsAsync, the list reference, not a copy, is captured, and null
        /// or empty input reaches the API as given.
        /// </summary>
        public static Task<RemoveSentMailsResponse> RemoveSentMailsAsync(this GWAPIInterface api, List<int> sentMailIds, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RemoveSentMailsResponse>((success) =>
            {
                return api.RemoveSentMails(sentMailIds, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// No request arguments; forwards a null progress.
        /// </summary>
        public static Task<RentableFriendsResponse> RentableFriendsAsync(this GWAPIInterface api)
        {
            return RentableFriendsAsync(api, null);
        }

        /// <summary>
        /// Same shape as RecommendedUsersAsync, targeting RentableFriends.
        /// </summary>
        public static Task<RentableFriendsResponse> RentableFriendsAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RentableFriendsResponse>((success) =>
            {
                return api.RentableFriends(success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// No request arguments; forwards a null progress.
        /// </summary>
        public static Task<RentedStatusResponse> RentedStatusAsync(this GWAPIInterface api)
        {
            return RentedStatusAsync(api, null);
        }

        /// <summary>
        /// Plumbing is identical to the other parameterless wrappers; the result type is
        /// RentedStatusResponse.
        /// </summary>
        public static Task<RentedStatusResponse> RentedStatusAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RentedStatusResponse>((success) =>
            {
                return api.RentedStatus(success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// No request arguments; forwards a null progress.
        /// </summary>
        public static Task<ResetSkillResponse> ResetSkillAsync(this GWAPIInterface api)
        {
            return ResetSkillAsync(api, null);
        }

        /// <summary>
        /// Each returned task owns its own source, so cancelling a skill reset task does not touch
        /// any other pending request.
        /// </summary>
        public static Task<ResetSkillResponse> ResetSkillAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<ResetSkillResponse>((success) =>
            {
                return api.ResetSkill(success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards masterAchievementCode with a null progress.
        /// </summary>
        public static Task<RewardAchievementResponse> RewardAchievementAsync(this GWAPIInterface api, int masterAchievementCode)
        {
            return RewardAchievementAsync(api, masterAchievementCode, null);
        }

        /// <summary>
        /// The achievement code is sent as given, with no lookup or check in this wrapper.
        /// </summary>
        public static Task<RewardAchievementResponse> RewardAchievementAsync(this GWAPIInterface api, int masterAchievementCode, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RewardAchievementResponse>((success) =>
            {
                return api.RewardAchievement(masterAchievementCode, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// No request arguments; forwards a null progress.
        /// </summary>
        public static Task<RewardForAppInstallResponse> RewardForAppInstallAsync(this GWAPIInterface api)
        {
            return RewardForAppInstallAsync(api, null);
        }

        /// <summary>
        /// Same plumbing as the other parameterless wrappers, returning
        /// RewardForAppInstallResponse.
        /// </summary>
        public static Task<RewardForAppInstallResponse> RewardForAppInstallAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<RewardForAppInstallResponse>((success) =>
            {
                return api.RewardForAppInstall(success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards invitationCode with a null progress.
        /// </summary>
        public static Task<SearchForFriendsResponse> SearchForFriendsAsync(this GWAPIInterface api, string invitationCode)
        {
            return SearchForFriendsAsync(api, invitationCode, null);
        }

        /// <summary>
        /// The string is passed through untouched: no trimming, empty check or null check happens
        /// here, so "" or null reaches SearchForFriends as is.
        /// </summary>
        public static Task<SearchForFriendsResponse> SearchForFriendsAsync(this GWAPIInterface api, string invitationCode, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<SearchForFriendsResponse>((success) =>
            {
                return api.SearchForFriends(invitationCode, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards all five filters plus a null progress, keeping their order.
        /// </summary>
        public static Task<SearchGuildsResponse> SearchGuildsAsync(this GWAPIInterface api, int enqueteAge, int enqueteStyle, int enqueteTime, int? rank, string name)
        {
            return SearchGuildsAsync(api, enqueteAge, enqueteStyle, enqueteTime, rank, name, null);
        }

        /// <summary>
        /// rank is nullable and is forwarded as is; a caller passing null for rank sends null to
        /// SearchGuilds, leaving its meaning to the API. The three enquete values and name are
        /// likewise not checked here.
        /// </summary>
        public static Task<SearchGuildsResponse> SearchGuildsAsync(this GWAPIInterface api, int enqueteAge, int enqueteStyle, int enqueteTime, int? rank, string name, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<SearchGuildsResponse>((success) =>
            {
                // The five filter arguments precede the plumbing values in the same order as this
                // method's signature.
                return api.SearchGuilds(enqueteAge, enqueteStyle, enqueteTime, rank, name, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards the three filter lists with a null progress.
        /// </summary>
        public static Task<SearchRoomsResponse> SearchRoomsAsync(this GWAPIInterface api, List<int> questCodes, List<int> roomStates, List<int?> difficulties)
        {
            return SearchRoomsAsync(api, questCodes, roomStates, difficulties, null);
        }

        /// <summary>
        /// All three lists are captured by reference. difficulties is a List of int?, so entries
        /// may be null, for example a list holding 1 and null; those entries are not filtered out
        /// here.
        /// </summary>
        public static Task<SearchRoomsResponse> SearchRoomsAsync(this GWAPIInterface api, List<int> questCodes, List<int> roomStates, List<int?> difficulties, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<SearchRoomsResponse>((success) =>
            {
                return api.SearchRooms(questCodes, roomStates, difficulties, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards roomToken with a null progress.
        /// </summary>
        public static Task<SearchRoomsByTokenResponse> SearchRoomsByTokenAsync(this GWAPIInterface api, string roomToken)
        {
            return SearchRoomsByTokenAsync(api, roomToken, null);
        }

        /// <summary>
        /// roomToken is passed on without any format or emptiness check.
        /// </summary>
        public static Task<SearchRoomsByTokenResponse> SearchRoomsByTokenAsync(this GWAPIInterface api, string roomToken, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<SearchRoomsByTokenResponse>((success) =>
            {
                return api.SearchRoomsByToken(roomToken, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
        /// <summary>
        /// Forwards name with a null progress.
        /// </summary>
        public static Task<SearchUsersResponse> SearchUsersAsync(this GWAPIInterface api, string name)
        {
            return SearchUsersAsync(api, name, null);
        }

        /// <summary>
        /// name reaches SearchUsers unchanged, including null or empty values.
        /// </summary>
        public static Task<SearchUsersResponse> SearchUsersAsync(this GWAPIInterface api, string name, IProgress<float> progress)
        {
            var cts = new CancellationTokenSource();

            Action throwIfCancellationRequested = () =>
            {
                cts.Token.ThrowIfCancellationRequested();
            };

            Action<float> report = null;
            if (progress != null)
            {
                report = progress.Report;
            }

            var task = new Task<SearchUsersResponse>((success) =>
            {
                // Like every wrapper above, the body only forwards arguments; error handling is
                // left to ThrowOnError, and cancellation to the token check.
                return api.SearchUsers(name, success, ThrowOnError, throwIfCancellationRequested, report);
            });

            task.Cancellation = cts;
            return task;
        }
    }
}
