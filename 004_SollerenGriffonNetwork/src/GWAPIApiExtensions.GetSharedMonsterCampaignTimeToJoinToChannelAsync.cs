/*
 * Turns each callback-style request on a GWAPIInterface into a Solleren.IteratorTasks.Task, so a
 * caller holds one object that carries the result, a way to cancel and optional progress
 * reporting. Every operation comes as a pair of overloads. The shorter one forwards to the longer
 * with a null progress. The longer one builds a new CancellationTokenSource, a closure that checks
 * its token and an optional report delegate. It then constructs a task whose body calls the
 * matching api method with the request arguments followed by success, ThrowOnError, the check and
 * the report delegate, and attaches the source to the task before returning it. Nothing is shared
 * between calls except the ThrowOnError member of the class.
 */
#pragma warning disable 1591 // XML document does not exist.

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solleren.Griffon.Network
{
    public static partial class GWAPIApiExtensions
    {
        /// <summary>
        /// ガチャ「シェアされたフィーバーパーティ」ガチャ画面の終了日時を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetSharedMonsterCampaignTimeResponse>
        GetSharedMonsterCampaignTimeAsync(this GWAPIInterface api)
        {
            // Casting null to the progress type ties this call to the overload that takes an
            // IProgress<float>. Passing null means the longer overload sets report to null, so the
            // api method gets no progress delegate.
            return
            GetSharedMonsterCampaignTimeAsync(api, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// ガチャ「シェアされたフィーバーパーティ」ガチャ画面の終了日時を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetSharedMonsterCampaignTimeResponse>
        GetSharedMonsterCampaignTimeAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // Each call gets its own source. Cancelling one returned task therefore cannot affect
            // another request, even one of the same operation.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            // The lambda captures cts itself, not a snapshot of its token state. Each time the api
            // method invokes it, the lambda reads the current state, so a cancel issued after this
            // method returns is still seen at the next check.
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            // Starts as null so that, without a progress object, the api method receives null
            // rather than a delegate.
            Action<float> report = null;
            // The null guard is required: in C#, creating a delegate from the instance method
            // Report on a null receiver throws NullReferenceException immediately, before any
            // request is made.
            if (progress != null) report = progress.Report;
            // The task's body is the lambda that receives the success callback. The api method is
            // handed that callback plus the shared error handler, the cancellation check and the
            // optional report, in that fixed order, which every wrapper in this class follows.
            var ret = new Solleren.IteratorTasks.Task<GetSharedMonsterCampaignTimeResponse>(
                success => api.GetSharedMonsterCampaignTime(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Storing the source on the task is the only way code outside this method can reach
            // cts. Without this line, the check closure above could never observe a cancellation.
            ret.Cancellation = cts;
            // The task is handed back as constructed here. This method itself never waits on it or
            // reads its result.
            return ret;
        }

        /// <summary>
        /// クエスト選択画面に必要な情報を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetSharedMonsterQuestListInfoResponse>
        GetSharedMonsterQuestListInfoAsync(this GWAPIInterface api)
        {
            // Same forwarding pattern as the campaign-time wrapper: null progress, so the longer
            // overload passes no report delegate.
            return
            GetSharedMonsterQuestListInfoAsync(api, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// クエスト選択画面に必要な情報を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetSharedMonsterQuestListInfoResponse>
        GetSharedMonsterQuestListInfoAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A source scoped to this single quest-list request; the returned task exposes it
            // through Cancellation.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            // Guarded for the same reason as everywhere in this class: a method-group conversion
            // on a null progress would throw before the task exists.
            if (progress != null) report = progress.Report;
            // GetSharedMonsterQuestListInfo takes no request arguments, so only the four
            // callback-related values are passed.
            var ret = new Solleren.IteratorTasks.Task<GetSharedMonsterQuestListInfoResponse>(
                success => api.GetSharedMonsterQuestListInfo(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Attaching the source after constructing the task still works, because the check
            // closure already refers to cts, not to ret.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// ガチャ画面の情報を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetShopHistoryResponse>
        GetShopHistoryAsync(this GWAPIInterface api)
        {
            // Forwards with a null progress. As a result, callers of the short overload never see
            // progress reports for the shop-history request.
            return
            GetShopHistoryAsync(api, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// ガチャ画面の情報を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetShopHistoryResponse>
        GetShopHistoryAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A fresh source per shop-history call; repeated calls yield independent tasks that
            // can be cancelled separately.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // The generic argument of the task must match the response type that GetShopHistory
            // hands to success. Here both are GetShopHistoryResponse.
            var ret = new Solleren.IteratorTasks.Task<GetShopHistoryResponse>(
                success => api.GetShopHistory(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Makes cancellation reachable via the returned task; the token is consulted only when
            // GetShopHistory calls the check closure.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// スキルツリーの情報を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetSkillsInfoResponse>
        GetSkillsInfoAsync(this GWAPIInterface api, System.Nullable<int> characterId, System.Nullable<int> jobCode)
        {
            // Both nullable ids are forwarded unchanged, null included, together with a null
            // progress.
            return
            GetSkillsInfoAsync(api, characterId, jobCode, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// スキルツリーの情報を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetSkillsInfoResponse>
        GetSkillsInfoAsync(this GWAPIInterface api, System.Nullable<int> characterId, System.Nullable<int> jobCode, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // One source per skills-info request. Its token is read lazily through the closure on
            // the next line.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // characterId and jobCode are captured by the lambda and passed before the callback
            // arguments. A null Nullable<int> reaches GetSkillsInfo as null; no default is
            // substituted here.
            var ret = new Solleren.IteratorTasks.Task<GetSkillsInfoResponse>(
                success => api.GetSkillsInfo(
                    characterId, 
                    jobCode, 
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Without this assignment the skills request could not be cancelled from outside.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// ゴールド・購入不可コンパゴさん・購入不可ストーンの所持数を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetStockInfosResponse>
        GetStockInfosAsync(this GWAPIInterface api)
        {
            // The cast selects the progress overload. The stock-info request itself takes no
            // arguments.
            return
            GetStockInfosAsync(api, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// ゴールド・購入不可コンパゴさん・購入不可ストーンの所持数を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetStockInfosResponse>
        GetStockInfosAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A source scoped to this stock-info call only.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            // If progress is null, report stays null and GetStockInfos is called with a null last
            // argument.
            if (progress != null) report = progress.Report;
            // The task's result type is GetStockInfosResponse, the type delivered through success
            // by GetStockInfos.
            var ret = new Solleren.IteratorTasks.Task<GetStockInfosResponse>(
                success => api.GetStockInfos(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Exposes this request's source so that a holder of the task can cancel it.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// ストーンの内訳の取得
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetStoneDetailResponse>
        GetStoneDetailAsync(this GWAPIInterface api)
        {
            // Forwards the stone-detail request with no progress object.
            return
            GetStoneDetailAsync(api, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// ストーンの内訳の取得
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetStoneDetailResponse>
        GetStoneDetailAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // Creates the source whose token the check closure below inspects.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // Like the other argument-free wrappers, only success, ThrowOnError, the check and
            // report go to GetStoneDetail.
            var ret = new Solleren.IteratorTasks.Task<GetStoneDetailResponse>(
                success => api.GetStoneDetail(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Attaching cts here is what lets a cancel on the returned task reach the check passed
            // to GetStoneDetail.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// キャラクター切替画面の情報を取得（オートキャラクター生成用、キャラクター上限数）
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetSwitchableCharacterInfosResponse>
        GetSwitchableCharacterInfosAsync(this GWAPIInterface api)
        {
            // Forwards with a null progress, so no report delegate is created for this
            // switchable-character request.
            return
            GetSwitchableCharacterInfosAsync(api, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// キャラクター切替画面の情報を取得（オートキャラクター生成用、キャラクター上限数）
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetSwitchableCharacterInfosResponse>
        GetSwitchableCharacterInfosAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A source per switchable-character request, independent of any other call.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // The api call is deferred inside the lambda; GetSwitchableCharacterInfos runs only
            // when the task invokes its body with a success callback.
            var ret = new Solleren.IteratorTasks.Task<GetSwitchableCharacterInfosResponse>(
                success => api.GetSwitchableCharacterInfos(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Gives the returned task access to this request's source.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// 今日のランキング 順位とランキングに登録されているランカーのリストを取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetTodayPvpRankingResponse>
        GetTodayPvpRankingAsync(this GWAPIInterface api)
        {
            // Forwards today's PvP ranking request with no progress reporting.
            return
            GetTodayPvpRankingAsync(api, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// 今日のランキング 順位とランキングに登録されているランカーのリストを取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetTodayPvpRankingResponse>
        GetTodayPvpRankingAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // One source per ranking request; cancelling it affects only the task returned below.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            // Binding Report only when progress is non-null avoids the exception that a null
            // receiver would cause at delegate creation.
            if (progress != null) report = progress.Report;
            // GetTodayPvpRanking receives no request arguments, only the callback set.
            var ret = new Solleren.IteratorTasks.Task<GetTodayPvpRankingResponse>(
                success => api.GetTodayPvpRanking(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Stores the source on the task, the only outside reference to it.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// アカウントトークンの生成 既に有効なトークンが存在する場合はアカウントトークンの漏洩の可能性があると判断し、オートパスワードを生成しアカウントトークンを返却します アカウントトークン、オートパスワードの所有者のみがアカウトトークンを生成したいユーザーを特定してアカウントトークンを取得できます トークンが空でない場合、トークンに値をセットするため無視される
        /// </summary>
        /// <param name="accountToken">Token AccountToken</param>
        public static Solleren.IteratorTasks.Task<GetTokenResponse>
        GetTokenAsync(this GWAPIInterface api, string accountToken, string deviceSystem, string deviceModel, string contractHash, System.Nullable<int> platform)
        {
            // Unlike most short overloads here, the forwarding call is written on a single line.
            // It passes all five request values unchanged plus a null progress.
            return GetTokenAsync(api, accountToken, deviceSystem, deviceModel, contractHash, platform, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// アカウントトークンの生成 既に有効なトークンが存在する場合はアカウントトークンの漏洩の可能性があると判断し、オートパスワードを生成しアカウントトークンを返却します アカウントトークン、オートパスワードの所有者のみがアカウトトークンを生成したいユーザーを特定してアカウントトークンを取得できます トークンが空でない場合、トークンに値をセットするため無視される
        /// </summary>
        /// <param name="accountToken">Token AccountToken</param>
        public static Solleren.IteratorTasks.Task<GetTokenResponse>
        GetTokenAsync(this GWAPIInterface api, string accountToken, string deviceSystem, string deviceModel, string contractHash, System.Nullable<int> platform, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A source for this single token request; each GetTokenAsync call creates its own.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // The lambda captures the strings and the nullable platform and passes them to
            // GetToken in declaration order. A null string or a null platform is forwarded as is,
            // with no check or default applied here.
            var ret = new Solleren.IteratorTasks.Task<GetTokenResponse>(
                success => api.GetToken(
                    accountToken, 
                    deviceSystem, 
                    deviceModel, 
                    contractHash, 
                    platform,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Lets the caller cancel the token request through the returned task.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// お知らせボタン脇の未読件数、及び未読お知らせ有無を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetUncheckedMailCountResponse>
        GetUncheckedMailCountAsync(this GWAPIInterface api)
        {
            // Forwards the unread-count request with a null progress.
            return
            GetUncheckedMailCountAsync(api, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// お知らせボタン脇の未読件数、及び未読お知らせ有無を取得する
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetUncheckedMailCountResponse>
        GetUncheckedMailCountAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // Each unread-count request gets a new source, so polling repeatedly never reuses a
            // cancelled token.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // No request arguments; the four callback-related values go straight to
            // GetUncheckedMailCount.
            var ret = new Solleren.IteratorTasks.Task<GetUncheckedMailCountResponse>(
                success => api.GetUncheckedMailCount(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Attaches the source so that the task holder can cancel it.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// ユーザー情報を取得 ぱーてぃ情報、装備情報に差し替えが発生したら各情報処理で利用
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetUserInfoResponse>
        GetUserInfoAsync(this GWAPIInterface api)
        {
            // Forwards the user-info request without progress reporting.
            return
            GetUserInfoAsync(api, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// ユーザー情報を取得 ぱーてぃ情報、装備情報に差し替えが発生したら各情報処理で利用
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetUserInfoResponse>
        GetUserInfoAsync(this GWAPIInterface api, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A source scoped to this user-info request.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // The response type GetUserInfoResponse must match what GetUserInfo passes to success.
            var ret = new Solleren.IteratorTasks.Task<GetUserInfoResponse>(
                success => api.GetUserInfo(
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Exposes the source through the returned task.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// 今日・明日・明後日のランキング参照を行ったユーザー一覧を参照する
        /// </summary>
        /// <param name="rankingTerm">ランキング期間</param>
        /// <param name="focus">最高ランク以外の参照右ペインで選択した項目</param>
        public static Solleren.IteratorTasks.Task<GetUserPvpRankingResponse>
        GetUserPvpRankingAsync(this GWAPIInterface api, int rankingTerm, int focus)
        {
            // Passes rankingTerm and focus unchanged, with a null progress; both are plain ints,
            // so no null case arises.
            return GetUserPvpRankingAsync(api, rankingTerm, focus, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// 今日・明日・明後日のランキング参照を行ったユーザー一覧を参照する
        /// </summary>
        /// <param name="rankingTerm">ランキング期間</param>
        /// <param name="focus">最高ランク以外の参照右ペインで選択した項目</param>
        public static Solleren.IteratorTasks.Task<GetUserPvpRankingResponse>
        GetUserPvpRankingAsync(this GWAPIInterface api, int rankingTerm, int focus, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // One source per user PvP ranking request.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // rankingTerm and focus are captured by value (ints), so later changes by the caller
            // to its own variables do not affect the request.
            var ret = new Solleren.IteratorTasks.Task<GetUserPvpRankingResponse>(
                success => api.GetUserPvpRanking(
                    rankingTerm, 
                    focus,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Makes cancellation possible via the returned task.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// 今日・明日・明後日の各ランキング参照を行ったユーザー一覧を参照する
        /// </summary>
        /// <param name="rankingType">ランキング種別</param>
        /// <param name="rankingTerm">ランキング期間</param>
        /// <param name="target">ユーザーIDキャラクターID</param>
        /// <param name="page">ページ数</param>
        /// <param name="focus">最高ランク以外の参照右ペインで選択した項目</param>
        public static Solleren.IteratorTasks.Task<GetUserRankingResponse>
        GetUserRankingAsync(this GWAPIInterface api, int rankingType, int rankingTerm, int target, int page, int focus)
        {
            // Forwards all five ranking ints in the same order plus a null progress.
            return
            GetUserRankingAsync(api, rankingType, rankingTerm, target, page, focus, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// 今日・明日・明後日の各ランキング参照を行ったユーザー一覧を参照する
        /// </summary>
        /// <param name="rankingType">ランキング種別</param>
        /// <param name="rankingTerm">ランキング期間</param>
        /// <param name="target">ユーザーIDキャラクターID</param>
        /// <param name="page">ページ数</param>
        /// <param name="focus">最高ランク以外の参照右ペインで選択した項目</param>
        public static Solleren.IteratorTasks.Task<GetUserRankingResponse>
        GetUserRankingAsync(this GWAPIInterface api, int rankingType, int rankingTerm, int target, int page, int focus, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A source for this single user-ranking request.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // The five ints go to GetUserRanking in the exact order of this method's parameters.
            // Swapping any two of them here would silently change the request, since all share the
            // type int.
            var ret = new Solleren.IteratorTasks.Task<GetUserRankingResponse>(
                success => api.GetUserRanking(
                    rankingType, 
                    rankingTerm, 
                    target, 
                    page, 
                    focus,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Attaches this request's source to the returned task.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// ロビーに表示するクエスト情報の取得
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetWaitingRoomQuestsResponse>
        GetWaitingRoomQuestsAsync(this GWAPIInterface api, System.Nullable<int> areaId, System.Nullable<int> kind, System.Collections.Generic.List<System.Nullable<int>> questCodes, System.Collections.Generic.List<System.Nullable<int>> difficulties)
        {
            // Forwards both nullable ids and both lists with a null progress. The lists are passed
            // as references, not copies.
            return
            GetWaitingRoomQuestsAsync(api, areaId, kind, questCodes, difficulties, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// ロビーに表示するクエスト情報の取得
        /// </summary>
        public static Solleren.IteratorTasks.Task<GetWaitingRoomQuestsResponse>
        GetWaitingRoomQuestsAsync(this GWAPIInterface api, System.Nullable<int> areaId, System.Nullable<int> kind, System.Collections.Generic.List<System.Nullable<int>> questCodes, System.Collections.Generic.List<System.Nullable<int>> difficulties, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A separate source per waiting-room quest request.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // questCodes and difficulties are captured by reference. Any change the caller makes
            // to those lists before GetWaitingRoomQuests reads them is visible to the request. A
            // null list is forwarded as null.
            var ret = new Solleren.IteratorTasks.Task<GetWaitingRoomQuestsResponse>(
                success => api.GetWaitingRoomQuests(
                    areaId, 
                    kind, 
                    questCodes, 
                    difficulties,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Exposes the source on the returned task.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// 精錬(接頭辞付与)
        /// </summary>
        public static Solleren.IteratorTasks.Task<GrantPrefixResponse>
        GrantPrefixAsync(this GWAPIInterface api, int baseItemId, int materialItemId, int prefixSlot, System.Nullable<int> auxiliaryItemCode)
        {
            // Forwards the refinement arguments, with the optional auxiliaryItemCode possibly
            // null, plus a null progress.
            return
            GrantPrefixAsync(api, baseItemId, materialItemId, prefixSlot, auxiliaryItemCode, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// 精錬(接頭辞付与)
        /// </summary>
        public static Solleren.IteratorTasks.Task<GrantPrefixResponse>
        GrantPrefixAsync(this GWAPIInterface api, int baseItemId, int materialItemId, int prefixSlot, System.Nullable<int> auxiliaryItemCode, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A source for this single refinement request.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // baseItemId, materialItemId and prefixSlot are all ints passed positionally, so their
            // order here must match GrantPrefix's parameter order.
            var ret = new Solleren.IteratorTasks.Task<GrantPrefixResponse>(
                success => api.GrantPrefix(
                    baseItemId, 
                    materialItemId, 
                    prefixSlot, 
                    auxiliaryItemCode,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Lets the caller cancel the refinement request via the returned task.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// 自分が所属している部屋へキャラクターを招待する
        /// </summary>
        public static Solleren.IteratorTasks.Task<InviteCharactersToRoomResponse>
        InviteCharactersToRoomAsync(this GWAPIInterface api, int roomId, int slotType, System.Collections.Generic.List<System.Nullable<int>> inviteCharacterIds)
        {
            // Forwards the room, the slot type and the invitee list with no progress.
            return
            InviteCharactersToRoomAsync(api, roomId, slotType, inviteCharacterIds, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// 自分が所属している部屋へキャラクターを招待する
        /// </summary>
        public static Solleren.IteratorTasks.Task<InviteCharactersToRoomResponse>
        InviteCharactersToRoomAsync(this GWAPIInterface api, int roomId, int slotType, System.Collections.Generic.List<System.Nullable<int>> inviteCharacterIds, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // One source per invitation request.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // inviteCharacterIds is passed by reference, like the quest lists above; an empty list
            // or null reaches InviteCharactersToRoom unchanged.
            var ret = new Solleren.IteratorTasks.Task<InviteCharactersToRoomResponse>(
                success => api.InviteCharactersToRoom(
                    roomId, 
                    slotType, 
                    inviteCharacterIds,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Attaches the source to the invitation task.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// ギルドバトルの部屋に入る
        /// </summary>
        public static Solleren.IteratorTasks.Task<JoinGuildBattleRoomResponse>
        JoinGuildBattleRoomAsync(this GWAPIInterface api, int roomId)
        {
            // Forwards roomId with a null progress.
            return
            JoinGuildBattleRoomAsync(api, roomId, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// ギルドバトルの部屋に入る
        /// </summary>
        public static Solleren.IteratorTasks.Task<JoinGuildBattleRoomResponse>
        JoinGuildBattleRoomAsync(this GWAPIInterface api, int roomId, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A source per guild-battle join request.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // roomId precedes the callback arguments, matching the layout of every other
            // single-argument wrapper in this class.
            var ret = new Solleren.IteratorTasks.Task<JoinGuildBattleRoomResponse>(
                success => api.JoinGuildBattleRoom(
                    roomId,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Makes the join request cancellable through the returned task.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// 模擬戦の部屋に入る
        /// </summary>
        public static Solleren.IteratorTasks.Task<JoinMockBattleRoomResponse>
        JoinMockBattleRoomAsync(this GWAPIInterface api, int roomId)
        {
            // Forwards the mock-battle roomId without progress.
            return
            JoinMockBattleRoomAsync(api, roomId, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// 模擬戦の部屋に入る
        /// </summary>
        public static Solleren.IteratorTasks.Task<JoinMockBattleRoomResponse>
        JoinMockBattleRoomAsync(this GWAPIInterface api, int roomId, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A fresh source for each mock-battle join.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // The same shape as the guild-battle join; only the api method and the response type
            // differ.
            var ret = new Solleren.IteratorTasks.Task<JoinMockBattleRoomResponse>(
                success => api.JoinMockBattleRoom(
                    roomId,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Exposes the source on the returned task.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// NPC戦の部屋に入る
        /// </summary>
        public static Solleren.IteratorTasks.Task<JoinNpcBattleRoomResponse>
        JoinNpcBattleRoomAsync(this GWAPIInterface api, int roomId)
        {
            // Forwards the NPC-battle roomId with a null progress.
            return
            JoinNpcBattleRoomAsync(api, roomId, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// NPC戦の部屋に入る
        /// </summary>
        public static Solleren.IteratorTasks.Task<JoinNpcBattleRoomResponse>
        JoinNpcBattleRoomAsync(this GWAPIInterface api, int roomId, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A source for this NPC-battle join only.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // JoinNpcBattleRoom receives roomId followed by the callback set.
            var ret = new Solleren.IteratorTasks.Task<JoinNpcBattleRoomResponse>(
                success => api.JoinNpcBattleRoom(
                    roomId,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Attaches the source so that the caller can cancel it.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// PvPルームに入る
        /// </summary>
        public static Solleren.IteratorTasks.Task<JoinPvPRoomResponse>
        JoinPvPRoomAsync(this GWAPIInterface api, int roomId)
        {
            // Forwards the PvP roomId with a null progress.
            return
            JoinPvPRoomAsync(api, roomId, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// PvPルームに入る
        /// </summary>
        public static Solleren.IteratorTasks.Task<JoinPvPRoomResponse>
        JoinPvPRoomAsync(this GWAPIInterface api, int roomId, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // One source per PvP join request.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // The result type JoinPvPRoomResponse matches the success payload of JoinPvPRoom.
            var ret = new Solleren.IteratorTasks.Task<JoinPvPRoomResponse>(
                success => api.JoinPvPRoom(
                    roomId,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Exposes this request's source through the returned task.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// お知らせからルームに入る
        /// </summary>
        public static Solleren.IteratorTasks.Task<JoinRoomResponse>
        JoinRoomAsync(this GWAPIInterface api, int notificationId)
        {
            // Takes a notificationId rather than a room id and forwards it with a null progress.
            return
            JoinRoomAsync(api, notificationId, (Solleren.IteratorTasks.IProgress<float>)null);
        }

        /// <summary>
        /// お知らせからルームに入る
        /// </summary>
        public static Solleren.IteratorTasks.Task<JoinRoomResponse>
        JoinRoomAsync(this GWAPIInterface api, int notificationId, Solleren.IteratorTasks.IProgress<float> progress)
        {
            // A source scoped to this notification-based join.
            var cts = new Solleren.IteratorTasks.CancellationTokenSource();
            Action throwIfCancellationRequested = () => cts.Token.ThrowIfCancellationRequested();
            Action<float> report = null;
            if (progress != null) report = progress.Report;
            // notificationId is the only request value passed to JoinRoom before the callbacks.
            var ret = new Solleren.IteratorTasks.Task<JoinRoomResponse>(
                success => api.JoinRoom(
                    notificationId,
                    success,
                    ThrowOnError,
                    throwIfCancellationRequested,
                    report));
            // Attaches the source to the returned task.
            ret.Cancellation = cts;
            return ret;
        }

        /// <summary>
        /// 入室
        /// </summary>
        public static Solleren.IteratorTasks.Task<JoinToChannelResponse>
        JoinToChannelAsync(this GWAPIInterface api, int kind, int number)
        {
            // Forwards kind and number with a null progress to the JoinToChannelAsync overload
            // that accepts an IProgress<float>.
            return
            JoinToChannelAsync(api, kind, number, (Solleren.IteratorTasks.IProgress<float>)null);
        }
    }
}
