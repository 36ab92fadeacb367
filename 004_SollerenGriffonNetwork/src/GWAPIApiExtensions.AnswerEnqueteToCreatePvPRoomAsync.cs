/*
 * Wraps each request on a GWAPIInterface in a Task from the IteratorTasks library, with one pair
 * of extension methods per request. The short overload of each pair passes a null progress to the
 * long one. The long overload builds a CancellationTokenSource, a closure that throws once that
 * source is cancelled, and an optional progress reporter. It hands all three, plus ThrowOnError,
 * to the matching api method inside the task's body delegate. The task supplies a success callback
 * that the api method is given for the typed response, and the same source is stored in
 * task.Cancellation, so the task and the request share one cancellation state.
 */
using System;
namespace Solleren.Griffon.Network
{
    using Solleren.IteratorTasks;

    public static partial class GWAPIApiExtensions
    {
        /// <summary>
        /// Forwards with progress set to null, so this call reports no progress. The three nullable
        /// answers pass through unchanged, so a null age, style or time reaches AnswerEnquete as
        /// null.
        /// </summary>
        public static Task<AnswerEnqueteResponse> AnswerEnqueteAsync(this GWAPIInterface api, int? enqueteAge, int? enqueteStyle, int? enqueteTime)
        {
            return AnswerEnqueteAsync(api, enqueteAge, enqueteStyle, enqueteTime, null);
        }
        
