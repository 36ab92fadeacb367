/*
 * Turns the callback-style request methods of GWAPIInterface into IteratorTasks.Task objects
 * through extension methods that come in pairs, one pair per request. The shorter overload of each
 * pair forwards its arguments unchanged and adds a null progress. The longer overload does the
 * wrapping: it creates a fresh cancellation source, a closure that throws once that source is
 * cancelled, and an optional progress delegate. It then builds a task whose body calls the
 * matching api method with the request arguments, then the task's success callback, ThrowOnError,
 * the cancellation check and the progress delegate, in that order, and stores the source on the
 * task's Cancellation property.
 */
using System;
using System.Collections.Generic;

namespace Solleren.Griffon.Network
{
    public static partial class GWAPIApiExtensions
    {
        /// <summary>
        /// Overload for callers that do not track progress. It delegates to the overload below with
        /// null, so both paths share one construction and differ only in progress reporting.
        /// </summary>
        public static IteratorTasks.Task<CreateRoomResponse> CreateRoomAsync(this GWAPIInterface api, int questCode, int difficulty, int slotType, List<int?> inviteCharacterIds, bool helpquest)
        {
            return api.CreateRoomAsync(questCode, difficulty, slotType, inviteCharacterIds, helpquest, null);
        }
        /// <summary>
        /// The task lambda captures the request arguments and passes them through untouched.
        /// Nothing here checks questCode, difficulty or slotType, and a null inviteCharacterIds
        /// reaches api.CreateRoom as null.
        /// </summary>
        public static IteratorTasks.Task<CreateRoomResponse> CreateRoomAsync(this GWAPIInterface api, int questCode, int difficulty, int slotType, List<int?> inviteCharacterIds, bool helpquest, IteratorTasks.IProgress<float> progress)
        {
            // Each call creates its own source, so cancelling one returned task has no effect on
            // any other task built by these methods.
            var cts = new IteratorTasks.CancellationTokenSource();
            // The closure reads the token each time it runs rather than once here. A cancellation
            // requested after the task is created is therefore still seen the next time the api
            // method invokes this check.
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            // The method group binds to this progress instance. When progress is null, the api
            // method gets a null delegate instead of one that would throw on its first report. The
            // cast gives the conditional a type, because neither a method group nor null has one
            // on its own.
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // The task hands its completion callback to the lambda as success, and that callback
            // becomes the api method's success argument. Setting Cancellation to cts in the
            // initializer ties the task to the same source the closure checks, so calling Cancel
            // on the task's Cancellation makes that check throw.
            return new IteratorTasks.Task<CreateRoomResponse>(success => api.CreateRoom(questCode,difficulty,slotType,inviteCharacterIds,helpquest,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// Takes partyCharacterIds on top of CreateRoom's arguments, placed between difficulty and
        /// slotType. The short overload keeps that position when it forwards.
        /// </summary>
        public static IteratorTasks.Task<CreateRoomFromChannelResponse> CreateRoomFromChannelAsync(this GWAPIInterface api, int questCode, int difficulty, List<int?> partyCharacterIds, int slotType, List<int?> inviteCharacterIds, bool helpquest)
        {
            return api.CreateRoomFromChannelAsync(questCode, difficulty, partyCharacterIds, slotType, inviteCharacterIds, helpquest, null);
        }
        /// <summary>
        /// Follows the same construction as CreateRoomAsync. Only the response type and the extra
        /// list argument differ.
        /// </summary>
        public static IteratorTasks.Task<CreateRoomFromChannelResponse> CreateRoomFromChannelAsync(this GWAPIInterface api, int questCode, int difficulty, List<int?> partyCharacterIds, int slotType, List<int?> inviteCharacterIds, bool helpquest, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // Arguments go to the api method position by position. partyCharacterIds and
            // inviteCharacterIds are both List<int?>, so swapping them would still compile and
            // would silently send each list in the other's place.
            return new IteratorTasks.Task<CreateRoomFromChannelResponse>(success => api.CreateRoomFromChannel(questCode,difficulty,partyCharacterIds,slotType,inviteCharacterIds,helpquest,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// Both arguments are int. stackedItemCode comes before count here, in the overload below
        /// and in the api call, and any reordering would compile without complaint.
        /// </summary>
        public static IteratorTasks.Task<DebugDistributeStackedItemResponse> DebugDistributeStackedItemAsync(this GWAPIInterface api, int stackedItemCode, int count)
        {
            return api.DebugDistributeStackedItemAsync(stackedItemCode, count, null);
        }
        /// <summary>
        /// Each call gets its own cancellation source, exactly as in the room-creation wrappers
        /// above.
        /// </summary>
        public static IteratorTasks.Task<DebugDistributeStackedItemResponse> DebugDistributeStackedItemAsync(this GWAPIInterface api, int stackedItemCode, int count, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // The shared tail of success, ThrowOnError, cancellation check and report follows the
            // two request arguments.
            return new IteratorTasks.Task<DebugDistributeStackedItemResponse>(success => api.DebugDistributeStackedItem(stackedItemCode,count,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// Takes no request arguments, so the two overloads differ only in whether a progress sink
        /// is supplied.
        /// </summary>
        public static IteratorTasks.Task<DebugJoinGuildBattleRoomResponse> DebugJoinGuildBattleRoomAsync(this GWAPIInterface api)
        {
            return api.DebugJoinGuildBattleRoomAsync(null);
        }
        public static IteratorTasks.Task<DebugJoinGuildBattleRoomResponse> DebugJoinGuildBattleRoomAsync(this GWAPIInterface api, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // With no request data, the api method receives only the four values every wrapper in
            // this class appends.
            return new IteratorTasks.Task<DebugJoinGuildBattleRoomResponse>(success => api.DebugJoinGuildBattleRoom(success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// Same argument-free shape as DebugJoinGuildBattleRoomAsync, with its own response type.
        /// </summary>
        public static IteratorTasks.Task<DebugJoinPvPRoomResponse> DebugJoinPvPRoomAsync(this GWAPIInterface api)
        {
            return api.DebugJoinPvPRoomAsync(null);
        }
        public static IteratorTasks.Task<DebugJoinPvPRoomResponse> DebugJoinPvPRoomAsync(this GWAPIInterface api, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // Nothing is shared with other tasks; cts and report are local to this call and
            // captured only by this task.
            return new IteratorTasks.Task<DebugJoinPvPRoomResponse>(success => api.DebugJoinPvPRoom(success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// platform is nullable and forwarded as it is, so callers may pass null for it. The three
        /// strings are not checked for null or empty here.
        /// </summary>
        public static IteratorTasks.Task<DebugLoginResponse> DebugLoginAsync(this GWAPIInterface api, string loginId, string deviceSystem, string deviceModel, int? platform)
        {
            return api.DebugLoginAsync(loginId, deviceSystem, deviceModel, platform, null);
        }
        public static IteratorTasks.Task<DebugLoginResponse> DebugLoginAsync(this GWAPIInterface api, string loginId, string deviceSystem, string deviceModel, int? platform, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // The four request values keep their declared order, ahead of the appended callbacks.
            return new IteratorTasks.Task<DebugLoginResponse>(success => api.DebugLogin(loginId,deviceSystem,deviceModel,platform,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// name goes to the overload below without any check or trimming.
        /// </summary>
        public static IteratorTasks.Task<DebugUpdateUserResponse> DebugUpdateUserAsync(this GWAPIInterface api, string name)
        {
            return api.DebugUpdateUserAsync(name, null);
        }
        public static IteratorTasks.Task<DebugUpdateUserResponse> DebugUpdateUserAsync(this GWAPIInterface api, string name, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // A null or empty name is handed to api.DebugUpdateUser unchanged.
            return new IteratorTasks.Task<DebugUpdateUserResponse>(success => api.DebugUpdateUser(name,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// boardId is a string, unlike most identifiers in this class, and it is forwarded without
        /// a check.
        /// </summary>
        public static IteratorTasks.Task<DeleteBoardResponse> DeleteBoardAsync(this GWAPIInterface api, string boardId)
        {
            return api.DeleteBoardAsync(boardId, null);
        }
        public static IteratorTasks.Task<DeleteBoardResponse> DeleteBoardAsync(this GWAPIInterface api, string boardId, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            return new IteratorTasks.Task<DeleteBoardResponse>(success => api.DeleteBoard(boardId,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// friendId is a plain int; any value, including zero or a negative one, passes straight to
        /// the api method.
        /// </summary>
        public static IteratorTasks.Task<DeleteOutgoingFriendRequestResponse> DeleteOutgoingFriendRequestAsync(this GWAPIInterface api, int friendId)
        {
            return api.DeleteOutgoingFriendRequestAsync(friendId, null);
        }
        public static IteratorTasks.Task<DeleteOutgoingFriendRequestResponse> DeleteOutgoingFriendRequestAsync(this GWAPIInterface api, int friendId, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            return new IteratorTasks.Task<DeleteOutgoingFriendRequestResponse>(success => api.DeleteOutgoingFriendRequest(friendId,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// baseItemId and prefixSlot are both int, so their order must match the api method;
        /// swapping them would still compile.
        /// </summary>
        public static IteratorTasks.Task<DeletePrefixResponse> DeletePrefixAsync(this GWAPIInterface api, int baseItemId, int prefixSlot)
        {
            return api.DeletePrefixAsync(baseItemId, prefixSlot, null);
        }
        public static IteratorTasks.Task<DeletePrefixResponse> DeletePrefixAsync(this GWAPIInterface api, int baseItemId, int prefixSlot, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // Argument order here mirrors the public signature: baseItemId, then prefixSlot.
            return new IteratorTasks.Task<DeletePrefixResponse>(success => api.DeletePrefix(baseItemId,prefixSlot,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// code and count are forwarded unchanged; no range check is done on count.
        /// </summary>
        public static IteratorTasks.Task<DrawLotResponse> DrawLotAsync(this GWAPIInterface api, int code, int count)
        {
            return api.DrawLotAsync(code, count, null);
        }
        public static IteratorTasks.Task<DrawLotResponse> DrawLotAsync(this GWAPIInterface api, int code, int count, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // Each invocation builds a new task and cancellation source, so two concurrent calls
            // can be cancelled independently.
            return new IteratorTasks.Task<DrawLotResponse>(success => api.DrawLot(code,count,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// materialItemIds is List&lt;int&gt; with non-nullable elements, unlike the
        /// List&lt;int?&gt; parameters of the room-creation wrappers. An empty or null list is
        /// forwarded as is.
        /// </summary>
        public static IteratorTasks.Task<EnhanceResponse> EnhanceAsync(this GWAPIInterface api, int baseItemId, List<int> materialItemIds)
        {
            return api.EnhanceAsync(baseItemId, materialItemIds, null);
        }
        public static IteratorTasks.Task<EnhanceResponse> EnhanceAsync(this GWAPIInterface api, int baseItemId, List<int> materialItemIds, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // The list reference itself is captured by the lambda and passed on.
            return new IteratorTasks.Task<EnhanceResponse>(success => api.Enhance(baseItemId,materialItemIds,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// Same argument shape and types as EquipItemAsync below. Calling one in place of the other
        /// compiles, so only the name and the response type tell them apart.
        /// </summary>
        public static IteratorTasks.Task<EquipCostumeItemResponse> EquipCostumeItemAsync(this GWAPIInterface api, int itemId, int equipSlot)
        {
            return api.EquipCostumeItemAsync(itemId, equipSlot, null);
        }
        public static IteratorTasks.Task<EquipCostumeItemResponse> EquipCostumeItemAsync(this GWAPIInterface api, int itemId, int equipSlot, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // itemId precedes equipSlot in the api call, matching the public parameters.
            return new IteratorTasks.Task<EquipCostumeItemResponse>(success => api.EquipCostumeItem(itemId,equipSlot,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// Mirrors EquipCostumeItemAsync except for the api method called and the response type.
        /// </summary>
        public static IteratorTasks.Task<EquipItemResponse> EquipItemAsync(this GWAPIInterface api, int itemId, int equipSlot)
        {
            return api.EquipItemAsync(itemId, equipSlot, null);
        }
        public static IteratorTasks.Task<EquipItemResponse> EquipItemAsync(this GWAPIInterface api, int itemId, int equipSlot, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // Cancellation and progress are wired exactly as in the other wrappers.
            return new IteratorTasks.Task<EquipItemResponse>(success => api.EquipItem(itemId,equipSlot,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// param is an opaque string passed through unchanged.
        /// </summary>
        public static IteratorTasks.Task<EventResponse> EventAsync(this GWAPIInterface api, string param)
        {
            return api.EventAsync(param, null);
        }
        public static IteratorTasks.Task<EventResponse> EventAsync(this GWAPIInterface api, string param, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // The string is the only request value ahead of the shared callback arguments.
            return new IteratorTasks.Task<EventResponse>(success => api.Event(param,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// Both ids are int, so baseItemId must stay first to line up with the api method.
        /// </summary>
        public static IteratorTasks.Task<EvolutionResponse> EvolutionAsync(this GWAPIInterface api, int baseItemId, int materialItemId)
        {
            return api.EvolutionAsync(baseItemId, materialItemId, null);
        }
        public static IteratorTasks.Task<EvolutionResponse> EvolutionAsync(this GWAPIInterface api, int baseItemId, int materialItemId, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            return new IteratorTasks.Task<EvolutionResponse>(success => api.Evolution(baseItemId,materialItemId,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
        /// <summary>
        /// A single code argument, forwarded without a check.
        /// </summary>
        public static IteratorTasks.Task<ExchangeItemResponse> ExchangeItemAsync(this GWAPIInterface api, int code)
        {
            return api.ExchangeItemAsync(code, null);
        }
        public static IteratorTasks.Task<ExchangeItemResponse> ExchangeItemAsync(this GWAPIInterface api, int code, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // The same construction as every other wrapper, with ExchangeItemResponse as the task
            // result.
            return new IteratorTasks.Task<ExchangeItemResponse>(success => api.ExchangeItem(code,success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }

        /// <summary>
        /// crystalCount is forwarded without a range check, so zero or negative values reach the
        /// api method.
        /// </summary>
        public static IteratorTasks.Task<ExecuteCrystalResponse> ExecuteCrystalAsync(this GWAPIInterface api, int baseItemId, int crystalCount)
        {
            return api.ExecuteCrystalAsync(baseItemId, crystalCount, null);
        }

        public static IteratorTasks.Task<ExecuteCrystalResponse> ExecuteCrystalAsync(this GWAPIInterface api, int baseItemId, int crystalCount, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // baseItemId then crystalCount, followed by the shared callback tail.
            return new IteratorTasks.Task<ExecuteCrystalResponse>(success => api.ExecuteCrystal(baseItemId, crystalCount, success, ThrowOnError, throwIfCancellationRequested, report)){Cancellation = cts};
        }

        /// <summary>
        /// Argument-free pair; the short overload only adds a null progress.
        /// </summary>
        public static IteratorTasks.Task<ExitRoomResponse> ExitRoomAsync(this GWAPIInterface api)
        {
            return api.ExitRoomAsync(null);
        }

        public static IteratorTasks.Task<ExitRoomResponse> ExitRoomAsync(this GWAPIInterface api, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // The api method receives only the shared callback arguments.
            return new IteratorTasks.Task<ExitRoomResponse>(success => api.ExitRoom(success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }

        /// <summary>
        /// characterIds is List&lt;int&gt;, and a null or empty list is forwarded unchanged along
        /// with areaCode and difficulty.
        /// </summary>
        public static IteratorTasks.Task<GetAcceptableQuestsResponse> GetAcceptableQuestsAsync(this GWAPIInterface api, int areaCode, int difficulty, List<int> characterIds)
        {
            return api.GetAcceptableQuestsAsync(areaCode, difficulty, characterIds, null);
        }

        public static IteratorTasks.Task<GetAcceptableQuestsResponse> GetAcceptableQuestsAsync(this GWAPIInterface api, int areaCode, int difficulty, List<int> characterIds, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // The three request values precede the shared tail in declared order.
            return new IteratorTasks.Task<GetAcceptableQuestsResponse>(success => api.GetAcceptableQuests(areaCode, difficulty, characterIds, success, ThrowOnError, throwIfCancellationRequested, report)){Cancellation = cts};
        }

        /// <summary>
        /// Argument-free like ExitRoomAsync, differing only in the api method and the response
        /// type.
        /// </summary>
        public static IteratorTasks.Task<GetAchievementsResponse> GetAchievementsAsync(this GWAPIInterface api)
        {
            return api.GetAchievementsAsync(null);
        }

        public static IteratorTasks.Task<GetAchievementsResponse> GetAchievementsAsync(this GWAPIInterface api, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // Built the same way as the other argument-free wrappers.
            return new IteratorTasks.Task<GetAchievementsResponse>(success => api.GetAchievements(success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }

        /// <summary>
        /// The last argument-free pair; the short overload supplies null progress.
        /// </summary>
        public static IteratorTasks.Task<GetAvatarItemsResponse> GetAvatarItemsAsync(this GWAPIInterface api)
        {
            return api.GetAvatarItemsAsync(null);
        }

        /// <summary>
        /// Same per-call cancellation source and optional progress delegate as every long overload
        /// here.
        /// </summary>
        public static IteratorTasks.Task<GetAvatarItemsResponse> GetAvatarItemsAsync(this GWAPIInterface api, IteratorTasks.IProgress<float> progress)
        {
            var cts = new IteratorTasks.CancellationTokenSource();
            System.Action throwIfCancellationRequested = () => { cts.Token.ThrowIfCancellationRequested(); };
            System.Action<float> report = progress != null ? progress.Report : (System.Action<float>)null;
            // Completes through the success callback the task passes in; the cancellation check
            // throws only after Cancel is called on this task's own Cancellation source.
            return new IteratorTasks.Task<GetAvatarItemsResponse>(success => api.GetAvatarItems(success,ThrowOnError,throwIfCancellationRequested,report)){Cancellation = cts};
        }
    }
}