        /// <summary>
        /// Returns the task as soon as it is built. The request itself is made only when the task
        /// invokes the body delegate, not by this method.
        /// </summary>
        public static Task<AnswerEnqueteResponse> AnswerEnqueteAsync(this GWAPIInterface api, int? enqueteAge, int? enqueteStyle, int? enqueteTime, IProgress<float> progress)
        {
            // A new source is made on every call, so cancelling the task of one request does not
            // cancel any other task built by these methods.
            CancellationTokenSource cts = new CancellationTokenSource();
            // Passed to the api method as its cancellation check. It reads cts.Token each time it
            // runs, so a cancel requested through task.Cancellation after this method has returned
            // is still seen at the next check.
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            // A null progress gives a null reporter, not a no-op delegate, so the api method
            // receives null for its report argument. Otherwise a call such as report(0.5f) goes
            // straight to progress.Report(0.5f).
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // The task passes in the success callback. The body returns whatever the api method
            // returns, so the task gets that value back unchanged.
            Task<AnswerEnqueteResponse> task = new Task<AnswerEnqueteResponse>(delegate(Action<AnswerEnqueteResponse> success)
            {
                // Every api call in this class takes its arguments in the same order: the request
                // fields, then success, ThrowOnError as the error handler, the cancellation check,
                // and last the reporter.
                return api.AnswerEnquete(enqueteAge, enqueteStyle, enqueteTime, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            // Set after the task is built. The body never reads task.Cancellation and reaches the
            // source only through the closure. Both paths work because they refer to the same cts
            // object.
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// The short form for a guild merger application. It only adds a null progress.
        /// </summary>
        public static Task<ApplyGuildMergerResponse> ApplyGuildMergerAsync(this GWAPIInterface api, int guildId, int notificationId)
        {
            return ApplyGuildMergerAsync(api, guildId, notificationId, null);
        }
        
        /// <summary>
        /// guildId comes before notificationId in both this signature and the api call. Both are
        /// int, so swapping them would still compile and would send the wrong values.
        /// </summary>
        public static Task<ApplyGuildMergerResponse> ApplyGuildMergerAsync(this GWAPIInterface api, int guildId, int notificationId, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            // Same reporter rule as the other overloads: with no progress given, ApplyGuildMerger
            // gets null for its report argument.
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<ApplyGuildMergerResponse> task = new Task<ApplyGuildMergerResponse>(delegate(Action<ApplyGuildMergerResponse> success)
            {
                return api.ApplyGuildMerger(guildId, notificationId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// Forwards guildId with a null progress. No range check is made on guildId here, so zero
        /// or a negative value goes to the api as is.
        /// </summary>
        public static Task<ApplyTransferResponse> ApplyTransferAsync(this GWAPIInterface api, int guildId)
        {
            return ApplyTransferAsync(api, guildId, null);
        }
        
        /// <summary>
        /// A single request field, guildId, then the shared callback set.
        /// </summary>
        public static Task<ApplyTransferResponse> ApplyTransferAsync(this GWAPIInterface api, int guildId, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<ApplyTransferResponse> task = new Task<ApplyTransferResponse>(delegate(Action<ApplyTransferResponse> success)
            {
                return api.ApplyTransfer(guildId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// Takes only userId. This wrapper has the same shape as the BanishMember pair below.
        /// </summary>
        public static Task<AppointSuccessorResponse> AppointSuccessorAsync(this GWAPIInterface api, int userId)
        {
            return AppointSuccessorAsync(api, userId, null);
        }
        
        /// <summary>
        /// userId is passed through unchecked. Any check of it is left to AppointSuccessor and the
        /// server response.
        /// </summary>
        public static Task<AppointSuccessorResponse> AppointSuccessorAsync(this GWAPIInterface api, int userId, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<AppointSuccessorResponse> task = new Task<AppointSuccessorResponse>(delegate(Action<AppointSuccessorResponse> success)
            {
                return api.AppointSuccessor(userId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// Forwards userId with a null progress.
        /// </summary>
        public static Task<BanishMemberResponse> BanishMemberAsync(this GWAPIInterface api, int userId)
        {
            return BanishMemberAsync(api, userId, null);
        }
        
        /// <summary>
        /// The same pattern as the other long overloads: a fresh source, a check closure bound to
        /// it, and an optional reporter. The member is named by userId alone.
        /// </summary>
        public static Task<BanishMemberResponse> BanishMemberAsync(this GWAPIInterface api, int userId, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<BanishMemberResponse> task = new Task<BanishMemberResponse>(delegate(Action<BanishMemberResponse> success)
            {
                return api.BanishMember(userId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// code and count are both int and must stay in this order. Neither is validated here, so a
        /// count of 0 or -1 reaches BuyItem unchanged.
        /// </summary>
        public static Task<BuyItemResponse> BuyItemAsync(this GWAPIInterface api, int code, int count)
        {
            return BuyItemAsync(api, code, count, null);
        }
        
        /// <summary>
        /// code then count, then the usual callbacks.
        /// </summary>
        public static Task<BuyItemResponse> BuyItemAsync(this GWAPIInterface api, int code, int count, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<BuyItemResponse> task = new Task<BuyItemResponse>(delegate(Action<BuyItemResponse> success)
            {
                return api.BuyItem(code, count, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// notificationId is the only request field. The same type and name are used by the
        /// CancelGuildMerger pair that follows.
        /// </summary>
        public static Task<CancelApplicationGuildMergerResponse> CancelApplicationGuildMergerAsync(this GWAPIInterface api, int notificationId)
        {
            return CancelApplicationGuildMergerAsync(api, notificationId, null);
        }
        
        /// <summary>
        /// The wrapper itself does not tell this request apart from CancelGuildMerger. Only the api
        /// method called differs.
        /// </summary>
        public static Task<CancelApplicationGuildMergerResponse> CancelApplicationGuildMergerAsync(this GWAPIInterface api, int notificationId, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<CancelApplicationGuildMergerResponse> task = new Task<CancelApplicationGuildMergerResponse>(delegate(Action<CancelApplicationGuildMergerResponse> success)
            {
                return api.CancelApplicationGuildMerger(notificationId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// Forwards notificationId with a null progress.
        /// </summary>
        public static Task<CancelGuildMergerResponse> CancelGuildMergerAsync(this GWAPIInterface api, int notificationId)
        {
            return CancelGuildMergerAsync(api, notificationId, null);
        }
        
        /// <summary>
        /// notificationId goes first, then the callbacks, as in the other single-field requests.
        /// </summary>
        public static Task<CancelGuildMergerResponse> CancelGuildMergerAsync(this GWAPIInterface api, int notificationId, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<CancelGuildMergerResponse> task = new Task<CancelGuildMergerResponse>(delegate(Action<CancelGuildMergerResponse> success)
            {
                return api.CancelGuildMerger(notificationId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// Carries no request fields, so the short overload only supplies the null progress.
        /// </summary>
        public static Task<CancelMatchMakeResponse> CancelMatchMakeAsync(this GWAPIInterface api)
        {
            return CancelMatchMakeAsync(api, null);
        }
        
        /// <summary>
        /// With no fields, the api call receives only the four callback arguments.
        /// </summary>
        public static Task<CancelMatchMakeResponse> CancelMatchMakeAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // The same body shape as every other method here: the success callback from the task
            // goes straight to CancelMatchMake.
            Task<CancelMatchMakeResponse> task = new Task<CancelMatchMakeResponse>(delegate(Action<CancelMatchMakeResponse> success)
            {
                return api.CancelMatchMake(success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// Also carries no request fields, like CancelMatchMake.
        /// </summary>
        public static Task<CancelTransferResponse> CancelTransferAsync(this GWAPIInterface api)
        {
            return CancelTransferAsync(api, null);
        }
        
        /// <summary>
        /// Cancelling this task through task.Cancellation only affects the check closure passed
        /// below. Whether a request already sent is stopped depends on where CancelTransfer invokes
        /// that check.
        /// </summary>
        public static Task<CancelTransferResponse> CancelTransferAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<CancelTransferResponse> task = new Task<CancelTransferResponse>(delegate(Action<CancelTransferResponse> success)
            {
                return api.CancelTransfer(success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// name is forwarded as given. A null or empty string is not checked in this wrapper.
        /// </summary>
        public static Task<ChangeCharacterNameResponse> ChangeCharacterNameAsync(this GWAPIInterface api, string name)
        {
            return ChangeCharacterNameAsync(api, name, null);
        }
        
        /// <summary>
        /// One string field, then the callbacks.
        /// </summary>
        public static Task<ChangeCharacterNameResponse> ChangeCharacterNameAsync(this GWAPIInterface api, string name, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<ChangeCharacterNameResponse> task = new Task<ChangeCharacterNameResponse>(delegate(Action<ChangeCharacterNameResponse> success)
            {
                return api.ChangeCharacterName(name, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// jobCode is forwarded with a null progress.
        /// </summary>
        public static Task<ChangeJobResponse> ChangeJobAsync(this GWAPIInterface api, int jobCode)
        {
            return ChangeJobAsync(api, jobCode, null);
        }
        
        /// <summary>
        /// jobCode is passed unchanged to ChangeJob.
        /// </summary>
        public static Task<ChangeJobResponse> ChangeJobAsync(this GWAPIInterface api, int jobCode, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<ChangeJobResponse> task = new Task<ChangeJobResponse>(delegate(Action<ChangeJobResponse> success)
            {
                return api.ChangeJob(jobCode, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// questCode is forwarded with a null progress.
        /// </summary>
        public static Task<ClearStoryQuestResponse> ClearStoryQuestAsync(this GWAPIInterface api, int questCode)
        {
            return ClearStoryQuestAsync(api, questCode, null);
        }
        
        /// <summary>
        /// questCode is passed unchanged. Errors from the call go to ThrowOnError, as in every
        /// other method of this class.
        /// </summary>
        public static Task<ClearStoryQuestResponse> ClearStoryQuestAsync(this GWAPIInterface api, int questCode, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<ClearStoryQuestResponse> task = new Task<ClearStoryQuestResponse>(delegate(Action<ClearStoryQuestResponse> success)
            {
                return api.ClearStoryQuest(questCode, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// Carries no request fields, like the two cancel requests above.
        /// </summary>
        public static Task<ComebackResponse> ComebackAsync(this GWAPIInterface api)
        {
            return ComebackAsync(api, null);
        }
        
        /// <summary>
        /// Only callbacks are passed to Comeback.
        /// </summary>
        public static Task<ComebackResponse> ComebackAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<ComebackResponse> task = new Task<ComebackResponse>(delegate(Action<ComebackResponse> success)
            {
                return api.Comeback(success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// title comes before body. Both are strings, so swapping them compiles silently. Neither
        /// is checked for null or length here.
        /// </summary>
        public static Task<CreateBoardResponse> CreateBoardAsync(this GWAPIInterface api, string title, string body)
        {
            return CreateBoardAsync(api, title, body, null);
        }
        
        /// <summary>
        /// Passes title, then body, then the shared callback set.
        /// </summary>
        public static Task<CreateBoardResponse> CreateBoardAsync(this GWAPIInterface api, string title, string body, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<CreateBoardResponse> task = new Task<CreateBoardResponse>(delegate(Action<CreateBoardResponse> success)
            {
                return api.CreateBoard(title, body, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// Of the five fields, only stateId is nullable, so callers may omit it by passing null.
        /// name, jobCode, gender and slot must always be given.
        /// </summary>
        public static Task<CreateCharacterResponse> CreateCharacterAsync(this GWAPIInterface api, string name, int jobCode, int gender, int slot, int? stateId)
        {
            return CreateCharacterAsync(api, name, jobCode, gender, slot, stateId, null);
        }
        
        /// <summary>
        /// jobCode, gender and slot are three ints in a row. Keep them in this order when changing
        /// the call.
        /// </summary>
        public static Task<CreateCharacterResponse> CreateCharacterAsync(this GWAPIInterface api, string name, int jobCode, int gender, int slot, int? stateId, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<CreateCharacterResponse> task = new Task<CreateCharacterResponse>(delegate(Action<CreateCharacterResponse> success)
            {
                // stateId passes to CreateCharacter as int?, so a null is not replaced by a
                // default here.
                return api.CreateCharacter(name, jobCode, gender, slot, stateId, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// Unlike AnswerEnquete, the three enquete values here are plain int, so a guild cannot be
        /// created with an unanswered item through this wrapper.
        /// </summary>
        public static Task<CreateGuildResponse> CreateGuildAsync(this GWAPIInterface api, string name, int enqueteAge, int enqueteStyle, int enqueteTime, bool canAutoJoin)
        {
            return CreateGuildAsync(api, name, enqueteAge, enqueteStyle, enqueteTime, canAutoJoin, null);
        }
        
        /// <summary>
        /// The order is name, then age, style and time, then canAutoJoin. It matches CreateGuild
        /// exactly.
        /// </summary>
        public static Task<CreateGuildResponse> CreateGuildAsync(this GWAPIInterface api, string name, int enqueteAge, int enqueteStyle, int enqueteTime, bool canAutoJoin, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<CreateGuildResponse> task = new Task<CreateGuildResponse>(delegate(Action<CreateGuildResponse> success)
            {
                return api.CreateGuild(name, enqueteAge, enqueteStyle, enqueteTime, canAutoJoin, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// feed, allowGuildMembers and allowFriends are three bools in a fixed order. A swap
        /// compiles but sends the wrong flags.
        /// </summary>
        public static Task<CreateGuildBattleRoomResponse> CreateGuildBattleRoomAsync(this GWAPIInterface api, string name, bool feed, bool allowGuildMembers, bool allowFriends)
        {
            return CreateGuildBattleRoomAsync(api, name, feed, allowGuildMembers, allowFriends, null);
        }
        
        /// <summary>
        /// The same room fields as CreateNpcBattleRoom, without a rank.
        /// </summary>
        public static Task<CreateGuildBattleRoomResponse> CreateGuildBattleRoomAsync(this GWAPIInterface api, string name, bool feed, bool allowGuildMembers, bool allowFriends, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<CreateGuildBattleRoomResponse> task = new Task<CreateGuildBattleRoomResponse>(delegate(Action<CreateGuildBattleRoomResponse> success)
            {
                return api.CreateGuildBattleRoom(name, feed, allowGuildMembers, allowFriends, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// The same fields as the guild battle room, plus an int rank at the end.
        /// </summary>
        public static Task<CreateMockBattleRoomResponse> CreateMockBattleRoomAsync(this GWAPIInterface api, string name, bool feed, bool allowGuildMembers, bool allowFriends, int rank)
        {
            return CreateMockBattleRoomAsync(api, name, feed, allowGuildMembers, allowFriends, rank, null);
        }
        
        /// <summary>
        /// rank is passed unchecked after the three flags.
        /// </summary>
        public static Task<CreateMockBattleRoomResponse> CreateMockBattleRoomAsync(this GWAPIInterface api, string name, bool feed, bool allowGuildMembers, bool allowFriends, int rank, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            // As in every long overload, this closure is the only link between the source and the
            // running request.
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<CreateMockBattleRoomResponse> task = new Task<CreateMockBattleRoomResponse>(delegate(Action<CreateMockBattleRoomResponse> success)
            {
                return api.CreateMockBattleRoom(name, feed, allowGuildMembers, allowFriends, rank, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// The same four room fields as CreateGuildBattleRoom, forwarded with a null progress.
        /// </summary>
        public static Task<CreateNpcBattleRoomResponse> CreateNpcBattleRoomAsync(this GWAPIInterface api, string name, bool feed, bool allowGuildMembers, bool allowFriends)
        {
            return CreateNpcBattleRoomAsync(api, name, feed, allowGuildMembers, allowFriends, null);
        }
        
        /// <summary>
        /// name, then the three flags in the shared order.
        /// </summary>
        public static Task<CreateNpcBattleRoomResponse> CreateNpcBattleRoomAsync(this GWAPIInterface api, string name, bool feed, bool allowGuildMembers, bool allowFriends, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<CreateNpcBattleRoomResponse> task = new Task<CreateNpcBattleRoomResponse>(delegate(Action<CreateNpcBattleRoomResponse> success)
            {
                return api.CreateNpcBattleRoom(name, feed, allowGuildMembers, allowFriends, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// Carries no request fields. The short form only adds the null progress.
        /// </summary>
        public static Task<CreateNpcBattleTutorialRoomResponse> CreateNpcBattleTutorialRoomAsync(this GWAPIInterface api)
        {
            return CreateNpcBattleTutorialRoomAsync(api, null);
        }
        
        /// <summary>
        /// Only callbacks are passed, like CancelMatchMake and Comeback.
        /// </summary>
        public static Task<CreateNpcBattleTutorialRoomResponse> CreateNpcBattleTutorialRoomAsync(this GWAPIInterface api, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            Task<CreateNpcBattleTutorialRoomResponse> task = new Task<CreateNpcBattleTutorialRoomResponse>(delegate(Action<CreateNpcBattleTutorialRoomResponse> success)
            {
                return api.CreateNpcBattleTutorialRoom(success, ThrowOnError, throwIfCancellationRequested, report);
            });
            task.Cancellation = cts;
            return task;
        }
        
        /// <summary>
        /// The same field list as CreateMockBattleRoom, with rank last.
        /// </summary>
        public static Task<CreatePvPRoomResponse> CreatePvPRoomAsync(this GWAPIInterface api, string name, bool feed, bool allowGuildMembers, bool allowFriends, int rank)
        {
            return CreatePvPRoomAsync(api, name, feed, allowGuildMembers, allowFriends, rank, null);
        }
        
        /// <summary>
        /// name, the three flags, then rank, then the callbacks.
        /// </summary>
        public static Task<CreatePvPRoomResponse> CreatePvPRoomAsync(this GWAPIInterface api, string name, bool feed, bool allowGuildMembers, bool allowFriends, int rank, IProgress<float> progress)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Action throwIfCancellationRequested = delegate { cts.Token.ThrowIfCancellationRequested(); };
            Action<float> report = progress != null ? new Action<float>(progress.Report) : null;
            // The task type matches the response type, so the success callback can only accept a
            // CreatePvPRoomResponse.
            Task<CreatePvPRoomResponse> task = new Task<CreatePvPRoomResponse>(delegate(Action<CreatePvPRoomResponse> success)
            {
                return api.CreatePvPRoom(name, feed, allowGuildMembers, allowFriends, rank, success, ThrowOnError, throwIfCancellationRequested, report);
            });
            // The caller cancels through this property, and that cancel reaches the check passed
            // to CreatePvPRoom.
            task.Cancellation = cts;
            return task;
        }
    }
}
